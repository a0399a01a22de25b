/*
 * Checks the first-run questions and the Settings tab by answering prompts from queues the test
 * fills in advance. Before each call that asks something, the test enqueues the answer to
 * MaterialDialog.Instance.Answers, Permissions.Answers or FilePicker.Answers, so the order of
 * enqueues must match the order of prompts. Results are read in three places: the single Settings
 * row in the database, the static UserSettings, and the last alert in UserAnswers.LastAlert. The
 * backup test also shows that importing a backup replaces workouts, own exercises and settings
 * with the backed-up ones.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Host;
using Elronix.Pages.CollectUserData;
using Elronix.ViewModels;
using Plugin.SimpleAudioPlayer;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

namespace Elronix.Tests
{
    public class SettingsTests : AppHost
    {
        /// <summary>
        /// Index of the Settings tab among the main TabbedPage's children.
        /// </summary>
        private const int SettingsTab = 4;

        /// <summary>
        /// Returns the one button on the page whose text matches exactly; Single throws on none or
        /// several.
        /// </summary>
        private static Button Button(Page page, string text) => Find<Button>(page).Single(b => b.Text == text);

        [Fact]
        public void FirstStartStoresTheAnsweredSteps()
        {
            // Without the past-first-run helper, the first-run page is the only modal on the main
            // page.
            var main = (TabbedPage)StartApp().MainPage;
            var collect = (CollectUserDataPage)main.Navigation.ModalStack.Single();

            Button(collect, "Goal mass").SendClicked();
            Button(collect, "Experience intermediate").SendClicked();
            var data = (ViewModels.CollectUserData.CollectUserDataViewModel)collect.BindingContext;
            // "lb, ft" stores Units.USA, and the height "6'0" is kept as text in FeetHeight and
            // stored as 182 in Height.
            data.SelectedUnit = "lb, ft";
            data.SelectedHeight = "6'0";
            collect.FindByName<Button>("NextStepButton").SendClicked();

            var profile = DatabaseManagerSingleton.Instance.GetAll<Profil>().Single();
            Assert.Equal((Goal.Mass, Experience.Intermediate, 182d, "6'0"), (profile.Goal, profile.Experience, profile.Height, profile.FeetHeight));
            Assert.Equal(Units.USA, DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().Units);
            // FirstRun is cleared and the modal closes once the last step is answered.
            Assert.False(DatabaseManagerSingleton.Instance.GetAll<AppStatistic>().Single().FirstRun);
            Assert.Empty(main.Navigation.ModalStack);
        }

        [Fact]
        public void SettingsAreStoredAndAnnounced()
        {
            var main = StartAppPastFirstRun();
            var settings = Context<SettingsViewModel>(main, SettingsTab);
            Settings announced = null;
            // Catches the Settings object sent with the UpdateUnits message when the units change.
            MessagingCenter.Subscribe<Settings>(this, Constrant.UpdateUnits, s => announced = s);

            // Each enqueued number is the index the next dialog picks: 1 for units gives USA, 4
            // for rest time gives 90, and 0 for the exercise language switches exercise names, as
            // the check on tab 5 shows.
            MaterialDialog.Instance.Answers.Enqueue(1);
            settings.SetUnitCommand.Execute(null);
            MaterialDialog.Instance.Answers.Enqueue(4);
            settings.SetRestTimeCommand.Execute(null);
            // Vibration is stored straight from the property setter, with no command.
            settings.Vibration = false;
            MaterialDialog.Instance.Answers.Enqueue(0);
            settings.SetExerciseLanguageCommand.Execute(null);

            var stored = DatabaseManagerSingleton.Instance.GetAll<Settings>().Single();
            Assert.Equal((Units.USA, 90, false), (stored.Units, stored.DefaultTimer, stored.Vibrate));
            Assert.Equal(Units.USA, announced.Units);
            Assert.Equal((Units.USA, 90, false), (UserSettings.Units, UserSettings.DefaultRestTime, UserSettings.Vibrate));
            Context<ViewModels.Excercises.ExerciseGuideViewModel>(main, 5).ChooseExcerciseCommand.Execute(ExcerciseType.Chest);
            Assert.Contains(Context<ViewModels.Excercises.ExerciseListViewModel>(main, 5).ExcercisesDetails, e => e.Name == "Wyciskanie sztangi na ławce płaskiej");
        }

        [Fact]
        public void ChosenAlarmSoundIsPreviewedAndStored()
        {
            var main = StartAppPastFirstRun();
            var settings = Context<SettingsViewModel>(main, SettingsTab);
            settings.SetSoundCommand.Execute(null);
            // The sound picker is the most recent popup.
            var picker = NavigationExtension.PopupStack.Last();
            // Collects every tap recognizer on the picker's views in tree order; the indexes used
            // below depend on that layout.
            var taps = Find<View>(picker).SelectMany(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Select(t => (view: v, tap: t))).ToList();
            var played = ((StandInAudioPlayer)CrossSimpleAudioPlayer.Current).PlayCount;

            // The two taps together play one preview, store the second alarm and close the popup.
            taps[3].tap.SendTapped(taps[3].view);
            taps[2].tap.SendTapped(taps[2].view);

            Assert.Equal(played + 1, ((StandInAudioPlayer)CrossSimpleAudioPlayer.Current).PlayCount);
            Assert.Equal("audio_notification_2.mp3", DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().SoundName);
            Assert.Equal("Alarm 2", settings.SelectedSoundName);
            Assert.Empty(NavigationExtension.PopupStack);
        }

        [Fact]
        public async Task BackupIsImportedAndAFileThatIsNoBackupIsRefused()
        {
            var main = StartAppPastFirstRun();
            var page = Top(main, SettingsTab);
            // The first Backup is denied permission and writes no file; the second writes one
            // backup, and the alert ends with its file name.
            Permissions.Answers.Enqueue(PermissionStatus.Denied);
            Button(page, "Backup").SendClicked();
            Assert.Empty(Directory.GetFiles(DataFolder, "*.backup"));
            Button(page, "Backup").SendClicked();
            var backup = Directory.GetFiles(DataFolder, "*.backup").Single();
            Assert.EndsWith(Path.GetFileName(backup), UserAnswers.LastAlert);
            // A workout, an own exercise and USA units are added after the backup; the import must
            // undo all three.
            FinishedWorkout(DateTime.Now, (ExcerciseName.Pullup, 8, 0));
            var own = new Excercise { IsOwn = true, OwnName = "Ring fly" };
            DatabaseManagerSingleton.Instance.Add(own);
            ApplicationCache.AddExercise(own);
            var settings = (SettingsViewModel)page.BindingContext;
            MaterialDialog.Instance.Answers.Enqueue(1);
            settings.SetUnitCommand.Execute(null);

            var text = Path.Combine(DataFolder, "notes.txt");
            // A text file is refused on its extension, and the store is left as it was, still
            // holding one workout.
            File.WriteAllText(text, "not a database");
            FilePicker.Answers.Enqueue(text);
            Button(page, "Import").SendClicked();
            Assert.Equal("Import wrong extension", UserAnswers.LastAlert);
            Assert.Single(DatabaseManagerSingleton.Instance.GetAll<Workout>());

            FilePicker.Answers.Enqueue(backup);
            Button(page, "Import").SendClicked();
            // The import runs asynchronously, so the test waits for its completion alert.
            await Eventually(() => UserAnswers.LastAlert == "Import completed");
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Workout>());
            Assert.Equal(Units.UE, UserSettings.Units);
            Assert.Null(ApplicationCache.GetExcerciseFromCache(own.Id));
            // Changing a setting after the import writes the Settings row again, and the stored
            // units must still be the imported UE.
            settings.Vibration = false;
            Assert.Equal(Units.UE, DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().Units);
        }
    }
}

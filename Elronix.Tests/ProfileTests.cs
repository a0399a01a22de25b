/*
 * Drives the Profile tab end to end through its view models and pages, then checks both the
 * database and what the tab shows. Each test starts the app past the first-run questions, runs one
 * of ProfilViewModel's edit commands, acts on the view model of the page that opens, saves, and
 * reads the result back through DatabaseManagerSingleton and the AppHost helpers Context, Top and
 * Texts. The record test also finishes workouts through FinishedWorkout, so it covers a record
 * raised by a heavier set and a new record created after the old one was deleted.
 */
using System;
using System.Linq;
using Elronix.Controls;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.ViewModels.Profile;
using Xamarin.Forms;
using Xunit;

namespace Elronix.Tests
{
    public class ProfileTests : AppHost
    {
        /// <summary>
        /// Index of the Profile tab among the main TabbedPage's children; every helper call in this
        /// class passes it.
        /// </summary>
        private const int ProfileTab = 3;

        [Fact]
        public void EditedProfileIsStoredAndShown()
        {
            var main = StartAppPastFirstRun();
            var profile = Context<ProfilViewModel>(main, ProfileTab);
            profile.EditProfileCommand.Execute(null);
            var page = Top(main, ProfileTab);
            // The edit page holds exactly one CustomEntry2, the weight field; Single throws if
            // there are none or several.
            var weight = Find<CustomEntry2>(page).Single();
            // The entry filters what is typed: a negative value reads back as "0" and a leading
            // zero is dropped ("082.5" becomes "82.5"), so these checks test the control itself
            // and not the view model.
            weight.Text = "-5";
            Assert.Equal("0", weight.Text);
            weight.Text = "082.5";
            Assert.Equal("82.5", weight.Text);
            // The page's BindingContext is the EditProfilViewModel that EditProfileCommand built
            // from the current profile.
            var edit = (EditProfilViewModel)page.BindingContext;
            edit.SelectedGoal = Goal.Mass.GetDescription();

            edit.SaveProfileCommand.Execute(null);

            // Single also proves that saving changed the one stored profile row instead of adding
            // a second one.
            var stored = DatabaseManagerSingleton.Instance.GetAll<Profil>().Single();
            Assert.Equal((82.5, Goal.Mass), (stored.Weight, stored.Goal));
            // The tab's view model only learns of the new goal through the Profil UPDATE message
            // it subscribes to, so this checks that the save sends it.
            Assert.Equal(Goal.Mass.GetDescription(), profile.Goal);
            // Top is read again after the save, so the new weight must appear on the page shown at
            // that point.
            Assert.Contains("82.5", Texts(Top(main, ProfileTab)));
        }

        [Fact]
        public void MeasurementIsStoredAndShown()
        {
            var main = StartAppPastFirstRun();
            var profile = Context<ProfilViewModel>(main, ProfileTab);
            profile.EditMeasurementsCommand.Execute(null);
            var edit = Context<EditMeasurementsViewModel>(main, ProfileTab);

            // The parameter names a body-part property; two increases from an empty start give
            // Chest 2.
            edit.IncreaseMeasurement.Execute("Chest");
            edit.IncreaseMeasurement.Execute("Chest");
            // Calf starts at 0, and a decrease may not take a value below zero, so Calf is
            // expected to stay 0.
            edit.DecreaseMeasurement.Execute("Calf");
            edit.SaveMeasurementsCommand.Execute(null);

            // Single: the first save stores exactly one measurement row.
            var stored = DatabaseManagerSingleton.Instance.GetAll<Measurement>().Single();
            Assert.Equal((2d, 0d), (stored.Chest, stored.Calf));
            Assert.Contains("2", Texts(Top(main, ProfileTab)));

            // A fresh edit view model is needed because EditMeasurementsCommand builds a new one
            // from the latest measurement, so the second edit starts at Chest 2 and shows 3.
            profile.EditMeasurementsCommand.Execute(null);
            edit = Context<EditMeasurementsViewModel>(main, ProfileTab);
            edit.IncreaseMeasurement.Execute("Chest");
            edit.SaveMeasurementsCommand.Execute(null);
            Assert.Contains("3", Texts(Top(main, ProfileTab)));
        }

        [Fact]
        public void RecordIsAddedEditedDeletedAndRaisedByAWorkout()
        {
            var main = StartAppPastFirstRun();
            var profile = Context<ProfilViewModel>(main, ProfileTab);
            profile.EditRecordsCommand.Execute(null);
            var records = Context<EditRecordsViewModel>(main, ProfileTab);
            records.AddRecordCommand.Execute(null);
            var add = Context<AddRecordViewModel>(main, ProfileTab);
            add.SelectedExcercise = ExcerciseName.BarbellBenchPress.GetDescription();
            add.Result = "100";
            add.AddRecordCommand.Execute(null);

            // Adding on the add page must also append to the editor's RecordsList, which
            // Assert.Single checks.
            var record = Assert.Single(records.RecordsList);
            Assert.Equal(100, DatabaseManagerSingleton.Instance.GetRecord(record.Id).Result);
            // One increase steps the result from 100 to 101; the database only shows 101 after
            // SaveRecordsCommand.
            records.IncreaseRecordCommand.Execute(record);
            records.SaveRecordsCommand.Execute(null);
            Assert.Equal(101, DatabaseManagerSingleton.Instance.GetRecord(record.Id).Result);
            Assert.Equal("101 kg", profile.Records.Single().ExcerciseResult);

            // A finished set of 105 beats the stored 101, so the existing record is raised and not
            // duplicated.
            FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 3, 105));
            Assert.Equal(105, DatabaseManagerSingleton.Instance.GetRecord(record.Id).Result);
            Assert.Equal("105 kg", profile.Records.Single().ExcerciseResult);

            profile.EditRecordsCommand.Execute(null);
            records = Context<EditRecordsViewModel>(main, ProfileTab);
            // The removal is stored at once, without any save command.
            records.RemoveRecordCommand.Execute(records.RecordsList.Single());
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Domain.Record>());
            Assert.Empty(profile.Records);

            // With no record left, this workout creates a new one, and the tab's root page must
            // show the workout's day in two-digit day.month.year form.
            FinishedWorkout(new DateTime(2026, 3, 5), (ExcerciseName.BarbellBenchPress, 3, 90));
            Assert.Contains("05.03.26", Texts(main.Children[ProfileTab]));
        }
    }
}

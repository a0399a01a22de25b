/*
 * Presents and saves the user's app settings. ReadSettings fills the bound properties from the
 * first Settings row. Each boolean setter then writes its value to that row, to UserSettings and
 * to the database, but only while CanChange is true. Choices with fixed options (units, rest time,
 * exercise language) go through a Material action dialog whose returned index picks the value; a
 * dismissed dialog returns -1 and leaves everything unchanged. Unit and language changes are
 * broadcast through MessagingCenter so that subscribers refresh, and a sound name sent with
 * SelectRestAlarm is stored by the constructor's subscription.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.Helpers;
using Elronix.Pages.CollectUserData;
using Elronix.Pages.Settings;
using Elronix.Resources;
using Xamarin.Essentials;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;

namespace Elronix.ViewModels
{
    public class SettingsViewModel : BaseViewModel
    {
        private bool _vibration;
        private bool _finishedRestNotification;
        private bool _startAfterFinishedSeries;
        private bool _audioSound;
        private string _selectedSoundName;
        private bool _exerciseCopying;
        private bool _screenOn;
        private int _restTime;
        private string _unitsValue;
        private string _exerciseLanguage;
        /// <summary>
        /// The one Settings row this view model edits; every Update call writes this whole object
        /// back.
        /// </summary>
        private Settings _settings;

        public bool Vibration
        {
            get => _vibration;
            // Unlike the SetValue-based properties, these setters run their update method and
            // notify even when the value is unchanged; the update methods skip persistence while
            // CanChange is false.
            set { _vibration = value; UpdateVibration(); NotifyPropertyChanged(nameof(Vibration)); }
        }

        public bool FinishedRestNotification
        {
            get => _finishedRestNotification;
            set { _finishedRestNotification = value; UpdateNotification(); NotifyPropertyChanged(nameof(FinishedRestNotification)); }
        }

        public bool StartAfterFinishedSeries
        {
            get => _startAfterFinishedSeries;
            set { _startAfterFinishedSeries = value; UpdateAutomaticTimerStart(); NotifyPropertyChanged(nameof(StartAfterFinishedSeries)); }
        }

        public bool AudioSound
        {
            get => _audioSound;
            set { _audioSound = value; UpdateAudioSound(); NotifyPropertyChanged(nameof(AudioSound)); }
        }

        public string SelectedSoundName
        {
            get => _selectedSoundName;
            set
            {
                _selectedSoundName = value;
                NotifyPropertyChanged(nameof(SelectedSoundName));
            }
        }

        public bool ExerciseCopying
        {
            get => _exerciseCopying;
            set { _exerciseCopying = value; UpdateExcerciseCopying(); NotifyPropertyChanged(nameof(ExerciseCopying)); }
        }

        public bool ScreenOn
        {
            get => _screenOn;
            set { _screenOn = value; UpdateScreenOn(); NotifyPropertyChanged(nameof(ScreenOn)); }
        }

        public int RestTime
        {
            get => _restTime;
            set => SetValue(ref _restTime, value);
        }

        public string UnitsValue
        {
            get => _unitsValue;
            set => SetValue(ref _unitsValue, value);
        }

        public string ExerciseLanguage
        {
            get => _exerciseLanguage;
            set => SetValue(ref _exerciseLanguage, value);
        }

        public ICommand SetUnitCommand { get; set; }

        public ICommand SetSoundCommand { get; set; }

        public ICommand SetRestTimeCommand { get; set; }
        public ICommand SetExerciseLanguageCommand { get; set; }

        /// <summary>
        /// Gate for the Update methods, false while ReadSettings copies the stored values in.
        /// </summary>
        public bool CanChange { get; set; }

        public SettingsViewModel(INavigation navigation) : base(navigation)
        {
            ReadSettings();

            SetUnitCommand = new Command(async () => await SetUnit().ConfigureAwait(false));
            SetSoundCommand = new Command(SetSound);
            SetRestTimeCommand = new Command(async () => await SetRestTime().ConfigureAwait(false));
            SetExerciseLanguageCommand = new Command(async () => await SetExerciseLanguage().ConfigureAwait(false));

            MessagingCenter.Subscribe<SelectRestAlarm>(this, Constrant.SelectRestAlarm, (alarm) =>
            {
                // UserSettings.SoundName is set before ParseSelectedAlarm runs because that method
                // reads UserSettings rather than _settings; the reverse order would show the
                // previous sound.
                _settings.SoundName = alarm.SoundName;
                DatabaseManagerSingleton.Instance.Update(_settings);
                UserSettings.SoundName = _settings.SoundName;
                SelectedSoundName = ParseSelectedAlarm();
            });
        }

        /// <summary>
        /// Reads the stored settings row, as after an import, without writing it back.
        /// </summary>
        internal void ReadSettings()
        {
            CanChange = false;
            _settings = DatabaseManagerSingleton.Instance.GetAll<Settings>()[0];

            if (_settings != null)
            {
                // Each assignment runs its setter, so PropertyChanged fires for all of them while
                // the Update methods return early.
                Vibration = _settings.Vibrate;
                ExerciseCopying = _settings.CopyExcercise;
                ScreenOn = _settings.ScreenOn;
                RestTime = _settings.DefaultTimer;
                UnitsValue = SetUnitValue(_settings.Units);
                AudioSound = _settings.AudioSound;
                // The label is the enum's description text, the same strings offered in the
                // language picker.
                ExerciseLanguage = _settings.ExerciseLanguage.GetDescription();
                // The sound label comes from UserSettings.SoundName, not from the row just read,
                // so it reflects whatever UserSettings currently holds.
                SelectedSoundName = ParseSelectedAlarm();
                StartAfterFinishedSeries= _settings.StartAfterFinishedSeries;
                FinishedRestNotification = _settings.FinishedRestNotification;
            }
            // Persistence is enabled only after all initial values are set; moving this line above
            // the assignments would rewrite the row once per property.
            CanChange = true;
        }

        private async Task SetExerciseLanguage()
        {
            var picker = await MaterialDialog.Instance.SelectActionAsync(AppResources.ExerciseLanguage, new[]
            {
                Enums.Language.Pl.GetDescription(),
                Enums.Language.En.GetDescription(),
                Enums.Language.De.GetDescription()

            }).ConfigureAwait(false);

            // The indexes follow the order of the array above: 0 is Pl, 1 is En, 2 is De; -1 means
            // the dialog was dismissed and returns before anything is saved.
            switch (picker)
            {
                case 0:
                    SetExerciseLanguage(Enums.Language.Pl);
                    break;
                case 1:
                    SetExerciseLanguage(Enums.Language.En);
                    break;
                case 2:
                    SetExerciseLanguage(Enums.Language.De);
                    break;
                case -1: return;
            }
            
            // The overload has already set the row, the label and UserSettings, so the row is
            // saved before the UpdateExerciseLanguage message lets subscribers reload.
            DatabaseManagerSingleton.Instance.Update(_settings);
            MessagingCenter.Send(new UpdateLanguageMessage(), Constrant.UpdateExerciseLanguage);
            AnatylicsHelper.ExerciseLanguageChanged(_settings.ExerciseLanguage);
        }

        private static string SetUnitValue(Enums.Units units)
        {
            // Must stay in step with the two labels in SetUnit's picker; UE maps to the first
            // label and every other unit to the second.
            return units == Enums.Units.UE ? "kg, m" : "lbs, mi";
        }

        private void SetSound()
        {
            // Only opens the picker popup; a chosen sound is stored by the SelectRestAlarm handler
            // set up in the constructor.
            Device.BeginInvokeOnMainThread(async () => await Navigation.PushPopupAsync(new SoundPickerView()).ConfigureAwait(false));
        }

        private static string ParseSelectedAlarm()
        {
            var value = UserSettings.SoundName;
            // Known file names map to display labels; any other value, including null, shows
            // "None".
            switch (value)
            {
                case "audio_notification.mp3":
                    return "Alarm 1";
                case "audio_notification_2.mp3":
                    return "Alarm 2";
                case "audio_notification_3.mp3":
                    return "Alarm 3";
                default:
                    return "None";
            }
        }

        private async Task SetUnit()
        {
            var picker = await MaterialDialog.Instance.SelectActionAsync(AppResources.ChooseUnits, new[]
            {
                "kg, m",
                "lbs, mi"
            }).ConfigureAwait(false);

            // Index 0 selects UE and 1 selects USA; -1 means the dialog was dismissed, so nothing
            // is saved or broadcast.
            if(picker == 0)
            {
                _settings.Units = Enums.Units.UE;
                UnitsValue = "kg, m";
            }
            else if(picker == 1)
            {
                _settings.Units = Enums.Units.USA;
                UnitsValue = "lbs, mi";
            }
            else if(picker == -1) return;

            DatabaseManagerSingleton.Instance.Update(_settings);
            // UserSettings is updated before the message because BaseViewModel's UpdateUnits
            // handler re-reads UserSettings.Units, not the Settings it is sent.
            UserSettings.Units = _settings.Units;
            MessagingCenter.Send(_settings, Constrant.UpdateUnits);
        }

        private async Task SetRestTime()
        {
            // Eleven choices from 30 to 180 in steps of 15; the dialog returns the index of the
            // chosen string.
            var restTimeValues = new[]
            {
                "30",
                "45",
                "60",
                "75",
                "90",
                "105",
                "120",
                "135",
                "150",
                "165",
                "180"
            };

            var value = await MaterialDialog.Instance.SelectActionAsync(AppResources.DefaultRestTime, restTimeValues).ConfigureAwait(false);
            if (value != -1)
            {
                // The index picks the string, which is parsed to an int: index 4 gives "90" and a
                // DefaultTimer of 90.
                _settings.DefaultTimer = Convert.ToInt32(restTimeValues[value]);
                DatabaseManagerSingleton.Instance.Update(_settings);
                UserSettings.DefaultRestTime = _settings.DefaultTimer;
                RestTime = _settings.DefaultTimer;
            }
        }

        private void UpdateScreenOn()
        {
            if(CanChange)
            {
                _settings.ScreenOn = ScreenOn;
                // Besides updating the row, this applies the display's keep-screen-on flag at
                // once; UserSettings is not touched here.
                DeviceDisplay.KeepScreenOn = ScreenOn;
                DatabaseManagerSingleton.Instance.Update(_settings);
            }
        }

        private void UpdateExcerciseCopying()
        {
            if (CanChange)
            {
                _settings.CopyExcercise = ExerciseCopying;
                UserSettings.CopyWorkoutSets = ExerciseCopying;
                DatabaseManagerSingleton.Instance.Update(_settings);
            }
        }

        private void UpdateVibration()
        {
            if (CanChange)
            {
                _settings.Vibrate = Vibration;
                UserSettings.Vibrate = Vibration;
                DatabaseManagerSingleton.Instance.Update(_settings);
            }
        }

        private void UpdateNotification()
        {
            if (CanChange)
            {
                _settings.FinishedRestNotification = FinishedRestNotification;
                UserSettings.FinishedRestNotification = FinishedRestNotification;
                DatabaseManagerSingleton.Instance.Update(_settings);
            }
        }

        private void UpdateAutomaticTimerStart()
        {
            if (CanChange)
            {
                _settings.StartAfterFinishedSeries = StartAfterFinishedSeries;
                UserSettings.StartAfterFinishedSeries = StartAfterFinishedSeries;
                DatabaseManagerSingleton.Instance.Update(_settings);
            }
        }

        private void UpdateAudioSound()
        {
            if(CanChange)
            {
                _settings.AudioSound = AudioSound;
                UserSettings.AudioSound = AudioSound;
                DatabaseManagerSingleton.Instance.Update(_settings);
            }
        }

        /// <summary>
        /// Updates the row, the bound label and UserSettings but does not save; the caller saves
        /// once after the switch.
        /// </summary>
        private void SetExerciseLanguage(Enums.Language language)
        {
            _settings.ExerciseLanguage = language;
            ExerciseLanguage = language.GetDescription();
            UserSettings.ExerciseLanguage = language;
        }
    }

}

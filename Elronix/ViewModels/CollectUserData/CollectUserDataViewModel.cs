/*
 * Drives the first-run form that collects goal, experience, unit system and height for a Profil.
 * The constructor stores the profile in the database at once, and goal and experience choices are
 * saved as soon as they are picked. The final command writes units and height into Settings and
 * the profile, clears the first-run flag in AppStatistic and copies the unit choice into
 * UserSettings. On the UI thread it then broadcasts the profile under Constrant.UPDATE before
 * closing the modal page.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.Helpers;
using Elronix.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;

namespace Elronix.ViewModels.CollectUserData
{

    public class CollectUserDataViewModel : BaseViewModel
    {
        private Profil _userProfil;
        public Profil UserProfil
        {
            get => _userProfil;
            set => SetValue(ref _userProfil, value);
        }

        public ICommand SetGoalCommand { get; private set; }
        public ICommand SetExperienceCommand { get; private set; }
        public ICommand SetUserPersonalDataCommand { get; private set; }



        /// <summary>
        /// Maps each unit's display text back to its Units value. It is filled together with the
        /// Units list in GetUnitsList.
        /// </summary>
        private readonly Dictionary<string, Units> UnitsDictionary = new Dictionary<string, Units>();

        private string _selectedHeight;
        public string SelectedHeight { get => _selectedHeight; set => SetValue(ref _selectedHeight, value); }

        private string _selectedUnit;
        public string SelectedUnit
        {
            get => _selectedUnit;
            set
            {
                _selectedUnit = value;
                // The metric-specific fields are shown only when the selected unit's display text
                // is exactly "kg, cm".
                ShowUEFields = _selectedUnit == "kg, cm";
                NotifyPropertyChanged("SelectedUnit");
            }
        }

        private bool _showUEFields;

        public List<string> Units { get; private set; } = new List<string>();
        public List<string> HeightInFeet { get; private set; } = new List<string>();

        public bool ShowUEFields { get => _showUEFields; set => SetValue(ref _showUEFields, value); }

        public CollectUserDataViewModel(INavigation navigation, Profil profil) : base(navigation)
        {
            DatabaseManagerSingleton.Instance.Add(profil);
            UserProfil = profil;
            // Every new profile starts with the same fixed default birth date until the form
            // changes it.
            UserProfil.BirthDate = new DateTime(1990, 01, 01);

            SetGoalCommand = new Command<Goal>((Goal goal) => SetUserGoal(goal));
            SetExperienceCommand = new Command<Experience>((Experience experience) => SetUserExperience(experience));
            SetUserPersonalDataCommand = new Command(() => SetUserPersonalData());

            GetUnitsList();
            GetFeetHeight();
        }

        /// <summary>
        /// Fills the picker with 25 heights from 4'10 to 6'10 in one-inch steps and preselects
        /// index 10, which is 5'8.
        /// </summary>
        void GetFeetHeight()
        {
            HeightInFeet.Add("4'10");
            HeightInFeet.Add("4'11");
            HeightInFeet.Add("5'0");
            HeightInFeet.Add("5'1");
            HeightInFeet.Add("5'2");
            HeightInFeet.Add("5'3");
            HeightInFeet.Add("5'4");
            HeightInFeet.Add("5'5");
            HeightInFeet.Add("5'6");
            HeightInFeet.Add("5'7");
            HeightInFeet.Add("5'8");
            HeightInFeet.Add("5'9");
            HeightInFeet.Add("5'10");
            HeightInFeet.Add("5'11");
            HeightInFeet.Add("6'0");
            HeightInFeet.Add("6'1");
            HeightInFeet.Add("6'2");
            HeightInFeet.Add("6'3");
            HeightInFeet.Add("6'4");
            HeightInFeet.Add("6'5");
            HeightInFeet.Add("6'6");
            HeightInFeet.Add("6'7");
            HeightInFeet.Add("6'8");
            HeightInFeet.Add("6'9");
            HeightInFeet.Add("6'10");
            SelectedHeight = HeightInFeet[10];
        }

        private void GetUnitsList()
        {
            var measurements = Enum.GetValues(typeof(Units));

            foreach (Units personalMeasurement in measurements)
            {
                // Two enum values with the same display name would make the dictionary Add throw,
                // since keys must be unique.
                var unit = personalMeasurement.GetAttribute<System.ComponentModel.DataAnnotations.DisplayAttribute>().Name;
                Units.Add(unit);
                UnitsDictionary.Add(unit, personalMeasurement);
            }
            // The first enum value is the default selection, and setting it also sets
            // ShowUEFields.
            SelectedUnit = Units[0];
        }

        private void SetUserPersonalData()
        {
            // Takes the first Settings row. With no rows the indexer throws.
            var settings = DatabaseManagerSingleton.Instance.GetAll<Settings>()[0];

            settings.Units = UnitsDictionary[SelectedUnit];
            settings.ShowedUpdatePopup = true;

            // Height is worked out before the profile is saved below.
            SetUserHeight();

            DatabaseManagerSingleton.Instance.Update<Settings>(settings);
            DatabaseManagerSingleton.Instance.Update<Profil>(UserProfil);

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("UserCollectedData_a", new Dictionary<string, string>
            {
                  { "level", string.Format("{0}", UserProfil.Experience) },
                  { "goal", string.Format("{0}", UserProfil.Goal) },
                  { "units", string.Format("{0}", settings.Units) }
            });
            
            var statistic = DatabaseManagerSingleton.Instance.GetAll<AppStatistic>().First();
            statistic.FirstRun = false;
            DatabaseManagerSingleton.Instance.Update<AppStatistic>(statistic);

            UserSettings.Units = settings.Units;

            // The profile is broadcast before the page closes, both on the UI thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                MessagingCenter.Send(UserProfil, Constrant.UPDATE);
                await Navigation.PopModalAsync().ConfigureAwait(false);
            });
        }

        /// <summary>
        /// Keeps Height in centimetres and FeetHeight as feet'inches text in step. Which of the two
        /// is the input depends on the chosen unit.
        /// </summary>
        private void SetUserHeight()
        {
            UserProfil.FeetHeight = SelectedHeight;
            if (UnitsDictionary[SelectedUnit] == Elronix.Enums.Units.USA)
            {
                try
                {
                    // Feet come from the first character only and inches from the text after the
                    // apostrophe. "5'8" gives 5 and 8, so 5 × 30.48 + 8 × 2.54 = 172.72, truncated
                    // to 172 cm. A failed parse leaves 0 for that part.
                    int.TryParse(SelectedHeight[0].ToString(), out var feets);
                    int.TryParse(SelectedHeight.Replace('\'', ',').Split(',')[1].ToString(), out var inches);

                    var FeetConvertedToCentimeters = (int)((feets * 30.48) + (inches * 2.54));
                    UserProfil.Height = FeetConvertedToCentimeters;
                }
                catch (Exception ex)
                {
                    AnatylicsHelper.InformAboutError("setUserHeight", ex.Message, "collect-user-data");
                }
            }
            else
            {
                // The metric path turns the stored centimetres into feet and inches, truncating
                // both. 180 gives 5 feet (180 / 30.48 ≈ 5.9) and 10 inches ((180 − 152.4) / 2.54 ≈
                // 10.9), so "5'10".
                var feets = (int)(UserProfil.Height / 30.48);
                var inches = (int)((UserProfil.Height - (feets * 30.48)) / 2.54);

                UserProfil.FeetHeight = $"{feets}'{inches}";
            }
        }

        private void SetUserGoal(Goal goal)
        {
            UserProfil.Goal = goal;
            DatabaseManagerSingleton.Instance.Update(UserProfil);
        }

        private void SetUserExperience(Experience experience)
        {
            UserProfil.Experience = experience;
            DatabaseManagerSingleton.Instance.Update(UserProfil);
        }

    }
}

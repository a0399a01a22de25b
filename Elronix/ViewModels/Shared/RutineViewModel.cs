/*
 * Wraps a Rutine domain object for display, exposing its fields and turning its days string and
 * level into localized text. On construction it also fills Exercises from the routine's workout
 * exercises, sorted by Order then Id, looking each exercise up in ApplicationCache. Only Exercises
 * and IsPrepared are stored. Every other property reads the wrapped Rutine at each get, so changes
 * to it are seen without re-creating the view model, though no change notification is raised for
 * them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Resources;
using Xamarin.Forms;

namespace Elronix.ViewModels.Shared
{
    public class RutineViewModel : INotifyPropertyChanged
    {
        public int Id
        {
            get => Rutine.Id;
        }
        public string Name
        {
            get => Rutine.Name;
        }
        public ObservableCollection<ExerciseViewModel> Exercises { get; set; }

        public string ExercisesAmount
        {
            // Both branches give the label and the count; a routine with no exercises yields the
            // label followed by " : 0", with a space before the colon.
            get => Rutine.WorkoutExcercises.Count > 0 ? $"{AppResources.ExercisesAmountInRoutine}: {Rutine.WorkoutExcercises.Count}" : AppResources.ExercisesAmountInRoutine + " : 0";
        }

        public string Description
        {
            // Only prepared routines show a description; any other type gets an empty string.
            get => Rutine.RutineType == RutineType.Prepared ? Rutine.Description.GetDescription() : string.Empty;
        }

        public string Image
        {
            get => Rutine.Image;
        }

        public RutineType RutineType
        {
            get => Rutine.RutineType;
        }
        public bool IsPrepared { get; set; }

        public string Days
        {
            get => GetTrainingDays(Rutine.Days);
        }
        public string RawDays
        {
            get => Rutine.Days;
        }

        public string Level
        {
            get => GetRutineLevel(Rutine.Level);
        }
        protected Rutine Rutine { get; set; }
        public RutineViewModel(Rutine rutine)
        {
            Rutine = rutine;
            Exercises = new ObservableCollection<ExerciseViewModel>();
            // True for any routine type other than Own.
            IsPrepared = Rutine?.RutineType != RutineType.Own;
            PopulateExerciseList();
        }

        /// <summary>
        /// Reads days as one character per weekday, position 0 Monday to position 6 Sunday, where
        /// '1' marks a training day. For example "1010000" yields "Monday, Wednesday" in the
        /// current language. Characters past the seventh are ignored, a string with no '1' yields
        /// NoWorkoutDays, and days must not be null.
        /// </summary>
        private static string GetTrainingDays(string days)
        {
            string daysResult = string.Empty;
            char[] daysArray = days.ToCharArray();
            int selected = 0;

            for (int i = 0; i < daysArray.Length; i++)
            {
                string day = MapDay(i, daysArray[i]);
                if (!string.IsNullOrEmpty(day))
                {
                    // Adds the separator only before the second and later days, so the text never
                    // starts with a comma.
                    if (selected > 0)
                    {
                        daysResult += ", ";
                    }
                    daysResult += day;
                    selected++;
                }
            }
            if (string.IsNullOrEmpty(daysResult))
            {
                daysResult = AppResources.NoWorkoutDays;
            }

            return daysResult;
        }

        public char[] GetDaysArray()
        {
            return Rutine.Days.ToCharArray();
        }

        private static string MapDay(int index, char dayValue)
        {
            string day = string.Empty;
            switch (index)
            {
                case 0:
                    day = dayValue == '1' ? AppResources.Monday : string.Empty;
                    break;
                case 1:
                    day = dayValue == '1' ? AppResources.Tuesday : string.Empty;
                    break;
                case 2:
                    day = dayValue == '1' ? AppResources.Wednesday : string.Empty;
                    break;
                case 3:
                    day = dayValue == '1' ? AppResources.Thursday : string.Empty;
                    break;
                case 4:
                    day = dayValue == '1' ? AppResources.Friday : string.Empty;
                    break;
                case 5:
                    day = dayValue == '1' ? AppResources.Saturday : string.Empty;
                    break;
                case 6:
                    day = dayValue == '1' ? AppResources.Sunday : string.Empty;
                    break;
                default:
                    break;
            }
            return day;
        }

        public void PopulateExerciseList()
        {
            // Filling only an empty list makes repeated calls do nothing instead of duplicating
            // exercises.
            if (Exercises.Count == 0)
            {
                int i = 0;
                foreach (WorkoutExcercise e in Rutine.WorkoutExcercises.OrderBy(e => e.Order).ThenBy(e => e.Id))
                {
                    Excercise excercise = ApplicationCache.GetExcerciseFromCache(e.DatabaseExcerciseId);
                    // Only the first exercise in sorted order is flagged as first.
                    bool first = i == 0;
                    Exercises.Add(new ExerciseViewModel(e, excercise, first));
                    i++;
                }
            }
        }

        /// <summary>
        /// Expert maps to the advanced label; an unlisted level yields an empty string.
        /// </summary>
        private static string GetRutineLevel(Experience level)
        {
            string result = string.Empty;
            switch (level)
            {
                case Experience.Beginner:
                    result = AppResources.ExperienceBeginner;
                    break;
                case Experience.Intermediate:
                    result = AppResources.ExperienceIntermediate;
                    break;
                case Experience.Expert:
                    result = AppResources.ExperienceAdvanced;
                    break;
                default:
                    break;
            }
            return result;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}

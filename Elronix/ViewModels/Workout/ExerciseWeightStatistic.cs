/*
 * Holds one exercise's weight label and a bar length scaled against the main page width.
 */
using Elronix.Data;
using Xamarin.Forms;

namespace Elronix.ViewModels.Workout
{
    public class ExerciseWeightStatistic
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public double PercantageValue { get; set; }

        public string Units { get; set; }

        public ExerciseWeightStatistic(string name, double value, double total)
        {
            Name = name;
            Units = UserSettings.Units == Enums.Units.UE ? "kg" : "lb";
            Value = $"{value} {Units}";
            // Example: a width of 360, a value of 50 and a total of 200 give 360 × 0.4 × 50 / 200
            // = 36.
            PercantageValue = ((VisualElement)Application.Current.MainPage).Width * 0.4 * value / total;
        }
    }
}

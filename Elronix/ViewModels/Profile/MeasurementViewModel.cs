/*
 * Keeps each body measurement as invariant-culture text for binding and changes one named
 * measurement by a step. The constructor that takes a Measurement formats every value with Text;
 * the parameterless one leaves all fields null. Step finds the property by name with reflection,
 * parses its text with WeightValueToDoubleConverter, adds the step and writes the result back
 * through the property setter, so PropertyChanged is raised for that property.
 */
using Elronix.Domain;
using Elronix.Helpers;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Elronix.ViewModels.Profile
{
    /// <summary>
    /// Body measurements as editable text, one property per body part; plus and minus step the
    /// named part by 1, never below 0.
    /// </summary>
    public class MeasurementViewModel : INotifyPropertyChanged
    {
        private string _abdomen, _hips, _chest, _biceps, _forearm, _thigh, _calf;

        public MeasurementViewModel()
        {
        }

        public MeasurementViewModel(Measurement measurement)
        {
            _abdomen = Text(measurement.Abdomen);
            _hips = Text(measurement.Hips);
            _chest = Text(measurement.Chest);
            _biceps = Text(measurement.Biceps);
            _forearm = Text(measurement.Forearm);
            _thigh = Text(measurement.Thigh);
            _calf = Text(measurement.Calf);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Abdomen { get => _abdomen; set => SetValue(ref _abdomen, value); }
        public string Hips { get => _hips; set => SetValue(ref _hips, value); }
        public string Chest { get => _chest; set => SetValue(ref _chest, value); }
        public string Biceps { get => _biceps; set => SetValue(ref _biceps, value); }
        public string Forearm { get => _forearm; set => SetValue(ref _forearm, value); }
        public string Thigh { get => _thigh; set => SetValue(ref _thigh, value); }
        public string Calf { get => _calf; set => SetValue(ref _calf, value); }

        internal void IncreaseMeasurements(string bodyPart) => Step(bodyPart, 1);

        internal void DecreaseMeasurement(string bodyPart) => Step(bodyPart, -1);

        private void Step(string bodyPart, double step)
        {
            // bodyPart must match a public property name exactly, such as "Chest".
            var property = GetType().GetProperty(bodyPart);
            var value = WeightValueToDoubleConverter.ConvertToDouble((string)property.GetValue(this)) + step;
            // For example "2" + 1 writes "3", while "0" − 1 gives −1, which is not written, so the
            // value stays "0".
            if (value >= 0)
            {
                property.SetValue(this, Text(value));
            }
        }

        /// <summary>
        /// The invariant culture keeps a dot as the decimal separator whatever the phone's locale:
        /// 82.5 becomes "82.5".
        /// </summary>
        private static string Text(double value) => value.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// PropertyChanged is raised on every set, even when the value is unchanged.
        /// </summary>
        private void SetValue(ref string field, string value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Turns a stored personal record and its exercise into a bindable row that is built once from
 * both. The result is kept as text and can be edited. Each change to it raises a change for Result
 * and also for ExcerciseResult, which is the same text followed by a weight unit when the exercise
 * has weight.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Elronix.ViewModels.Profile
{
    /// <summary>
    /// One personal record as a row: the exercise's name and icon, and the result as editable text.
    /// </summary>
    public class RecordViewModel : INotifyPropertyChanged
    {
        private readonly bool _hasWeight;
        private string _result;

        public RecordViewModel(Record record, Excercise excercise)
        {
            Id = record.Id;
            Name = record.Name;
            Date = record.Date;
            ExcerciseName = record.Name.GetDescription();
            ExcerciseIcon = excercise?.Icon;
            // A null exercise gives no icon and leaves the result without a unit.
            _hasWeight = excercise?.HasWeight ?? false;
            // The invariant culture keeps the starting text the same whatever the device's
            // culture.
            _result = record.Result.ToString(CultureInfo.InvariantCulture);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; }
        public ExcerciseName Name { get; }
        public string ExcerciseName { get; }
        public string ExcerciseIcon { get; }
        public DateTime Date { get; }

        public string Result
        {
            get => _result;
            set
            {
                _result = value;
                OnPropertyChanged();
                // ExcerciseResult has no setter and is derived from Result, so bindings to it
                // refresh only because of this second notification.
                OnPropertyChanged(nameof(ExcerciseResult));
            }
        }

        /// <summary>
        /// UserSettings.Units is read on each get. For example, a Result of "80" gives "80 lb"
        /// under USA units and "80 kg" otherwise. A change of units alone raises no notification
        /// here.
        /// </summary>
        public string ExcerciseResult => _hasWeight ? $"{Result} {(UserSettings.Units == Units.USA ? "lb" : "kg")}" : Result;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

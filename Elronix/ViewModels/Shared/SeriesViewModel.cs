/*
 * Represents one series of an exercise for binding: repeats, weight as text, time, distance,
 * finished state, the weight unit and flags for which fields the exercise uses. The protected
 * constructor copies values from a Series domain object and subscribes to the UpdateUnits message,
 * so the unit label follows the user's setting. The two public constructors chain to it and add
 * the position in the exercise and the visibility flags. RutineExcerciseViewModel changes Index
 * and ShowExerciseSeparator as series are added or removed.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using Elronix.Data;
using Elronix.Domain;
using Xamarin.Forms;

namespace Elronix.ViewModels.Shared
{
    public class SeriesViewModel : INotifyPropertyChanged
    {
        int _id;
        uint _repeat;
        string _weight;
        int _time;
        double _distance;
        string _weightUnit;
        bool _isFinished;
        int _databaseId;
        bool _exerciseWeightVisibility;
        bool _exerciseTimeVisibility;
        bool _exerciseRepeatsVisibility;
        int _index;
        bool _showExerciseSeparator;

        protected Series Series { get; }

        /// <summary>
        /// Id, DatabaseId, Index and the three visibility setters store the value without raising
        /// PropertyChanged, so a bound view does not refresh when they change after binding.
        /// </summary>
        public int Id
        {
            get => _id;
            set
            {
                if (value != _id)
                {
                    _id = value;
                }
            }
        }

        /// <summary>
        /// Repeat and the other notifying setters raise PropertyChanged on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public uint Repeat
        {
            get => _repeat;
            set
            {
                _repeat = value;
                NotifyPropertyChanged();
            }
        }

        public string Weight
        {
            get => _weight;
            set
            {
                _weight = value;
                NotifyPropertyChanged();
            }
        }

        public int Time
        {
            get => _time;
            set
            {
                _time = value;
                NotifyPropertyChanged();
            }
        }

        public double Distance
        {
            get => _distance;
            set
            {
                _distance = value;
                NotifyPropertyChanged();
            }
        }
        public int DatabaseId
        {
            get => _databaseId;
            set
            {
                if (value != _databaseId)
                {
                    _databaseId = value;
                }
            }
        }
        public int Index
        {
            get => _index;
            set
            {
                if (value != _index)
                {
                    _index = value;
                }
            }
        }
        public bool ExerciseWeightVisibility
        {
            get => _exerciseWeightVisibility;
            set
            {
                if (value != _exerciseWeightVisibility)
                {
                    _exerciseWeightVisibility = value;
                }
            }
        }
        public bool ExerciseTimeVisibility
        {
            get => _exerciseTimeVisibility;
            set
            {
                if (value != _exerciseTimeVisibility)
                {
                    _exerciseTimeVisibility = value;
                }
            }
        }
        public bool ExerciseRepeatsVisibility
        {
            get => _exerciseRepeatsVisibility;
            set
            {
                if (value != _exerciseRepeatsVisibility)
                {
                    _exerciseRepeatsVisibility = value;
                }
            }
        }
        public string WeightUnit
        {
            get => _weightUnit;
            set
            {
                _weightUnit = value;
                NotifyPropertyChanged();
            }
        }
        public bool IsFinished
        {
            get => _isFinished;
            set
            {
                _isFinished = value;
                NotifyPropertyChanged();
            }
        }

        public bool ShowExerciseSeparator
        {
            get => _showExerciseSeparator;
            set
            {
                _showExerciseSeparator = value;
                NotifyPropertyChanged();
            }
        }

        protected SeriesViewModel(Series series)
        {
            Series = series;
            // A null series leaves every value at its default, including a null WeightUnit until
            // an UpdateUnits message arrives, but the subscription below is still made.
            if (Series != null)
            {
                SetUnits();
                Id = Series.Id;
                IsFinished = Series.IsFinished;
                Repeat = Series.Repeat;
                // Invariant culture keeps a dot as the decimal separator, so 12.5 becomes "12.5"
                // whatever the device language.
                Weight = Series.Weight.ToString(NumberFormatInfo.InvariantInfo);
                Distance = Series.Distance;
                Time = Series.Time;
                // DatabaseId and Id both start as the series' Id.
                DatabaseId = Series.Id;
            }
            // Units are re-read whenever Settings sends UpdateUnits, with the update posted to the
            // main thread where bound properties change.
            MessagingCenter.Subscribe<Settings>(this, Constrant.UpdateUnits, (settings) => Device.BeginInvokeOnMainThread(() => {
                SetUnits();
            }));
        }

        public SeriesViewModel(Series series, ExerciseViewModel excerciseViewModel) : this(series)
        {
            if (Series != null && excerciseViewModel != null)
            {
                // Index is one past the exercise's current Count, so the series is numbered as if
                // appended at the end; with 2 series present it gets 3. Nothing here is set unless
                // both arguments are non-null.
                Index = excerciseViewModel.Count + 1;
                ExerciseWeightVisibility = excerciseViewModel.Exercise.HasWeight;
                ExerciseTimeVisibility = excerciseViewModel.Exercise.HasTime;
                ExerciseRepeatsVisibility = excerciseViewModel.Exercise.HasRepeats;
            }
        }

        public SeriesViewModel(Series series, int index, bool exerciseRepeatsVisibility, bool exerciseWeightVisibility, bool excerciseTimeVisibility) : this(series)
        {
            // Index is set even for a null series, but the visibility flags only for a non-null
            // one.
            Index = index;
            if (Series != null)
            {

                ExerciseWeightVisibility = exerciseWeightVisibility;
                ExerciseTimeVisibility = excerciseTimeVisibility;
                ExerciseRepeatsVisibility = exerciseRepeatsVisibility;
            }
        }

        private void SetUnits()
        {
            // UE selects kilograms; any other Units value selects pounds.
            WeightUnit = UserSettings.Units == Enums.Units.UE ? "kg" : "lb";
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Represents one exercise of a routine as an observable list of its series, with a display name, a
 * toggled background color and flags for which fields (weight, repeats, time) the exercise uses.
 * The constructor numbers the given series from 1. AddSeries and RemoveSeries then grow or shrink
 * the list at its end. They copy the last series' values into a new one and turn the separator on
 * for the series that stops being last and off for the one that becomes last.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Helpers;
using Elronix.ViewModels.Shared;

namespace Elronix.ViewModels.Rutines
{
    public class RutineExcerciseViewModel : ObservableCollection<SeriesViewModel>, INotifyPropertyChanged
    {
        string _backgroundColor;
        public Excercise Excercise { get; set; }
        public int Id { get; set; }
        public string ExcerciseName { get; set; }
        public string BackgroundColor
        {
            get => _backgroundColor;
            set
            {
                if (value != _backgroundColor)
                {
                    _backgroundColor = value;
                    NotifyPropertyChanged();
                }
            }
        }
        protected bool IsActive { get; set; }
        /// <summary>
        /// These flags stay false when no exercise is given, and they are passed to each series
        /// that AddSeries creates.
        /// </summary>
        bool ExerciseWeightVisibility { get; set; }
        bool ExerciseRepeatsVisibility { get; set; }
        bool ExerciseTimeVisibility { get; set; }

        public RutineExcerciseViewModel(ObservableCollection<SeriesViewModel> seriesList, Excercise excercise, int workoutExcerciseId = 0)
        {
            Excercise = excercise;
            if (excercise != null)
            {
                if (excercise.IsOwn)
                {
                    ExcerciseName = excercise.OwnName;
                }
                else
                {
                    ExcerciseName = excercise.Name.GetDescription();
                }
                ExerciseWeightVisibility = excercise.HasWeight;
                ExerciseRepeatsVisibility = excercise.HasRepeats;
                ExerciseTimeVisibility = excercise.HasTime;
            }
            Id = workoutExcerciseId;
            BackgroundColor = "#B49654";
            // Overwrites the Index of each passed series, so [s1, s2, s3] get 1, 2 and 3 in list
            // order.
            int index = 1;
            if (seriesList != null)
            {
                foreach (SeriesViewModel series in seriesList)
                {
                    series.Index = index;
                    Add(series);
                    index++;
                }
            }
        }

        /// <summary>
        /// Each call flips IsActive and picks the matching background color, so two calls return to
        /// the starting color.
        /// </summary>
        public void ActiveOrDeactiveExcercise()
        {
            IsActive = !IsActive;
            BackgroundColor = IsActive ? "#8E6918" : "#B49654";
        }

        internal void RemoveSeries()
        {
            int seriesCount = Count;
            if (seriesCount > 0)
            {
                RemoveAt(seriesCount - 1);
                if (Count >= 1)
                {
                    Items[Count - 1].ShowExerciseSeparator = false;
                }
            }
        }

        internal void AddSeries()
        {
            int seriesCount = Count;
            // At most 15 series; once 15 exist the call does nothing.
            if (seriesCount < 15)
            {
                uint repeat = 10;
                double? weight = 0;
                if (Count > 0)
                {
                    // A new series copies the repeats and converted weight of the last one, so
                    // after 3 series whose last has 8 repeats the new one has 8 repeats and index
                    // 4; an empty list starts at 10 repeats and weight 0.
                    repeat = Items[seriesCount - 1].Repeat;
                    weight = WeightValueToDoubleConverter.ConvertToDouble(Items[seriesCount - 1].Weight);
                    Items[seriesCount - 1].ShowExerciseSeparator = true;
                }
                Add(new SeriesViewModel(new Series(repeat, weight), seriesCount + 1, ExerciseRepeatsVisibility, ExerciseWeightVisibility, ExerciseTimeVisibility));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Represents one exercise inside a workout as a collection of its sets, each wrapped in a
 * SeriesViewModel numbered from 1 and shown by the exercise's weight, time and repeats flags. The
 * constructor copies name, notes and id from the Excercise and WorkoutExcercise, and subscribes to
 * language updates to rebuild the displayed name. Sets can be appended or the last one removed,
 * while SeriesCount and Repeats read the WorkoutExcercise.Series list rather than the wrapped
 * items.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Elronix.ViewModels.Shared
{
    public class ExerciseViewModel : ObservableCollection<SeriesViewModel>, INotifyPropertyChanged
    {
        private string _notes;
        private string _exerciseName;
        /// <summary>
        /// Taken once from the Excercise and handed to every SeriesViewModel, including ones added
        /// later; with a null Excercise all three stay false.
        /// </summary>
        private readonly bool _exerciseTimeVisibility;
        private readonly bool _exerciseWeightVisibility;
        private readonly bool _exerciseRepeatsVisibility;

        #region Public Properties
        protected WorkoutExcercise WorkoutExercise { get; set; }

        public int Id { get; set; }
        public Excercise Exercise { get; set; }
        /// <summary>
        /// Computed on each read from WorkoutExercise.Series and not from this collection, so
        /// AddSeries and RemoveSeries leave it unchanged and raise no notification for it.
        /// </summary>
        public int SeriesCount => WorkoutExercise.Series.Count;
        public string Repeats => GetRepeatsText(WorkoutExercise.Series);
        public string Notes
        {
            get => _notes;
            set => SetValue(ref _notes, value);
        }
        public string ExerciseName
        {
            get => _exerciseName;
            set => SetValue(ref _exerciseName, value);
        }
        public bool ShowHeader { get; set; }
        public bool NotesExist { get; set; }
        #endregion Public Properties

        #region Constructor
        public ExerciseViewModel(WorkoutExcercise workoutExercise, Excercise exercise, bool showHeader = false)
        {
            WorkoutExercise = workoutExercise;
            Exercise = exercise;

            var seriesNumber = 1;

            if (Exercise != null)
            {
                _exerciseWeightVisibility = Exercise.HasWeight;
                _exerciseTimeVisibility = Exercise.HasTime;
                _exerciseRepeatsVisibility = Exercise.HasRepeats;

                ExerciseName = Exercise.IsOwn ? Exercise.OwnName : Exercise.Name.GetDescription();
            }

            ShowHeader = showHeader;

            if (WorkoutExercise != null)
            {
                // NotesExist is set only here and does not follow later changes to Notes.
                NotesExist = !string.IsNullOrEmpty(WorkoutExercise.Notes);
                Notes = WorkoutExercise.Notes;


                Id = WorkoutExercise.Id;

                foreach (var series in WorkoutExercise.Series)
                {
                    Add(new SeriesViewModel(series, seriesNumber, _exerciseRepeatsVisibility, _exerciseWeightVisibility, _exerciseTimeVisibility));

                    seriesNumber++;
                }
            }

            // Non-own names come from the enum description, so a language change rebuilds them;
            // own names stay the same.
            MessagingCenter.Subscribe<UpdateLanguageMessage>(this, Constrant.UpdateExerciseLanguage, settings =>
            {
                if (Exercise != null)
                {
                    ExerciseName = Exercise.IsOwn ? Exercise.OwnName : Exercise.Name.GetDescription();
                }
            });
        }
        #endregion Constructor

        #region Public Methods
        public void AddSeries()
        {
            // Sets are numbered from 1, as the loaded sets are.
            int seriesIndex = this.Count + 1;
            Add(new SeriesViewModel(new Series(), seriesIndex, _exerciseRepeatsVisibility, _exerciseWeightVisibility, _exerciseTimeVisibility));
        }

        /// <summary>
        /// Removes the highest-numbered set; on an empty collection it does nothing.
        /// </summary>
        internal void RemoveSeries()
        {
            int seriesIndex = this.Count;
            if (seriesIndex > 0)
            {
                this.RemoveAt(seriesIndex - 1);
            }
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Joins each set's Repeat with a comma and a space, e.g. repeats 10, 8 and 6 give "10, 8,
        /// 6".
        /// </summary>
        private static string GetRepeatsText(List<Series> seriesList)
        {
            var repeatValue = string.Empty;

            for (var i = 0; i < seriesList.Count; i++)
            {
                if (i > 0)
                {
                    repeatValue += ", ";
                }
                repeatValue += seriesList[i].Repeat.ToString();
            }
            return repeatValue;
        }
        #endregion Private Methods

        #region Property Setters
        /// <summary>
        /// Raises PropertyChanged only when the value changes, judged by the type's default
        /// equality.
        /// </summary>
        protected void SetValue<T>(ref T privateField,
                               T value,
                               [CallerMemberName] string propertyName = "")
        {
            if (!EqualityComparer<T>.Default.Equals(privateField, value))
            {
                privateField = value;
                NotifyPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Because INotifyPropertyChanged is listed again on this class, interface subscribers get
        /// this event, which carries the Notes and ExerciseName changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion Property Setters
    }
}

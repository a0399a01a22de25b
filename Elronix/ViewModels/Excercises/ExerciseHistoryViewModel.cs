/*
 * Builds the history screen for one exercise. Each past workout entry that has series becomes a
 * group of per-series rows, dated by the end of its workout, and only the five most recent groups
 * are kept. Each entry is looked up in the database to find its workout, and the group stays empty
 * when that workout is missing or unfinished. The exercise's flags decide which of repeats, load
 * and time each row fills in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Resources;
using Enums = Elronix.Enums;

namespace Elronix.ViewModels.Excercises
{
    public class ExerciseHistoryViewModel
    {
        public string Name { get; set; }
        public string Icon { get; set; }

        public bool  ShowNoExcerciseHistoryText { get; set; }

        public bool  ShowExerciseHistoryList { get; set; }

        public ObservableCollection<SingleExcercisesHistory> ExcercisesList { get; set; } = new ObservableCollection<SingleExcercisesHistory>();

        public ExerciseHistoryViewModel(List<WorkoutExcercise> exercises, Excercise exerciseDetails)
        {
            // If either argument is null, nothing is set and both visibility flags stay false.
            if (exercises != null && exerciseDetails != null)
            {
                Name = exerciseDetails.IsOwn
                    ? exerciseDetails.OwnName
                    : exerciseDetails.Name.GetDescription();
                Icon = exerciseDetails.Icon;

                ExcercisesList = GetExerciseslist(exercises, exerciseDetails);

                if (ExcercisesList.Count == 0)
                {
                    ShowNoExcerciseHistoryText = true;
                }
                else
                {
                    ShowExerciseHistoryList = true;
                }
            }
        }

        private static ObservableCollection<SingleExcercisesHistory> GetExerciseslist(
            List<WorkoutExcercise> exercises, Excercise exerciseDetails)
        {
            var exercisesList = new List<SingleExcercisesHistory>();

            for (var i = 0; i < exercises.Count; i++)
            {
                // Entries without series are skipped before any database lookup is made.
                if (exercises[i].Series.Count > 0)
                {
                    var exerciseSingleHistory = new SingleExcercisesHistory(exercises[i], exerciseDetails);
                    // Entries whose workout is missing or unfinished are left empty, and are
                    // skipped.
                    if (exerciseSingleHistory.Count > 0)
                    {
                        exercisesList.Add(exerciseSingleHistory);
                    }
                }
            }

            // Sorted newest first by workout end time, then cut to at most five groups.
            var collectedExercises = new ObservableCollection<SingleExcercisesHistory>(
                exercisesList.OrderByDescending(e => e.DateTime).Take(5));

            return collectedExercises;
        }
    }

    public class SingleExcercisesHistory : ObservableCollection<SingleSeriesHistory>
    {
        public string Date { get; set; }

        public DateTime DateTime { get; set; }

        public SingleExcercisesHistory(WorkoutExcercise excercise, Excercise excerciseDetails)
        {
            // An entry with WorkoutId zero, or whose workout cannot be found, leaves the group
            // empty with no Date set. The caller then drops it because its count is zero.
            if (excercise is null || excercise.WorkoutId == 0)
            {
                return;
            }

            var workout = DatabaseManagerSingleton.Instance
                .GetSingleWorkout(excercise.WorkoutId);
            if (workout is null || !workout.IsFinished)
            {
                return;
            }

            // Date shows the end day in dd.MM.yyyy form followed by the weekday name in the
            // current culture. DateTime keeps the raw end time so the caller can sort on it.
            Date = workout.EndDate.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture)
                   + " - " +
                   CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(workout.EndDate.DayOfWeek);
            DateTime = workout.EndDate;

            for (var i = 0; i < excercise.Series.Count; i++)
            {
                // The position in the series list is passed so each row can be numbered from one.
                Add(new SingleSeriesHistory(excercise.Series[i], excerciseDetails, i));
            }
        }
    }

    public class SingleSeriesHistory
    {
        public string SeriesNumber { get; set; }

        public string Repeats { get; set; }

        public uint RepeatsValue { get; set; }

        public string Load { get; set; }

        public double LoadValue { get; set; }

        public string Time { get; set; }

        public int TimeValue { get; set; }

        public bool HasWeight { get; set; }

        public bool HasReps { get; set; }

        public SingleSeriesHistory(Series series, Excercise excerciseDetails, int index)
        {
            if (series is null || excerciseDetails is null)
            {
                return;
            }

            // Index zero gives the text "1 " followed by the localized series label.
            SeriesNumber = $"{index + 1} {AppResources.SingleSeries}";

            if (excerciseDetails.HasRepeats)
            {
                Repeats = " " + series.Repeat.ToString(CultureInfo.CurrentCulture);
                RepeatsValue = series.Repeat;
                HasReps = true;
            }

            if (excerciseDetails.HasWeight)
            {
                // The unit label follows the user's setting, lb for USA units and kg otherwise.
                // The stored weight number is shown as it is, without conversion.
                var unit = UserSettings.Units == Enums.Units.USA ? "lb" : "kg";
                Load = $" {series.Weight} {unit}";
                LoadValue = series.Weight;
                HasWeight = true;
            }

            // Time fills only its text and value. Unlike repeats and weight, it sets no flag.
            if (excerciseDetails.HasTime)
            {
                Time = " " + series.Time.ToString(CultureInfo.CurrentCulture);
                TimeValue = series.Time;
            }
        }
    }
}

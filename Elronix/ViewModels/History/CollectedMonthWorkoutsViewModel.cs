/*
 * Summarizes one month of finished workouts for the history list. It adds each workout's stored
 * statistics into totals for time, weight, reps, exercises and sets, then formats the summed time
 * as hours, minutes and seconds. Only WeightUnit and IsExpanded raise change notifications, so
 * they are the only values a bound view sees change after construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Elronix.Data;
using Elronix.Domain;

namespace Elronix.ViewModels.History
{
	public class CollectedMonthWorkoutsViewModel : INotifyPropertyChanged
	{
		private string _weightUnit;
		private bool _isExpanded;

		public string WeightUnit
		{
			get => _weightUnit;
			set
			{
				_weightUnit = value;
				NotifyPropertyChanged();
			}
		}

		public bool IsExpanded
		{
			get => _isExpanded;
			set
			{
				_isExpanded = value;
				NotifyPropertyChanged();
			}
		}

		public int WorkoutsCount { get; set; }

		public int ExcerciseCount { get; private set; }

		public int SetsCount { get; private set; }

		public int RepsCount { get; private set; }

		public double WeightLiftedAmount { get; private set; }

		public string Duration { get; set; }

		public string MonthAndYear { get; set; }

		public string TimeIcon { get; set; } = IconFont.Time;

		public string ExerciseIcon { get; set; } = IconFont.Dumbbell;

		public string WeightKilogramIcon { get; set; } = IconFont.WeightKilogram;

		public List<WorkoutBasicDataViewModel> Workouts { get; set; } = new List<WorkoutBasicDataViewModel>();

		public CollectedMonthWorkoutsViewModel(List<WorkoutBasicDataViewModel> workouts, bool isExpanded)
		{
			if (workouts is null)
			{
				return;
			}

			WeightUnit = UserSettings.Units == Enums.Units.USA ? "lb" : "kg";
			WorkoutsCount = workouts.Count;
			// The heading is built from the first workout's start date as the full month name and
			// year, upper-cased in the current culture. The history screen passes workouts from a
			// single month.
			MonthAndYear = workouts
				.First()
				.StartDate
				.ToString("MMMM yyyy", CultureInfo.CurrentCulture)
				.ToUpper(CultureInfo.CurrentCulture);

			long ticks = 0;
			foreach (var workout in workouts)
			{
				// A workout with no stored statistics still counts in WorkoutsCount and is still
				// listed, but adds nothing to the totals.
				var workoutStatistics = DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(workout.Id);
				if (workoutStatistics != null)
				{
					ticks += workoutStatistics.TimeSpanTicks;
					WeightLiftedAmount += workoutStatistics.WeightedLoadTotal;
					RepsCount += workoutStatistics.RepsAmount;
					ExcerciseCount += workoutStatistics.ExcercisesAmount;
					SetsCount += workoutStatistics.SeriesAmount;
				}

				// Each workout's Time text is set here before it is added to this month's own
				// Workouts list.
				workout.Time = workout.StartDate.ToString(CultureInfo.CurrentCulture);
				Workouts.Add(workout);
			}

			// Whole days count as hours: 26 hours of summed ticks shows as "26:00:00".
			var durationTimeSpan = new TimeSpan(ticks);

			// For example, 3,725 seconds of ticks gives TotalHours 1.03, which is cut to 1, so the
			// text is "01:02:05".
			Duration = ((int)durationTimeSpan.TotalHours).ToString(CultureInfo.CurrentCulture).PadLeft(2, '0') + ":"
					  + durationTimeSpan.Minutes.ToString(CultureInfo.CurrentCulture).PadLeft(2, '0') + ":"
					  + durationTimeSpan.Seconds.ToString(CultureInfo.CurrentCulture).PadLeft(2, '0');

			IsExpanded = isExpanded;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}

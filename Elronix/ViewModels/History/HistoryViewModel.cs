/*
 * Drives the workout history screen. It loads all finished workouts from the database, groups them
 * by the month of their start date and wraps each group in a month summary, with only the first
 * group expanded. The list is rebuilt from scratch on first load, by the refresh and initialize
 * commands, and whenever a refresh-history message arrives. A menu opens the statistics or
 * add-workout pages, and tapping a workout opens its details.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Helpers;
using Elronix.Pages.Workout;
using Elronix.Pages.History;
using Elronix.Pages.Statistics;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using XF.Material.Forms.Models;
using Application = Xamarin.Forms.Application;

namespace Elronix.ViewModels.History
{
	public class HistoryViewModel : BaseViewModel
	{
		private bool _showNoWorkoutText;
		private bool _isRefreshing;
		private bool _isRunning;

		public ICommand ShowWorkoutDetail { get; private set; }
		public ICommand InitializeListCommand { get; set; }
		public ICommand RefreshListViewCommand { get; set; }
		public ICommand HistoryActionsCommand { get; private set; }

		public bool ShowNoWorkoutText
		{
			get => _showNoWorkoutText;
			set => SetValue(ref _showNoWorkoutText, value);
		}

		public bool IsRefreshing
		{
			get => _isRefreshing;
			set => SetValue(ref _isRefreshing, value);
		}

		public bool IsRunning
		{
			get => _isRunning;
			set => SetValue(ref _isRunning, value);
		}

		public System.Collections.Generic.List<MaterialMenuItem> HistoryActions => new System.Collections.Generic.List<MaterialMenuItem>()
		{
			new MaterialMenuItem {Text = Resources.AppResources.WorkoutStatistic},
			new MaterialMenuItem {Text = Resources.AppResources.AddWorkout},
		};

		public ObservableCollection<CollectedMonthWorkoutsViewModel> CollectedMonthWorkouts { get; set; } = new ObservableCollection<CollectedMonthWorkoutsViewModel>();

		public HistoryViewModel(INavigation navigation) : base(navigation)
		{
			HistoryActionsCommand = new Command<MaterialMenuResult>(async (MaterialMenuResult result) =>
			{
				await ManageActions(result).ConfigureAwait(false);
			});

			ShowWorkoutDetail = new Command<WorkoutBasicDataViewModel>(async (WorkoutBasicDataViewModel workoutBasicData) =>
			{
				await ShowWorkoutDetails(workoutBasicData).ConfigureAwait(false);
			});

			RefreshListViewCommand = new Command(() =>
			{
				RefreshData();
			});

			InitializeListCommand = new Command(() =>
			{
				InitializeWorkouts();
			});

			InitializeWorkouts();
			// The rebuild runs on the main thread because it changes a collection bound to the
			// view.
			MessagingCenter.Subscribe<Application>(this, Constrant.RefreshHistoryPage, (application) =>
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					RefreshData();
				});
			});
		}

		private async System.Threading.Tasks.Task ManageActions(MaterialMenuResult result)
		{
			// IsRunning stays true while the push is awaited. Index 0 opens statistics and index 1
			// opens the add-workout page; any other index only toggles the flag.
			IsRunning = true;
			if (result.Index == 0)
			{
				await Navigation.PushModalAsync(new OverallStatisticsPage()).ConfigureAwait(false);
				AnatylicsHelper.TrackEventWithoutParams("open_workouts_stats");
			}
			else if (result.Index == 1)
			{
				await Navigation.PushModalAsync(new AddCompletedWorkoutPage()).ConfigureAwait(false);
			}
			IsRunning = false;
		}

		private void RefreshData()
		{
			// The rebuild runs synchronously, so IsRefreshing is true only while it runs.
			IsRefreshing = true;
			InitializeWorkouts();
			IsRefreshing = false;
		}

		private void InitializeWorkouts()
		{
			CollectedMonthWorkouts.Clear();
			var workout = new System.Collections.Generic.List<WorkoutBasicDataViewModel>();
			// Groups come out in the order their first workout appears in the end-date-descending
			// sequence, so the newest month comes first. The key is the zero-padded month number
			// followed by the year, so month 3 gives "03" before the year digits.
			var collectedWorkouts = DatabaseManagerSingleton.Instance.GetAll<Domain.Workout>(w => w.IsFinished)
				.OrderByDescending(w => w.EndDate)
				.GroupBy(w => $"{w.StartDate.Month.ToString(System.Globalization.CultureInfo.InvariantCulture).PadLeft(2, '0')}{w.StartDate.Year}");

			var isFirst = 0;
			foreach (var collectedWorkout in collectedWorkouts)
			{
				// One list is reused for every group. This works because the month view model
				// copies each item into its own Workouts list in its constructor.
				workout.Clear();
				foreach (var singleWorkout in collectedWorkout)
				{
					workout.Add(MapWorkoutToBasicWorkout(singleWorkout));
				}

				// Only the first group, the newest month, starts expanded.
				var isExpanded = isFirst == 0;
				CollectedMonthWorkouts.Add(new CollectedMonthWorkoutsViewModel(workout, isExpanded));
				isFirst++;
			}

			ShowNoWorkoutText = CollectedMonthWorkouts.Count <= 0;
		}

		private static WorkoutBasicDataViewModel MapWorkoutToBasicWorkout(Domain.Workout workout) => new WorkoutBasicDataViewModel
		{
			Id = workout.Id,
			Title = workout.Title?.ToUpper(System.Globalization.CultureInfo.InvariantCulture),
			StartDate = workout.StartDate,
			EndDate = workout.EndDate,
			Duration = WorkoutDurationHelper.GetWorkoutDuration(workout).ToString().Substring(0, 8),
		};

		private async System.Threading.Tasks.Task ShowWorkoutDetails(WorkoutBasicDataViewModel workoutBasicData)
		{
			if (workoutBasicData != null)
			{
				var workout = DatabaseManagerSingleton.Instance.Get<Domain.Workout>(workoutBasicData.Id);
				if (workout != null)
				{
					// Exercises with no series are removed from the loaded object, so the details
					// page shows only those with recorded sets. Nothing is written back to the
					// database here.
					workout.Excercises.RemoveAll(e => e.Series.Count == 0);
					await Navigation.PushModalAsync(new WorkoutDetailsPage(workout, Resources.AppResources.TitleHistory, false)).ConfigureAwait(false);
					Analytics.TrackEvent("Watched workout details");
				}
			}
		}
	}
}

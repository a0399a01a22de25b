/*
 * Records a workout that is already finished after the fact. The user picks exercises through a
 * modal chooser page, adds or removes series on the selected exercise, sets the day, start and end
 * times, then saves. New exercises reach the list only through the MessagingCenter subscription
 * set up in the constructor, which wraps each exercise, selects it and gives it a first series.
 * Saving stores a finished Domain.Workout and its statistics, tells the history page to refresh,
 * and closes the modal. Non-premium users see an interstitial ad on close, which is loaded up
 * front.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Helpers;
using Elronix.Pages.Workout;
using Elronix.Resources;
using Elronix.Services;
using Elronix.ViewModels.Premium;
using Elronix.ViewModels.Rutines;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;
using XF.Material.Forms.Models;

namespace Elronix.ViewModels.History
{
	public class AddCompletedWorkoutViewModel : BaseViewModel
	{
		private string _title;
		private string _notes;
		private TimeSpan _startTime;
		private TimeSpan _endTime;
		private DateTime _day;
		private bool _showSeriesButtons;

		private Domain.Workout _workout;

		public ObservableCollection<RutineExcerciseViewModel> Exercises { get; private set; }
		/// <summary>
		/// TakeActionAsync treats menu index 0 as removal, so this entry must stay first.
		/// </summary>
		public List<string> ExerciseActions { get; } = new List<string>() { AppResources.RemoveExcercise };

		public string Title
		{
			get => _title;
			set => SetValue(ref _title, value);
		}

		public string Notes
		{
			get => _notes;
			set => SetValue(ref _notes, value);
		}

		public TimeSpan StartTime
		{
			get => _startTime;
			set => SetValue(ref _startTime, value);
		}

		public TimeSpan EndTime
		{
			get => _endTime;
			set => SetValue(ref _endTime, value);
		}

		public DateTime Day
		{
			get => _day;
			set => SetValue(ref _day, value);
		}

		public bool ShowSeriesButtons
		{
			get => _showSeriesButtons;
			set => SetValue(ref _showSeriesButtons, value);
		}

		public ICommand CloseModalCommand { get; set; }
		public ICommand SaveWorkoutCommand { get; private set; }
		public ICommand AddSeriesCommand { get; set; }
		public ICommand RemoveSeriesCommand { get; set; }
		public ICommand AddExerciseCommand { get; set; }
		public ICommand SelectExerciseCommand { get; set; }
		public ICommand ManageActionCommand { get; set; }

		/// <summary>
		/// This is the single exercise that AddSeries and RemoveSeries act on, and SelectExercise
		/// is the only thing that changes it.
		/// </summary>
		protected RutineExcerciseViewModel SelectedExercise { get; set; }

		public AddCompletedWorkoutViewModel(INavigation navigation)
			: base(navigation)
		{
			CloseModalCommand = new Command(async () => await CloseModalWithoutSaving().ConfigureAwait(false));
			SaveWorkoutCommand = new Command(async (vm) => await SaveWorkout().ConfigureAwait(false));
			AddSeriesCommand = new Command(AddSeries);
			RemoveSeriesCommand = new Command(RemoveSeries);
			AddExerciseCommand = new Command(async () => await AddExercise().ConfigureAwait(false));
			SelectExerciseCommand = new Command<RutineExcerciseViewModel>(SelectExercise);
			ManageActionCommand = new Command<MaterialMenuResult>(async (MaterialMenuResult result) => await TakeActionAsync(result).ConfigureAwait(false));
			Exercises = new ObservableCollection<RutineExcerciseViewModel>();
			Day = DateTime.Now;
			// EndTime defaults to the current hour and minute with seconds dropped (18:42:31 gives
			// 18:42:00), while StartTime stays at zero until the user sets it.
			EndTime = new TimeSpan(0, Day.Hour, Day.Minute, 0);
			// The ad is loaded now so that CloseModal has one ready to show.
			DependencyService.Get<IInterstitalAdsService>().Load(AdmobConstants.AddWorkoutFromHistory);
			InitializeMessagingCenter();
		}

		private async Task TakeActionAsync(MaterialMenuResult result)
		{
			// Parameter carries the exercise the menu was opened for. A null parameter or any
			// other index does nothing.
			if (result.Index == 0 && result.Parameter != null)
			{
				await DeleteExercise(result.Parameter as RutineExcerciseViewModel).ConfigureAwait(false);
			}
		}

		private async Task DeleteExercise(RutineExcerciseViewModel exercise)
		{
			if (exercise != null)
			{
				var isDeleteConfirmed = await Application.Current.MainPage
					.DisplayAlert(AppResources.CommunicationDeleteTitle, AppResources.CommunicationDeleteExcerciseQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo)
					.ConfigureAwait(false);

				if (isDeleteConfirmed)
				{
					if (Exercises.Contains(exercise))
					{
						Exercises.Remove(exercise);

						// This mirrors the subscription, which shows the series buttons when the
						// first exercise is added.
						if (Exercises.Count == 0)
						{
							ShowSeriesButtons = false;
						}
					}
				}
			}
		}

		private async Task AddExercise()
		{
			// Nothing is added here. The list grows only when the AddExerciseToRoutine message
			// reaches InitializeMessagingCenter.
			await Navigation.PushModalAsync(new ChooseExcerciseTypePage(ApplicationCache.Exercises, Enums.Action.Routine)).ConfigureAwait(false);
		}

		private void AddSeries()
		{
			if (SelectedExercise != null)
			{
				SelectedExercise.AddSeries();
				// The message carries the exercise so that the view can scroll that list to its
				// new series.
				MessagingCenter.Send(new ScroolExerciseToBottom(SelectedExercise), Constrant.ScroolListViewToBottom);
			}
		}

		private void SelectExercise(RutineExcerciseViewModel exercise)
		{
			// The previous exercise is toggled off before the new one is toggled on, so only one
			// appears active. Selecting the same exercise again toggles it twice and leaves it
			// unchanged.
			SelectedExercise?.ActiveOrDeactiveExcercise();
			SelectedExercise = exercise;
			SelectedExercise.ActiveOrDeactiveExcercise();
		}

		private void RemoveSeries()
		{
			SelectedExercise?.RemoveSeries();
		}

		private async Task SaveWorkout()
		{
			if (Exercises.Count == 0)
			{
				await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationAttention, AppResources.CommunicationNoExcercisesAdded, AppResources.Ok).ConfigureAwait(false);
				return;
			}

			var confirmation = await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationAttention, AppResources.SaveWorkout + "?", AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false);

			if (confirmation)
			{
				// If no title is entered, the workout is named with the localized word for Workout
				// plus the day in dd.MM.yy form.
				var title = !string.IsNullOrEmpty(Title) ? Title : AppResources.Workout + " - " + Day.Date.ToString("dd.MM.yy", CultureInfo.CurrentCulture);
				_workout = new Domain.Workout(title);
				_workout.IsFinished = true;
				_workout.Notes = Notes;

				// The end is clamped so it is never before the start. A 20:00 start with a 19:30
				// end saves as a zero-length workout at 20:00.
				if (EndTime < StartTime)
				{
					EndTime = StartTime;
				}

				// Both times are combined with the calendar date of Day, so a workout cannot span
				// midnight.
				_workout.EndDate = new DateTime(Day.Year, Day.Month, Day.Day, EndTime.Hours, EndTime.Minutes, EndTime.Seconds, 0);
				_workout.StartDate = new DateTime(Day.Year, Day.Month, Day.Day, StartTime.Hours, StartTime.Minutes, StartTime.Seconds, 0);
				_workout.Excercises = PrepareExercises();
				DatabaseManagerSingleton.Instance.Add(_workout);
				// Statistics are built from the saved workout together with the live exercise view
				// models, then stored as a separate record.
				var result = WorkoutStatisticHelper.CreateWorkoutStatictics(_workout, Exercises);
				DatabaseManagerSingleton.Instance.Add(result);
				MessagingCenter.Send(Application.Current, Constrant.RefreshHistoryPage);
				UserSettings.FinishedWorkoutCounter++;
				AnatylicsHelper.TrainingFromHistory(Exercises.Count);
				await CloseModal().ConfigureAwait(false);
			}
		}

		private List<WorkoutExcercise> PrepareExercises()
		{
			var result = new List<WorkoutExcercise>();
			// Order counts only the exercises that are kept. Exercises with 3, 0 and 2 series are
			// saved with orders 0 and 1, with no gap.
			int order = 0;

			foreach (var item in Exercises)
			{
				var excercise = new WorkoutExcercise(item.Excercise.Id)
				{
					Series = InitializeSeries(item),
					Order = order
				};

				if (item.Count > 0)
				{
					result.Add(excercise);
					order++;
				}
			}

			return result;
		}

		private static List<Series> InitializeSeries(RutineExcerciseViewModel exercise)
		{
			var result = new List<Series>();

			foreach (var seriesToFill in exercise)
			{
				// The weight is converted from its displayed form to a double. Convert.ToUInt16
				// throws if Index is negative or above 65535.
				var weightConverted = WeightValueToDoubleConverter.ConvertToDouble(seriesToFill.Weight);

				var series = new Series(seriesToFill.Repeat, weightConverted, seriesToFill.Time, seriesToFill.Distance)
				{
					Number = Convert.ToUInt16(seriesToFill.Index),
					IsFinished = true
				};

				result.Add(series);
			}

			return result;
		}

		private async Task CloseModalWithoutSaving()
		{
			var answer = await Application.Current.MainPage.DisplayAlert(AppResources.Finish, AppResources.CommunicationLeaveExerciseReorderingQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false);

			// The modal stack check keeps a confirmed close from popping when no modal is open.
			if (answer && Navigation.ModalStack.Count > 0)
			{
				await CloseModal().ConfigureAwait(false);
			}
		}

		private async Task CloseModal()
		{
			if (!UserSettings.IsPremium)
			{
				// The ad is shown on the main thread before the pop, and only for non-premium
				// users.
				Device.BeginInvokeOnMainThread(() => { DependencyService.Get<IInterstitalAdsService>().Show(); });
			}

			if (Navigation.ModalStack.Count > 0)
			{
				await Navigation.PopModalAsync().ConfigureAwait(false);
			}
		}

		private void InitializeMessagingCenter()
		{
			MessagingCenter.Subscribe<Excercise>(this, Constrant.AddExerciseToRoutine, (exercise) =>
			{
				// The exercise starts with an empty series collection, and the AddSeries call
				// below adds its first series.
				var routineExerciseVm = new RutineExcerciseViewModel(new ObservableCollection<SeriesViewModel>(), exercise);

				// Only the Add call is sent to the main thread. Selection and the first series run
				// right away on the sender's thread, so they can happen before the item appears in
				// the list.
				Device.BeginInvokeOnMainThread(() =>
				{
					Exercises.Add(routineExerciseVm);
				});

				SelectExercise(routineExerciseVm);
				AddSeries();

				if (ShowSeriesButtons == false)
				{
					ShowSeriesButtons = true;
				}
			});
		}
	}
}

/*
 * Drives the workout home screen. It shows the most recent finished workout from the database, or
 * a no-workout text when there is none, and a progress summary of one stored unfinished workout.
 * The constructor loads both states first. It then subscribes to MessagingCenter messages that
 * reload or replace them, and to one that starts a new training from a history workout. Handlers
 * make their UI changes through Device.BeginInvokeOnMainThread. The commands push training,
 * details or start pages onto the INavigation passed to the base class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.Pages.Workout;
using Elronix.Resources;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;


namespace Elronix.ViewModels.Workout
{
    public class MainWorkoutViewModel : BaseViewModel
    {
        private WorkoutViewModel _lastWorkout;
        private bool _showPreviousTrainingContainer;
        private bool _showNoWorkoutText;
        private bool _showUnfinishedWorkout;
        /// <summary>
        /// Domain object behind LastWorkout, kept so ShowPreviousWorkout can open its details. It
        /// is set by LoadLastWorkout and by the RefreshLastWorkout message.
        /// </summary>
        private Domain.Workout DomainWorkout { get; set; }

        public WorkoutViewModel LastWorkout
        {
            get => _lastWorkout;
            set => SetValue(ref _lastWorkout, value);
        }

        /// <summary>
        /// Holds the unfinished workout found by GetUnfinishedWorkouts. ContinueUnfinishedWorkout
        /// opens a training page for it.
        /// </summary>
        public Domain.Workout UnfinishedWorkout { get; set; }
		public ICommand ShowPreviousWorkoutCommand { get; private set; }
        public ICommand StartWorkoutCommand { get; private set; }
        public ICommand ContinueUnfinishedWorkoutCommand { get; private set; }

        public bool ShowPreviousTrainingContainer
        {
            get => _showPreviousTrainingContainer;
            set => SetValue(ref _showPreviousTrainingContainer, value);
        }

        public bool ShowNoWorkoutText
        {
            get => _showNoWorkoutText;
            set => SetValue(ref _showNoWorkoutText, value);
        }

        public bool ShowUnfinishedWorkout
        {
            get => _showUnfinishedWorkout;
            set => SetValue(ref _showUnfinishedWorkout, value);
        }

        /// <summary>
        /// These auto-properties raise no change notification themselves, so GetUnfinishedWorkouts
        /// calls NotifyPropertyChanged for them after assigning.
        /// </summary>
        public string UnfinishedWorkoutExcercises { get; set; }
        public string UnfinishedWorkoutSeries { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
		public MainWorkoutViewModel(INavigation navigation) : base(navigation)
		{
			// Each command wraps an async method in an async lambda and ignores the command
			// parameter.
			ShowPreviousWorkoutCommand = new Command(async vm => await ShowPreviousWorkout().ConfigureAwait(false));
			StartWorkoutCommand = new Command(async vm => await StartNewTraining().ConfigureAwait(false));
            ContinueUnfinishedWorkoutCommand = new Command(async vm => await ContinueUnfinishedWorkout().ConfigureAwait(false));

            LoadLastWorkout();
            // A workout stored, edited or deleted from History may change the last one.
            MessagingCenter.Subscribe<Application>(this, Constrant.RefreshHistoryPage, application => Device.BeginInvokeOnMainThread(LoadLastWorkout));

            GetUnfinishedWorkouts();

            // Replaces the shown last workout with the workout sent in the message, without
            // reading the database. Exercises without series are dropped the same way
            // LoadLastWorkout drops them.
            MessagingCenter.Subscribe<Domain.Workout>(this, Constrant.RefreshLastWorkout, workout =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    DomainWorkout = workout;
                    DomainWorkout.Excercises.RemoveAll(e => e.Series.Count == 0);

                    LastWorkout = new WorkoutViewModel(DomainWorkout);
                    ShowPreviousTrainingContainer = true;
                    ShowNoWorkoutText = false;
                });
            }, default);

            MessagingCenter.Subscribe<Domain.Workout>(this, Constrant.StartWorkoutFromHistory, workout =>
            {
                // Turns the history workout into a new one. Ids on the workout, its exercises and
                // its series are reset to 0, every series becomes unfinished, and the start time
                // is set to now. The received object itself is changed. A title containing exactly
                // two '.' characters is cleared; any other title is kept.
                workout.Id = 0;
                workout.StartDate = DateTime.Now;
                workout.Title = workout.Title.Count(c => c == '.') == 2 ? string.Empty : workout.Title;

                workout.Excercises.ForEach(e => { e.Id = 0; });
                workout.Excercises.ForEach(e =>
                {
                    e.Series.ForEach(s =>
                    {
                        CleanSeries(s);
                    });
                });

                var routine = new WorkoutViewModel(workout);

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PushAsync(new TrainingPage(routine)).ConfigureAwait(true);
                });
            }, default);

            // Recomputes the unfinished-workout summary when this message arrives.
            MessagingCenter.Subscribe<Application>(this, Constrant.RefreshUnifinishedWorkout, app =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    GetUnfinishedWorkouts();
                });
            }, default);
        }

        /// <summary>
        /// Resets a copied series so it starts unfinished and with Id 0.
        /// </summary>
        private static void CleanSeries(Series s)
        {
            s.IsFinished = false;
            s.Id = 0;
        }

        private async Task ContinueUnfinishedWorkout()
        {
            var routine = new WorkoutViewModel(UnfinishedWorkout);
            await Navigation.PushAsync(new TrainingPage(routine)).ConfigureAwait(false);
        }

        private async Task ShowPreviousWorkout()
		{
            // The details page receives the domain object with its Id taken from
            // LastWorkout.WorkoutId.
            DomainWorkout.Id = LastWorkout.WorkoutId;
            await Navigation.PushModalAsync(new WorkoutDetailsPage(DomainWorkout, AppResources.TitleWorkout, false)).ConfigureAwait(false);
		}

		private async Task StartNewTraining()
		{
            await Navigation.PushAsync(new StartWorkoutPage()).ConfigureAwait(false);
		}

        private void LoadLastWorkout()
        {
            // Takes the finished workout with the latest StartDate by sorting in ascending order
            // and picking the last element.
            var getLastWorkout = DatabaseManagerSingleton.Instance
                .GetAll<Domain.Workout>(w => w.IsFinished)
                .OrderBy(w => w.StartDate)
                .LastOrDefault();

            if (getLastWorkout != null)
            {
                DomainWorkout = getLastWorkout;
                // Exercises with no series are removed before wrapping, so they are not shown.
                DomainWorkout.Excercises.RemoveAll(e => e.Series.Count == 0);

                LastWorkout = new WorkoutViewModel(DomainWorkout);
                ShowPreviousTrainingContainer = true;
                ShowNoWorkoutText = false;
            }
            else
            {
                // With no finished workout, the container is hidden and the no-workout text is
                // shown. The two flags are always set to opposite values.
                ShowPreviousTrainingContainer = false;
                ShowNoWorkoutText = true;
            }
        }

        private void GetUnfinishedWorkouts()
        {
            // No ordering is applied here, so the workout taken is simply the last one in the
            // order GetAll returns.
            var unfinishedWorkout = DatabaseManagerSingleton.Instance
                .GetAll<Domain.Workout>(w => !w.IsFinished)
                .LastOrDefault();

            if (unfinishedWorkout != null)
            {
                var series = new List<Series>();
                var finishedExcercises = 0;

                UnfinishedWorkout = unfinishedWorkout;
                // Collects every series and counts the exercises that have no unfinished series.
                // An exercise with zero series also counts as finished.
                UnfinishedWorkout.Excercises.ForEach(e =>
                {
                    series.AddRange(e.Series);
                    if (e.Series.FirstOrDefault(s => !s.IsFinished) is null)
                    {
                        finishedExcercises++;
                    }
                });

                // Example: exercises with 3 series (2 finished) and 2 series (both finished) give
                // Series 4/5 and exercises 1/2.
                UnfinishedWorkoutSeries = $"{AppResources.Series}: {series.Count(s => s.IsFinished)}/{series.Count}";
                UnfinishedWorkoutExcercises = $"{AppResources.ExcercisesAmount.ToLower(CultureInfo.CurrentCulture)}: {finishedExcercises}/{UnfinishedWorkout.Excercises.Count}";
                NotifyPropertyChanged(nameof(UnfinishedWorkoutSeries));
                NotifyPropertyChanged(nameof(UnfinishedWorkoutExcercises));
                ShowUnfinishedWorkout = true;
            }
            else
            {
                ShowUnfinishedWorkout = false;
            }
        }
    }
}

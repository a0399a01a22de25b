/*
 * Runs a workout session while it is in progress. The exercises being trained are held as an
 * observable collection of exercise view models, each a collection of series view models, and are
 * written into one domain workout through the database singleton. The constructor reuses a stored
 * workout or stores a new one, then builds the commands and the message-center subscriptions.
 * Those subscriptions add or replace the active exercise, seed its series and queue a save of the
 * unfinished workout. Finishing rebuilds the stored exercise list from finished series only,
 * stores records and statistics and sends refresh messages. Most changes to the collections are
 * posted to the main thread.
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
using Elronix.Resources;
using Elronix.Services;
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Shared;
using Elronix.Pages.Workout;
using Elronix.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using XF.Material.Forms.Models;

namespace Elronix.ViewModels.Workout
{
    public class TrainingViewModel : BaseViewModel
    {
        /// <summary>
        /// Index into Exercises chosen by the view; methods compare it with Exercises.Count before
        /// they index.
        /// </summary>
        int _activeExercise;
        bool _internetConnectionAvailable, _showActiveExerciseButtons;

        /// <summary>
        /// Workout that unfinished saves and finishing write into; assigned once in the constructor
        /// and stored there when it is new.
        /// </summary>
        readonly Domain.Workout _domainWorkout;

        #region Properties

        public int ActiveExercise
        {
            get => _activeExercise;
            set => SetValue(ref _activeExercise, value);
        }

        public bool InternetConnectionAvailable
        {
            get => _internetConnectionAvailable;
            set => SetValue(ref _internetConnectionAvailable, value);
        }

        public bool ShowActiveExerciseButtons
        {
            get => _showActiveExerciseButtons;
            set => SetValue(ref _showActiveExerciseButtons, value);
        }

        #endregion

        #region Icommands

        public ICommand StopWorkoutCommand { get; set; }
        public ICommand RemoveSeriesCommand { get; set; }
        public ICommand AddSeriesCommand { get; set; }
        public ICommand RemoveExerciseCommand { get; set; }
        public ICommand AddExerciseCommand { get; set; }
        public ICommand FinishWorkoutCommand { get; set; }
        public ICommand SaveUnfinishedWorkoutCommand { get; set; }
        public ICommand ManageActionCommand { get; set; }

        #endregion

        /// <summary>
        /// Set to false by FinishWorkoutAsync, after which SaveUnfinishedWorkout does nothing.
        /// </summary>
        public bool TrainingInProgress { get; set; }

        public ObservableCollection<ExerciseViewModel> Exercises { get; set; }

        /// <summary>
        /// Order matters: TakeActionAsync dispatches on the selected index, so 0 is stats, 1
        /// remove, 2 replace and 3 notes.
        /// </summary>
        public List<string> ExerciseActions { get; } = new List<string>()
        {
            AppResources.ExcerciseStats,
            AppResources.RemoveExcercise,
            AppResources.ReplaceExercise,
            AppResources.ExerciseNotes
        };

        /// <summary>
        /// History view models keyed by exercise id, filled the first time an exercise's history is
        /// shown and reused after that.
        /// </summary>
        public IDictionary<int, ExerciseHistoryViewModel> ExerciseHistoryDictionary { get; private set; } = new Dictionary<int, ExerciseHistoryViewModel>();


        #region Methods

        /// <summary>
        /// A workout id of 0 means the workout is new, so a fresh domain workout is built from its
        /// name and stored at once; a non-zero id loads the stored one. With no workout, an empty
        /// domain workout is stored and the exercise list starts empty. The active-exercise buttons
        /// show only if the session starts with exercises.
        /// </summary>
        public TrainingViewModel(INavigation navigation, WorkoutViewModel workout) : base(navigation)
        {
            TrainingInProgress = true;
            if (workout != null)
            {
                // Copies the given workout's exercise view models into a new collection.
                Exercises = new ObservableCollection<ExerciseViewModel>(workout);
                if (workout.WorkoutId == 0)
                {
                    _domainWorkout = new Domain.Workout(workout.Name);
                    DatabaseManagerSingleton.Instance.Add(_domainWorkout);
                }
                else
                {
                    _domainWorkout = DatabaseManagerSingleton.Instance.Get<Domain.Workout>(workout.WorkoutId);
                }
            }
            else
            {
                _domainWorkout = new Domain.Workout();
                DatabaseManagerSingleton.Instance.Add(_domainWorkout);
                Exercises = new ObservableCollection<ExerciseViewModel>();
            }

            InitializeCommandMethods();
          
            InternetConnectionAvailable = InternetConnectionHelper.CheckInternetConnection(InternetConnectionAvailable);

            InitializeMessagingCenterSubscribMethods();

            ShowActiveExerciseButtons = Exercises.Count > 0;
        }

        /// <summary>
        /// Removes the last series of the active exercise but never its only one, so a count of 1
        /// is left unchanged. The count is checked inside the main-thread callback, so it reflects
        /// the list as it is when the removal runs.
        /// </summary>
        void RemoveSeries()
        {
            if (ActiveExercise >= 0 && Exercises.Count > ActiveExercise)
            {
                ExerciseViewModel exerciseVM = Exercises[ActiveExercise];

                Device.BeginInvokeOnMainThread(() =>
                {
                    if (exerciseVM.Count > 1)
                    {
                        exerciseVM.RemoveAt(exerciseVM.Count - 1);
                    }
                });
            }
        }

        /// <summary>
        /// Appends a series to the active exercise that copies the reps and weight of its last
        /// series, or uses 10 reps at weight 0 when it has none. For example, a last series of 8
        /// reps at "60" gives a new series of 8 reps at 60.0. The add is posted to the main thread,
        /// so it happens after this method returns.
        /// </summary>
        void AddSeries()
        {
            if (ActiveExercise >= 0 && Exercises.Count > ActiveExercise)
            {
                ExerciseViewModel exercise = Exercises[ActiveExercise];

                var previousSeriesReps = 10U;
                var previousSeriesWeight = 0D;

                var lastSeries = exercise.LastOrDefault();

                if (lastSeries != null)
                {
                    previousSeriesReps = lastSeries.Repeat;
                    previousSeriesWeight =
                        WeightValueToDoubleConverter.ConvertToDouble(lastSeries.Weight);
                }

                Device.BeginInvokeOnMainThread(() =>
                {
                    var newSeries = new Domain.Series(previousSeriesReps, previousSeriesWeight);

                    exercise.Add(new SeriesViewModel(newSeries, exercise));
                });
            }
        }

        async Task AddExcerciseAsync()
        {
            // Nothing is added here; Exercises only grows in the AddExerciseToWorkout subscription
            // below.
            await Navigation.PushModalAsync(new ChooseExcerciseTypePage(ApplicationCache.Exercises, Elronix.Enums.Action.Workout))
                .ConfigureAwait(false);

            // Rechecked once the chooser page has been pushed.
            InternetConnectionAvailable = InternetConnectionHelper.CheckInternetConnection(InternetConnectionAvailable);
        }

        /// <summary>
        /// Menu indexes outside 0 to 3 do nothing.
        /// </summary>
        async Task TakeActionAsync(MaterialMenuResult result)
        {
            if (result.Index == 0)
            {
                await GetExerciseHistory().ConfigureAwait(false);
            }
            else if (result.Index == 1)
            {
                await RemoveExerciseAsync().ConfigureAwait(false);
            }
            else if (result.Index == 2)
            {
                ReplaceExercise();
            }
            else if (result.Index == 3)
            {
                await ShowExerciseNotes().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Shows the history popup for the active exercise, loading its history from the database
        /// only on the first request for that exercise id.
        /// </summary>
        async Task GetExerciseHistory()
        {
            if (Exercises.Count > ActiveExercise)
            {
                var exerciseVM = Exercises[ActiveExercise];
                if (exerciseVM != null)
                {
                    ExerciseHistoryViewModel historyVm;

                    if (ExerciseHistoryDictionary.ContainsKey(exerciseVM.Exercise.Id))
                    {
                        historyVm = ExerciseHistoryDictionary[exerciseVM.Exercise.Id];
                    }
                    else
                    {
                        try
                        {
                            historyVm = new ExerciseHistoryViewModel(
                                DatabaseManagerSingleton.Instance.GetExerciseHistory(exerciseVM.Exercise.Id), exerciseVM.Exercise);

                            ExerciseHistoryDictionary.Add(exerciseVM.Exercise.Id, historyVm);
                        }
                        catch (Exception e)
                        {
                            // If loading fails, the error is reported and no popup opens; the id
                            // stays out of the cache, so the next request tries again.
                            AnatylicsHelper.InformAboutError(e.Message, e.InnerException?.Message, "trainingVM-getHist");
                            return;
                        }
                    }

                    await Navigation.PushPopupAsync(new ExcerciseHistoryModal(historyVm)).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation naming the active exercise, then removes it on the main thread.
        /// The selection moves back by one and stays at 0 when already there: removing index 2 of 4
        /// selects 1, and removing index 0 keeps 0. The database is not touched here.
        /// </summary>
        async Task RemoveExerciseAsync()
        {
            if (Exercises.Count > ActiveExercise)
            {
                try
                {
                    var remove = await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationAttention,
                        $"{AppResources.CommunicationDeleteExcerciseQuestion} {Environment.NewLine} {Exercises[ActiveExercise].ExerciseName}",
                        AppResources.CommunicationYes,
                        AppResources.CommunicationNo).ConfigureAwait(false);

                    if (remove)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            Exercises.Remove(Exercises[ActiveExercise]);

                            ActiveExercise = ActiveExercise == 0 || ActiveExercise < 0 ? 0 : ActiveExercise - 1;

                            if (Exercises.Count == 0)
                            {
                                // Hides the active-exercise buttons once the last exercise is
                                // gone.
                                ShowActiveExerciseButtons = false;
                            }
                        });
                    }
                }
                catch (ArgumentOutOfRangeException e)
                {
                    // Covers an out-of-range index while the prompt text is built.
                    AnatylicsHelper.InformAboutError(e.Message, e.InnerException?.Message, "trainingVM-remove");
                }
            }
        }

        /// <summary>
        /// With no exercises, an alert says there is nothing to annotate. Otherwise the notes popup
        /// opens for the active exercise in training mode. Notes are written back by the
        /// UpdateExerciseNotes subscription below.
        /// </summary>
        async Task ShowExerciseNotes()
        {
            if (Exercises.Count == 0)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.ExerciseNotes, AppResources.ExerciseNotesNoExercise, AppResources.Ok).ConfigureAwait(false);
            }
            else if (Exercises.Count > ActiveExercise)
            {
                var exerciseVM = Exercises[ActiveExercise];
                if (exerciseVM != null)
                {
                    ExerciseNoteViewModel noteVm = new ExerciseNoteViewModel(
                        exerciseVM.Notes,
                        exerciseVM.ExerciseName,
                        exerciseVM.Exercise.Icon,
                        ViewType.Training);

                    await Navigation.PushPopupAsync(new ExerciseNotesModal(noteVm)).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Opens the chooser in replace mode; the exercise at ActiveExercise is swapped by the
        /// ReplaceExerciseInWorkout subscription below. The try covers only posting the callback,
        /// because the push runs later on the main thread.
        /// </summary>
        void ReplaceExercise()
        {
            if (Exercises.Count > 0 && Exercises.Count > ActiveExercise)
            {
                try
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Navigation.PushModalAsync(new ChooseExcerciseTypePage(ApplicationCache.Exercises,
                            Elronix.Enums.Action.ReplaceInWorkout)).ConfigureAwait(false);
                    });
                }
                catch (ArgumentOutOfRangeException e)
                {
                    AnatylicsHelper.InformAboutError(e.Message, e.InnerException?.Message, "trainingVM-replace");
                }
            }
        }

        /// <summary>
        /// After confirmation, clears TrainingInProgress so later unfinished saves stop, then
        /// replaces the workout's exercises with those that have at least one finished series. If
        /// none remain, it pops to root. Either way, every stored workout not marked finished is
        /// then deleted, which includes this one when it was never marked finished.
        /// </summary>
        async Task FinishWorkoutAsync()
        {
            var save = await Application.Current.MainPage.DisplayAlert(AppResources.CommunicationAttention, AppResources.CommunicationFinishWorkoutQuestion, AppResources.CommunicationFinish, AppResources.CommunicationKeepGoing).ConfigureAwait(false);

            if (save)
            {
                TrainingInProgress = false;

                // Stored exercise rows are deleted first because, once the list is cleared and
                // reassigned, this workout no longer reaches them.
                foreach (var excercise in _domainWorkout.Excercises)
                {
                    DatabaseManagerSingleton.Instance.Delete(excercise);
                }

                _domainWorkout.Excercises.Clear();

                _domainWorkout.Excercises = PrepareExercises(isFinished: true);

                if (_domainWorkout.Excercises.Count != 0)
                {
                    _domainWorkout.IsFinished = true;
                    _domainWorkout.EndDate = DateTime.Now;
                    // An empty title becomes the Workout resource text, a dash, and today's date
                    // as day.month.two-digit year; an existing title is kept.
                    _domainWorkout.Title = string.IsNullOrEmpty(_domainWorkout.Title)
                        ? AppResources.Workout + " - " + DateTime.Now.Date.ToString("dd.MM.yy", CultureInfo.CurrentCulture)
                        : _domainWorkout.Title;

                    // Records and statistics are stored only after the finished workout has been
                    // updated.
                    DatabaseManagerSingleton.Instance.Update(_domainWorkout);
                    RecordsHelper.UpdateRecordsAfterWorkout(_domainWorkout);

                    // Statistics are built from both the finished domain workout and the session's
                    // view models.
                    WorkoutStatistics workoutStatistics = WorkoutStatisticHelper.CreateWorkoutStatictics(_domainWorkout, Exercises);

                    DatabaseManagerSingleton.Instance.Add(workoutStatistics);
                    MessagingCenter.Send(Application.Current, Constrant.RefreshHistoryPage);
                    // Sent after the history refresh, so the Workout tab keeps this object, in which
                    // the summary stores its note.
                    MessagingCenter.Send(_domainWorkout, Constrant.RefreshLastWorkout);
                    // Counted only when something was finished, not on the pop-to-root branch.
                    UserSettings.FinishedWorkoutCounter++;

                    // Users who are not premium get an interstitial ad loaded on the main thread.
                    if (!UserSettings.IsPremium)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DependencyService.Get<IInterstitalAdsService>().Load(AdmobConstants.TrainingInterstitialId, true);
                        });
                    }

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The summary page receives the same domain object that was sent with the
                        // RefreshLastWorkout message.
                        await Navigation.PushModalAsync(new WorkoutDetailsPage(_domainWorkout, AppResources.WorkoutSummary, true)).ConfigureAwait(false);
                    });
                }
                else
                {
                    PopToRoot();
                }

                ClearUnfinishedWorkouts();
                RefreshUnfinishedWorkoutsOnMainPage();
            }
        }

        static void RefreshUnfinishedWorkoutsOnMainPage() => MessagingCenter.Send(Application.Current, Constrant.RefreshUnifinishedWorkout);

        /// <summary>
        /// Deletes each stored workout whose IsFinished is false, passing an empty record list to
        /// each delete.
        /// </summary>
        static void ClearUnfinishedWorkouts()
        {
            var unfinishedWorkoutsToDelete = DatabaseManagerSingleton.Instance
                .GetAll<Domain.Workout>(w => !w.IsFinished).ToList();

            if (unfinishedWorkoutsToDelete.Count > 0)
            {
                foreach (var unfinishedWorkout in unfinishedWorkoutsToDelete)
                {
                    DatabaseManagerSingleton.Instance.DeleteCompleteWorkout(unfinishedWorkout, new List<Domain.Record>());
                }
            }
        }

        /// <summary>
        /// Rebuilds the workout's exercises with every series, finished or not. The database is
        /// updated only when at least one exercise exists. The in-memory list is replaced even when
        /// it is empty.
        /// </summary>
        void SaveUnfinishedWorkout()
        {
            if (TrainingInProgress)
            {
                _domainWorkout.Excercises = PrepareExercises(isFinished: false);

                if (_domainWorkout.Excercises.Count > 0)
                {
                    DatabaseManagerSingleton.Instance.Update(_domainWorkout);
                }
            }
        }

        void PopToRoot()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopToRootAsync().ConfigureAwait(false);
            });
        }

        /// <summary>
        /// Converts each exercise view model into a domain workout exercise with the series from
        /// InitializeSeries and the exercise's notes. For a given flag, only one of the two helpers
        /// below adds: when finishing, only exercises with a finished series are kept; when saving
        /// unfinished, every exercise is kept.
        /// </summary>
        List<WorkoutExcercise> PrepareExercises(bool isFinished)
        {
            List<WorkoutExcercise> domainExercises = new List<WorkoutExcercise>();

            foreach (var exercise in Exercises)
            {
                var workoutExercise = new WorkoutExcercise(exercise.Exercise.Id)
                {
                    Series = InitializeSeries(exercise, isFinished),
                    Notes = exercise.Notes
                };

                AddFinishedSeries(isFinished, domainExercises, exercise, workoutExercise);

                AddCurrentSeries(isFinished, domainExercises, workoutExercise);
            }

            return domainExercises;
        }

        static void AddCurrentSeries(bool isFinished, List<WorkoutExcercise> domainExercises, WorkoutExcercise workoutExercise)
        {
            if (!isFinished)
            {
                // Each unfinished save hands over exercises with Id 0, whatever id they had
                // before.
                workoutExercise.Id = 0;
                domainExercises.Add(workoutExercise);
            }
        }

        static void AddFinishedSeries(bool isFinished, List<WorkoutExcercise> domainExercises, ExerciseViewModel exercise, WorkoutExcercise workoutExercise)
        {
            if (isFinished && exercise.Count > 0)
            {
                // An exercise whose series are all unfinished is left out of the finished workout,
                // even though its series list was built.
                if (exercise.FirstOrDefault(s => s.IsFinished) != null)
                {
                    domainExercises.Add(workoutExercise);
                }
            }
        }

        /// <summary>
        /// Builds domain series from each series view model, numbering them by Index and converting
        /// the weight text to a double. When finishing, only finished series are kept and marked
        /// finished; when saving unfinished, all series are kept with their own flag and Id 0. For
        /// example, three series with only the first finished give one series when finishing and
        /// three when saving.
        /// </summary>
        static List<Domain.Series> InitializeSeries(ExerciseViewModel exercise, bool isFinished)
        {
            var domainSeries = new List<Domain.Series>();

            foreach (var series in exercise)
            {
                double weight = WeightValueToDoubleConverter.ConvertToDouble(series.Weight);

                // Convert.ToUInt16 throws OverflowException for an Index below 0 or above 65535.
                var domainSeriy = new Domain.Series(series.Repeat, weight, series.Time, series.Distance)
                {
                    Number = Convert.ToUInt16(series.Index)
                };

                if (isFinished && series.IsFinished)
                {
                    domainSeriy.IsFinished = true;
                    domainSeries.Add(domainSeriy);
                }

                if (!isFinished)
                {
                    domainSeriy.IsFinished = series.IsFinished;
                    domainSeriy.Id = 0;
                    domainSeries.Add(domainSeriy);
                }
            }

            return domainSeries;
        }

        /// <summary>
        /// Registers four handlers with this instance as the subscriber.
        /// </summary>
        void InitializeMessagingCenterSubscribMethods()
        {
            MessagingCenter.Subscribe<Domain.Excercise>(this, Constrant.AddExerciseToWorkout, (exercise) =>
            {
                 Device.BeginInvokeOnMainThread(() =>
                 {
                     var exerciseVM = new ExerciseViewModel(new WorkoutExcercise(exercise.Id),
                         exercise, false);

                     Exercises.Add(exerciseVM);

                     // The new exercise becomes active before it is seeded, because AddSeries
                     // inside the seeding works on ActiveExercise.
                     ActiveExercise = Exercises.Count - 1;

                     CopySeriesFromLastWorkoutOrAddNewOne(exercise, exerciseVM);

                     if (!ShowActiveExerciseButtons)
                     {
                         ShowActiveExerciseButtons = true;
                     }

                     // Queued behind the default set that AddSeries queues, so the save holds it.
                     Device.BeginInvokeOnMainThread(SaveUnfinishedWorkout);
                 });
            });

            // Swaps the active slot for a fresh view model of the chosen exercise, so the old
            // exercise's series and notes are dropped. The new one is then seeded and a save is
            // queued. The selection stays on the same index.
            MessagingCenter.Subscribe<Domain.Excercise>(this, Constrant.ReplaceExerciseInWorkout, (exercise) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (Exercises.Count > ActiveExercise)
                    {
                        var exerciseVM = new ExerciseViewModel(new WorkoutExcercise(exercise.Id),
                            exercise, false);
                        Exercises[ActiveExercise] = exerciseVM;
                        CopySeriesFromLastWorkoutOrAddNewOne(exercise, exerciseVM);

                        Device.BeginInvokeOnMainThread(SaveUnfinishedWorkout);
                    }
                });
            });

            // Pops this navigation stack to its root whenever any Application sends CloseToRoot.
            MessagingCenter.Subscribe<Application>(this, Constrant.CloseToRoot, (application) =>
            {
                PopToRoot();
            });

            // Stores the notes on the active exercise; they are ignored when there are no
            // exercises or the index is past the end.
            MessagingCenter.Subscribe<string>(this, Constrant.UpdateExerciseNotes, (notes) =>
            {
                if (Exercises.Count > 0)
                {
                    if (Exercises.Count > ActiveExercise)
                    {
                        Exercises[ActiveExercise].Notes = notes;
                    }
                }

            });
        }

        /// <summary>
        /// When CopyWorkoutSets is on, takes the latest history entry by date and adds one series
        /// per recorded set with its reps and load, directly on the calling thread. When the
        /// setting is off or there is no history, it falls back to AddSeries. That fallback adds to
        /// Exercises[ActiveExercise], not to exerciseVM, so callers must make exerciseVM the active
        /// exercise first.
        /// </summary>
        void CopySeriesFromLastWorkoutOrAddNewOne(Domain.Excercise exercise, ExerciseViewModel exerciseVM)
        {
            if (UserSettings.CopyWorkoutSets)
            {
                var exerciseHistory = new ExerciseHistoryViewModel(
                 DatabaseManagerSingleton.Instance.GetExerciseHistory(exercise.Id), exercise).ExcercisesList
                 .OrderByDescending(eh => eh.DateTime)
                 .FirstOrDefault();

                // A property pattern with no members that matches any non-null value.
                if (exerciseHistory is { })
                {
                    foreach (var history in exerciseHistory)
                    {
                        var series = new Domain.Series(history.RepeatsValue, history.LoadValue);
                        exerciseVM.Add(new SeriesViewModel(series, exerciseVM));
                    }
                }
                else
                {
                    AddSeries();
                    return;
                }
            }
            else
            {
                AddSeries();
            }
        }

        /// <summary>
        /// Both series commands ignore their parameter and act on ActiveExercise instead.
        /// </summary>
        void InitializeCommandMethods()
        {
            RemoveSeriesCommand = new Command<ExerciseViewModel>((ExerciseViewModel excercise) =>
            {
                RemoveSeries();
            });

            AddSeriesCommand = new Command<ExerciseViewModel>((ExerciseViewModel excercise) =>
            {
                AddSeries();
            });

            RemoveExerciseCommand = new Command(async () =>
            {
                await RemoveExerciseAsync().ConfigureAwait(false);
            });

            AddExerciseCommand = new Command(async () =>
            {
                await AddExcerciseAsync().ConfigureAwait(false);
            });

            FinishWorkoutCommand = new Command(async () =>
            {
                await FinishWorkoutAsync().ConfigureAwait(false);
            });

            // Runs synchronously, unlike the queued saves in the subscriptions.
            SaveUnfinishedWorkoutCommand = new Command(SaveUnfinishedWorkout);

            ManageActionCommand = new Command<MaterialMenuResult>(async result =>
            {
                await TakeActionAsync(result).ConfigureAwait(false);
            });
        }

        #endregion
    }
}

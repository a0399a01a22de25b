/*
 * Starts a workout from a routine the user taps. StartWorkoutCommand hands a RutineViewModel to
 * StartWorkout. When copying workout sets is on, StartWorkout fills each exercise's series from
 * that exercise's newest history entry. It then adds the exercises to a new WorkoutViewModel and
 * opens the training page. After the push, the page beneath the training page is removed, so going
 * back skips it. Subclasses fill RoutineViewModelLists through PopulateActiveRutineList.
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
using Elronix.Helpers;
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Shared;
using Xamarin.Forms;


namespace Elronix.ViewModels.Workout
{
    public abstract class BaseWorkoutRoutinesViewModel : BaseViewModel
    {
        public List<Domain.Rutine> RoutineList { get; protected set; } = new List<Domain.Rutine>();

        public ObservableCollection<RutineViewModel> RoutineViewModelLists { get; set; } = new ObservableCollection<RutineViewModel>();
        public ICommand StartWorkoutCommand { get; private set; }


        protected BaseWorkoutRoutinesViewModel(INavigation navigation) : base(navigation)
        {
            StartWorkoutCommand = new Command<RutineViewModel>(rutine =>
            {
                StartWorkout(rutine);
            });
        }

        private void StartWorkout(RutineViewModel routine)
        {
            if (routine != null)
            {
                var vm = new WorkoutViewModel { Name = routine.Name };
                foreach (var exercise in routine.Exercises)
                {
                    if (UserSettings.CopyWorkoutSets)
                    {
                        var lastExerciseHistory = new ExerciseHistoryViewModel(DatabaseManagerSingleton.Instance.GetExerciseHistory(exercise.Exercise.Id), exercise.Exercise);
                        // The history entry with the latest DateTime is used; with no history,
                        // FirstOrDefault gives null and the series keep their current values.
                        var exercisesHistories = lastExerciseHistory.ExcercisesList.OrderByDescending(eh => eh.DateTime).FirstOrDefault();

                        if (exercisesHistories != null && exercisesHistories.Count > 0)
                        {
                            // Series take values from the matching history series, and series
                            // beyond the history's length repeat the series before them. Example:
                            // four series with two history entries give history values to series 0
                            // and 1, then series 2 copies 1 and series 3 copies 2. The Count > 0
                            // check keeps i - 1 from reaching -1.
                            for (int i = 0; i < exercise.Count; i++)
                            {
                                if (exercisesHistories.Count > i)
                                {
                                    try
                                    {
                                        // Weight is held as text and written with the invariant
                                        // culture, so its decimal separator does not depend on the
                                        // device culture.
                                        exercise[i].Weight = exercisesHistories[i].LoadValue.ToString(CultureInfo.InvariantCulture);
                                        exercise[i].Repeat = exercisesHistories[i].RepeatsValue;
                                        exercise[i].Time = exercisesHistories[i].TimeValue;
                                    }
                                    catch (ArgumentOutOfRangeException)
                                    {
                                        // Logs the index and both counts, then rethrows so the
                                        // failure still propagates.
                                        AnatylicsHelper.SledzeniePrzyczynyBledu($"if_0.{i}.{exercise.Count}.{exercisesHistories.Count}");
                                        throw;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        exercise[i].Weight = exercise[i - 1].Weight;
                                        exercise[i].Repeat = exercise[i - 1].Repeat;
                                        exercise[i].Time = exercise[i - 1].Time;
                                    }
                                    catch (ArgumentOutOfRangeException)
                                    {
                                        AnatylicsHelper.SledzeniePrzyczynyBledu($"if_1.{i}.{exercise.Count}.{exercisesHistories.Count}");
                                        throw;
                                    }
                                }
                            }
                        }
                    }

                    vm.Add(exercise);
                }
                NavigateToTrainingPage(vm);
            }
        }

        private void NavigateToTrainingPage(WorkoutViewModel workout)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PushAsync(new Pages.Workout.TrainingPage(workout)).ConfigureAwait(true);
                // Example: a stack of Main and Routines grows to Main, Routines, Training, and
                // removing the second-to-last entry leaves Main, Training.
                if ((Navigation.NavigationStack.Count - 2) >= 0)
                {
                    Navigation.RemovePage(Navigation.NavigationStack[Navigation.NavigationStack.Count - 2]);
                }
            });
        }

        /// <summary>
        /// Appends one RutineViewModel per routine in order; a null list adds nothing, and existing
        /// items are kept.
        /// </summary>
        protected virtual void PopulateActiveRutineList(List<Rutine> routines)
        {
            if (routines != null)
            {
                for (var i = 0; i < routines.Count; i++)
                {
                    RoutineViewModelLists.Add(new RutineViewModel(routines[i]));
                }
            }
        }
    }
}

/*
 * Backs the modal list from which an exercise of one type is picked for a workout or routine, or
 * swapped into one. The constructor wraps each Excercise in an ExcerciseDetailsViewModel, keeps
 * the name-sorted full set in _allExercises and shows it in ExercisesDetails, which the search
 * refills from that full set. Picking an item looks the Excercise up again by id in Exercises,
 * broadcasts it through MessagingCenter under a key chosen by the action, and closes the modal.
 * Own exercises can be edited or soft-deleted from an item menu, and new ones are made on a page
 * that gets this view model so it can add to all three lists.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Extensions;
using Elronix.Pages.Excercises;
using Elronix.Pages.Workout;
using Elronix.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using XF.Material.Forms.Models;

namespace Elronix.ViewModels.Shared
{
    public class AddExcerciseViewModel : BaseViewModel
    {
        /// <summary>
        /// Full set that the search filters from; ExercisesDetails holds it or a subset of it.
        /// Deletion removes from both, and CreateOwnExcerciseViewModel appends through AllExercises
        /// so a new item survives the next search.
        /// </summary>
        private readonly List<ExcerciseDetailsViewModel> _allExercises;
        internal List<ExcerciseDetailsViewModel> AllExercises => _allExercises;
        private bool _ownExercises;

        #region Public Properties
        public string ExerciseTypeName { get; private set; }

        public List<Excercise> Exercises { get; set; } = new List<Excercise>();
        public ObservableCollection<ExcerciseDetailsViewModel> ExercisesDetails { get; protected set; } = new ObservableCollection<ExcerciseDetailsViewModel>();
        public bool OwnExercises
        {
            get
            {
                return _ownExercises;
            }
            set
            {
                SetValue(ref _ownExercises, value);
            }
        }

        public ICommand CloseModalCommand { get; private set; }
        public ICommand AddCommand { get; private set; }
        public ICommand CreateOwnExerciseCommand { get; private set; }
        public ICommand SearchExerciseCommand { get; private set; }
        public ICommand ManageOwnExercisesCommand { get; private set; }
        #endregion Public Properties

        #region Constructor
        public AddExcerciseViewModel(INavigation navigation, List<Excercise> exercises, ExcerciseType exerciseType, Elronix.Enums.Action action) : base(navigation)
        {
            ExerciseTypeName = exerciseType.GetDescription();
            OwnExercises = exerciseType == ExcerciseType.Own;

            #region Exercises
            Exercises = exercises;

            _allExercises = new List<ExcerciseDetailsViewModel>();
            // A null or empty list leaves both _allExercises and ExercisesDetails empty, since the
            // null-conditional count is not greater than zero.
            if (Exercises?.Count > 0)
            {
                Exercises.ForEach(e => _allExercises.Add(new ExcerciseDetailsViewModel(e)));
                // Sorting happens only here; exercises created later are appended at the end
                // rather than placed in order.
                _allExercises = _allExercises.OrderBy(e => e.Name).ToList();

                ExercisesDetails = new ObservableCollection<ExcerciseDetailsViewModel>(_allExercises);
            }
            #endregion Exercises

            #region Commands
            CloseModalCommand = new Command(async () => await CloseModal().ConfigureAwait(false));
            CreateOwnExerciseCommand = new Command(async () => await CreateOwnExercise().ConfigureAwait(false));
            // The action given to the constructor is captured and decides, on every pick, which
            // message AddExcercise sends.
            AddCommand = new Command<ExcerciseDetailsViewModel>(exercise => AddExcercise(exercise, action));
            SearchExerciseCommand = new Command<string>(searchQuery => SearchExercises(searchQuery));
            ManageOwnExercisesCommand = new Command<MaterialMenuResult>(async result => await TakeAction(result).ConfigureAwait(false));
            #endregion Commands
        }
        #endregion Constructor

        #region Private Methods
        /// <summary>
        /// Refills ExercisesDetails in place rather than replacing it, so bound views get
        /// collection notifications. A null or empty query restores every item in _allExercises
        /// order; otherwise matching is a case-insensitive substring test, e.g. the query "pre"
        /// matches "Bench Press" because both sides are upper-cased before Contains.
        /// </summary>
        private void SearchExercises(string searchQuery)
        {
            if (string.IsNullOrEmpty(searchQuery))
            {
                ExercisesDetails.Clear();

                foreach (ExcerciseDetailsViewModel e in _allExercises)
                {
                    ExercisesDetails.Add(e);
                }
            }
            else
            {
                ExercisesDetails.Clear();

                foreach (ExcerciseDetailsViewModel item in _allExercises)
                {
                    if (item.Name.ToUpperInvariant().Contains(searchQuery.ToUpperInvariant()))
                    {
                        ExercisesDetails.Add(item);
                    }
                }
            }
        }

        private void AddExcercise(ExcerciseDetailsViewModel exerciseVM, Elronix.Enums.Action action)
        {
            // The Excercise is found by id in Exercises; when none matches, nothing is sent and
            // the modal stays open.
            var exercise = Exercises.FirstOrDefault(e => e.Id == exerciseVM.ExerciseId);
            if (exercise != null)
            {
                // The messages and the pop are posted to the main thread, where their subscribers
                // and the navigation run.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // An action outside these four sends no add or replace message, only ClosePage
                    // below.
                    switch (action)
                    {
                        case Elronix.Enums.Action.Workout:
                            MessagingCenter.Send(exercise, Constrant.AddExerciseToWorkout);
                            break;
                        case Elronix.Enums.Action.Routine:
                            MessagingCenter.Send(exercise, Constrant.AddExerciseToRoutine);
                            break;
                        case Elronix.Enums.Action.ReplaceInWorkout:
                            MessagingCenter.Send(exercise, Constrant.ReplaceExerciseInWorkout);
                            break;
                        case Elronix.Enums.Action.ReplaceInRoutine:
                            MessagingCenter.Send(exercise, Constrant.ReplaceExerciseInRoutine);
                            break;
                    }

                    // Sent after the add or replace message; ChoseExcerciseTypeViewModel pops a
                    // modal on it, and the CloseModal below pops another.
                    MessagingCenter.Send(exercise, Constrant.ClosePage);

                    await CloseModal().ConfigureAwait(false);
                });
            }
        }

        /// <summary>
        /// Index 0 of the item menu opens the edit page and index 1 asks to delete; any other
        /// index, a null result, or a parameter that is not an ExcerciseDetailsViewModel does
        /// nothing.
        /// </summary>
        private async Task TakeAction(MaterialMenuResult result)
        {
            if (result != null)
            {
                var exerciseVM = result.Parameter as ExcerciseDetailsViewModel;
                if (exerciseVM != null)
                {
                    if (result.Index == 0)
                    {
                        // Reloaded from the database by id rather than taken from Exercises; the
                        // edit page also gets the live ExercisesDetails collection.
                        var exercise = DatabaseManagerSingleton.Instance.Get<Excercise>(exerciseVM.ExerciseId);
                        if (exercise != null)
                        {
                            await Navigation.PushModalAsync(new EditExercisePage(exercise, ExercisesDetails)).ConfigureAwait(true);
                        }
                    }
                    else if (result.Index == 1)
                    {
                        await DeleteExercise(exerciseVM).ConfigureAwait(false);
                    }
                }
            }
        }

        private async Task DeleteExercise(ExcerciseDetailsViewModel exerciseVM)
        {
            if (exerciseVM != null)
            {
                // ConfigureAwait(true) keeps the rest on the UI context, where the bound
                // ExercisesDetails collection is changed below; answering no leaves everything as
                // it was.
                if (await App.Current.MainPage.DisplayAlert(AppResources.CommunicationDeleteTitle, AppResources.CommunicationDeleteExcerciseQuestion + " " + exerciseVM.Name, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(true))
                {
                    var exercise = DatabaseManagerSingleton.Instance.Get<Excercise>(exerciseVM.ExerciseId);
                    if (exercise != null)
                    {
                        // A soft delete: the row stays with IsDeleted set, and
                        // ChoseExcerciseTypeViewModel leaves such exercises out when it builds its
                        // list.
                        exercise.IsDeleted = true;
                        DatabaseManagerSingleton.Instance.Update(exercise);

                        // Removed from the shown list, the full list, the cache and Exercises in
                        // turn, so a later search or pick cannot bring it back.
                        ExercisesDetails.Remove(exerciseVM);
                        _allExercises.Remove(exerciseVM);
                        ApplicationCache.UpdateExercise(exercise);

                        var exerciseToDelete = Exercises.First(e => e.Id == exerciseVM.ExerciseId);
                        Exercises.Remove(exerciseToDelete);
                        
                        // ChoseExcerciseTypeViewModel removes this Excercise from its collection
                        // when it gets this message.
                        MessagingCenter.Send(exerciseToDelete, Constrant.RemoveExerciseFromList);
                    }
                }
            }
        }

        private async Task CreateOwnExercise()
        {
            // Passes this view model so the create page can add the new exercise to Exercises,
            // ExercisesDetails and AllExercises.
            await Navigation.PushModalAsync(new CreateOwnExcercisePage(this)).ConfigureAwait(true);
        }

        private async Task CloseModal()
        {
            // Popping is skipped when no modal is open, and the pop runs without animation.
            if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync(false).ConfigureAwait(false);
            }
        }
        #endregion Private Methods
    }
}

/*
 * Backs the modal where an exercise category is chosen before the exercise list opens. It keeps
 * the non-deleted exercises, filters them by the chosen type and pushes AddExcercisePage with that
 * subset and the action passed in. MessagingCenter subscriptions keep its collection in step with
 * exercises created, deleted or renamed elsewhere and close this modal once an exercise has been
 * picked.
 */
using Elronix.Domain;
using Elronix.Pages.Workout;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elronix.ViewModels.Shared
{
    public class ChoseExcerciseTypeViewModel
    {
        private readonly INavigation _navigation;

        public ICommand ChooseExerciseCommand { get; set; }
        public ICommand CloseModalCommand { get; private set; }
        public ObservableCollection<Excercise> Exercises { get; set; }

        #region Constructor
        public ChoseExcerciseTypeViewModel(INavigation navigation, List<Excercise> exercises, Elronix.Enums.Action action)
        {
            _navigation = navigation;

            // Deleted exercises are dropped only here, when the view model is built.
            Exercises = new ObservableCollection<Excercise>(exercises.Where(e => !e.IsDeleted));

            CloseModalCommand = new Command(async () => await CloseModal().ConfigureAwait(false));
            ChooseExerciseCommand = new Command<ExcerciseType>(async exerciseType => await ChooseExcercise(exerciseType, action).ConfigureAwait(false));

            // ClosePage comes from AddExcerciseViewModel after a pick, so this modal closes along
            // with the list.
            MessagingCenter.Subscribe<Excercise>(this, Constrant.ClosePage, async (exercise) => await CloseModal().ConfigureAwait(false));
            // Sent by CreateOwnExcerciseViewModel after saving, so a new own exercise is included
            // in the next filtering.
            MessagingCenter.Subscribe<Excercise>(this, Constrant.UpdateExerciseList, exercise => Exercises.Add(exercise));
            MessagingCenter.Subscribe<Excercise>(this, Constrant.RemoveExerciseFromList, exercise => Exercises.Remove(exercise));
            // Matches by Id and copies only OwnName onto the held object; an id not held here is
            // ignored.
            MessagingCenter.Subscribe<Excercise>(this, Constrant.UpdateOwnExercise, exercise => 
            {
                var exerciseToUpdate = Exercises.FirstOrDefault(e => e.Id == exercise.Id);
                if(exerciseToUpdate != null)
                {
                    exerciseToUpdate.OwnName = exercise.OwnName;
                }
            });
        }
        #endregion Constructor

        #region Private Methods
        private async Task ChooseExcercise(ExcerciseType exerciseType, Elronix.Enums.Action action)
        {
            List<Excercise> exercises;

            // All passes every held exercise, Own selects by the IsOwn flag whatever its Type, and
            // any other value must equal Type exactly.
            if (exerciseType == ExcerciseType.All)
            {
                exercises = Exercises.ToList();
            }
            else if(exerciseType == ExcerciseType.Own)
            {
                exercises = Exercises.Where(e => e.IsOwn).ToList();
            }
            else
            {
                exercises = Exercises.Where(e => e.Type == exerciseType).ToList();
            }

            await _navigation.PushModalAsync(new AddExcercisePage(exercises, exerciseType, action)).ConfigureAwait(false);
        }

        private async Task CloseModal()
        {
            if (_navigation.ModalStack.Count > 0)
            {
                await _navigation.PopModalAsync().ConfigureAwait(false);
            }
        }
        #endregion Private Methods
    }
}

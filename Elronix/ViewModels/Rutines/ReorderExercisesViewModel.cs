/*
 * Lets the user reorder a routine's exercises in a modal page and undo the reordering when leaving
 * without saving. Each move is applied at once to the shared Exercises collection and logged in
 * _changes. Closing without saving asks for confirmation when something moved, then replays the
 * log backwards to restore the first order. Saving only tracks an analytics event and pops the
 * modal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Resources;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;

namespace Elronix.ViewModels.Rutines
{
    public class ReorderExercisesViewModel : BaseViewModel
    {
        bool _madeChange;
        /// <summary>
        /// Log of every move in the order it was made; RevertChanges needs that order to undo the
        /// moves.
        /// </summary>
        private readonly List<(int oldPosition, int newPosition)> _changes;
        public bool MadeChange
        {
            get => _madeChange;
            set => SetValue(ref _madeChange, value);
        }

        public ObservableCollection<RutineExcerciseViewModel> Exercises { get; private set; }

        public ICommand CloseModalCommand { get; set; }
        public ICommand ReorderExerciseCommand { get; set; }
        public ICommand SaveRutineCommand { get; set; }

        public ReorderExercisesViewModel(INavigation navigation, ObservableCollection<RutineExcerciseViewModel> exercises) : base(navigation)
        {
            // The caller's collection is kept by reference, so each move shows up in it directly
            // and nothing has to be handed back.
            Exercises = exercises;
            _changes = new List<(int oldPosition, int newPosition)>();
            CloseModalCommand = new Command(async () => await CloseModalWithoutSaving().ConfigureAwait(false));
            ReorderExerciseCommand = new Command<(int oldIndex, int newIndex)>((reorderTuple) =>
            {
                ReorderExercise(reorderTuple.oldIndex, reorderTuple.newIndex);
            });
            SaveRutineCommand = new Command(async () => await SaveRutine().ConfigureAwait(false));
        }

        private void ReorderExercise(int oldIndex, int newIndex)
        {
            if (!MadeChange)
            {
                MadeChange = true;
            }
            Exercises.Move(oldIndex, newIndex);
            _changes.Add((oldIndex, newIndex));
        }

        async Task SaveRutine()
        {
            Analytics.TrackEvent("Reorder own routine");
            await CloseModal().ConfigureAwait(false);
        }

        async Task CloseModalWithoutSaving()
        {
            // If the user declines, nothing is reverted and the modal stays open.
            if (MadeChange)
            {
                var confirmLeave = await Application.Current.MainPage.DisplayAlert(AppResources.CloseReorderingPage, AppResources.CommunicationLeaveExerciseReorderingQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false);
                if (confirmLeave && Navigation.ModalStack.Count > 0)
                {
                    RevertChanges();
                    await CloseModal().ConfigureAwait(false);
                }
            }
            else
            {
                await CloseModal().ConfigureAwait(false);
            }
        }

        private void RevertChanges()
        {
            // Undoing from the last move back restores the first order: moves (0 to 2) then (1 to
            // 0) turn [A,B,C] into [C,B,A], and undoing (0 to 1) then (2 to 0) returns [A,B,C].
            for (int index = _changes.Count; index > 0; index--)
            {
                Exercises.Move(_changes[index - 1].newPosition, _changes[index - 1].oldPosition);
            }
        }

        async Task CloseModal()
        {
            // Pops only when a modal is shown, so the call never pops from an empty modal stack.
            if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync().ConfigureAwait(false);
            }
        }
    }
}

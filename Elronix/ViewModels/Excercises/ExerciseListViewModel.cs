/*
 * Backs a list of exercises of one type by wrapping each Excercise in an ExcerciseDetailsViewModel
 * and sorting them by name. It keeps the full list in _allExercises and the shown list in
 * ExcercisesDetails, which search filters. In a list whose type is not Own, tapping an item opens
 * its details, and a menu result chooses edit or delete. Deleting marks the exercise as deleted in
 * the database and cache, removes it from all three in-memory lists and broadcasts the removed
 * exercise under Constrant.RemoveExerciseFromList.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Extensions;
using Elronix.ViewModels.Shared;
using Elronix.ViewModels.Workout;
using Elronix.Pages.Excercises;
using Elronix.Pages.Workout;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Elronix.Helpers;
using Xamarin.Forms;
using XF.Material.Forms.Models;

namespace Elronix.ViewModels.Excercises
{
    public class ExerciseListViewModel : BaseViewModel
    {
        /// <summary>
        /// The full, name-sorted set that search filters from. Deletions keep it in step with
        /// ExcercisesDetails.
        /// </summary>
        private readonly List<ExcerciseDetailsViewModel> _allExercises;
        internal List<ExcerciseDetailsViewModel> AllExercises => _allExercises;

        private List<Excercise> _excercises = new List<Excercise>();
        public List<Excercise> Excercises
        {
            get => _excercises;
            set
            {
                _excercises = value;
            }
        }


        public string ExcerciseTypeName { get; private set; }

        private bool _ownExcercises;
        public bool OwnExcercises
        {
            get => _ownExcercises;
            set => SetValue(ref _ownExcercises, value);
        }

        private ObservableCollection<ExcerciseDetailsViewModel> _excercisesDetails = new ObservableCollection<ExcerciseDetailsViewModel>();
        public ObservableCollection<ExcerciseDetailsViewModel> ExcercisesDetails
        {
            get => _excercisesDetails;
            set => _excercisesDetails = value;
        }

        #region BUTTONS
        public ICommand CloseModalCommand { get; private set; }
        public ICommand ShowExerciseDetailsCommand { get; private set; }
        public ICommand CreateOwnExcerciseCommand { get; private set; }
        public ICommand ManageOwnExcercisesCommand { get; private set; }
        public ICommand SearchExerciseCommand { get; private set; }
        #endregion
        
        public ExerciseListViewModel(List<Excercise> selectedExcercises, ExcerciseType exerciseType, INavigation navigation) : base(navigation)
        {
            ExcerciseTypeName = exerciseType.GetDescription().ToUpper(CultureInfo.CurrentCulture);
            // OwnExcercises decides below whether tapping an item opens the details page.
            OwnExcercises = exerciseType == ExcerciseType.Own;

            Excercises = selectedExcercises;
            _allExercises = new List<ExcerciseDetailsViewModel>();
            // With a null or empty input, both lists stay empty.
            if (Excercises?.Count > 0)
            {
                _allExercises = new List<ExcerciseDetailsViewModel>();
                Excercises.ForEach(e =>
                {
                    _allExercises.Add(new ExcerciseDetailsViewModel(e));
                });
                _allExercises = _allExercises.OrderBy(e => e.Name).ToList();
                ExcercisesDetails = new ObservableCollection<ExcerciseDetailsViewModel>(_allExercises);
            }
            
            CloseModalCommand = new Command(async () => await CloseModal().ConfigureAwait(false));
            CreateOwnExcerciseCommand = new Command(async () => await CreateOwnExcercise().ConfigureAwait(false));
            ShowExerciseDetailsCommand = new Command<ExcerciseDetailsViewModel>(async (exercise) => await ShowExerciseDetails(exercise).ConfigureAwait(false));
            ManageOwnExcercisesCommand = new Command<MaterialMenuResult>(async (result) => await TakeAction(result).ConfigureAwait(false));
            SearchExerciseCommand = new Command<string>((searchQuery) => SearchExercises(searchQuery));
        }

        private async Task ShowExerciseDetails(ExcerciseDetailsViewModel exercise)
        {
            // Tapping does nothing in an own-exercise list, and nothing when the id is not found
            // in Excercises.
            if (OwnExcercises == false)
            {
                var fullExcerciseDetails = Excercises.FirstOrDefault(e => e.Id == exercise.ExerciseId);
                if (fullExcerciseDetails != null)
                {
                    await Navigation.PushModalAsync(new ShowExerciseDetailsPage(fullExcerciseDetails)).ConfigureAwait(true);
                }
            }
        }

        /// <summary>
        /// Refills the existing collection instead of replacing it, so a view bound to it sees the
        /// change through collection events. Matching is a case-insensitive substring test on the
        /// name: "pre" matches "Bench Press".
        /// </summary>
        private void SearchExercises(string searchQuery)
        {
            if (string.IsNullOrEmpty(searchQuery))
            {
                ExcercisesDetails.Clear();
                
                foreach (var exercise in _allExercises)
                {
                    ExcercisesDetails.Add(exercise);
                }
            }
            else
            {
                ExcercisesDetails.Clear();

                foreach (var exercise in _allExercises)
                {
                    if (exercise.Name.ToUpperInvariant().Contains(searchQuery.ToUpperInvariant()))
                    {
                        ExcercisesDetails.Add(exercise);
                    }
                }
            }
        }

        private async Task TakeAction(MaterialMenuResult result)
        {

            // Menu item 0 edits and item 1 deletes, and any other index does nothing. The menu
            // parameter is expected to be the row's ExcerciseDetailsViewModel.
            if (result.Index == 0)
            {
                var excercise = ApplicationCache.GetExcerciseFromCache((result.Parameter as ExcerciseDetailsViewModel).ExerciseId);
                if (excercise != null)
                {
                    // The edit page gets the displayed collection as well as the exercise taken
                    // from the application cache.
                    await Navigation.PushModalAsync(new EditExercisePage(excercise, ExcercisesDetails)).ConfigureAwait(true);
                }
            }
            else if (result.Index == 1)
            {
                var vm = result.Parameter as ExcerciseDetailsViewModel;
                await DeleteExcercise(vm).ConfigureAwait(false);
            }
        }

        private async Task DeleteExcercise(ExcerciseDetailsViewModel excerciseVM)
        {
            // Nothing changes unless the user confirms the dialog.
            var delete = await Application.Current.MainPage.DisplayAlert(Resources.AppResources.CommunicationDeleteTitle, Resources.AppResources.CommunicationDeleteExcerciseQuestion + " " + excerciseVM.Name, Resources.AppResources.CommunicationYes, Resources.AppResources.CommunicationNo).ConfigureAwait(true);
            if (delete)
            {
                var excercise = DatabaseManagerSingleton.Instance.Get<Excercise>(excerciseVM.ExerciseId);
                if (excercise != null)
                {
                    // The row stays in the database with IsDeleted set instead of being removed.
                    excercise.IsDeleted = true;
                    DatabaseManagerSingleton.Instance.Update(excercise);
                    ExcercisesDetails.Remove(excerciseVM);
                    _allExercises.Remove(excerciseVM);
                    ApplicationCache.UpdateExercise(excercise);
                    // First throws if the exercise is not in Excercises. By then the database, the
                    // cache and both view lists have already been updated.
                    var deleteExcercise = Excercises.First(e => e.Id == excerciseVM.ExerciseId);
                    Excercises.Remove(deleteExcercise);
                    MessagingCenter.Send(deleteExcercise, Constrant.RemoveExerciseFromList);
                }
            }
        }

        private async Task CreateOwnExcercise()
        {
            await Navigation.PushModalAsync(new CreateOwnExcercisePage(this)).ConfigureAwait(true);
        }


        private async Task CloseModal()
        {
            // Pops without animation, and only when a modal page is open.
            if (Navigation.ModalStack.Count > 0)
            {
                await Navigation.PopModalAsync(false).ConfigureAwait(false);
            }
        }
    }
}

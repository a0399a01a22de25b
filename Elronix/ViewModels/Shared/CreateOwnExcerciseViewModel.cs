/*
 * Saves a user-defined exercise and feeds it into the list it was opened from. Each public
 * constructor takes either an AddExcerciseViewModel or an ExerciseListViewModel and binds the save
 * command to that source's three lists. Saving rejects a name an own exercise already has, then
 * checks the required fields, writes the new Excercise to the database and the application cache,
 * adds it to the source lists, broadcasts it and closes the modal.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.ViewModels.Excercises;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elronix.ViewModels.Shared
{
    public class CreateOwnExcerciseViewModel : OwnExcerciseViewModel
    {
        public string Title { get; set; }
        public ICommand SaveExcerciseCommand { get; private set; }

        #region Constructor
        /// <summary>
        /// Weight and repeats start switched on, so the at-least-one check below passes unless the
        /// user turns both off.
        /// </summary>
        protected CreateOwnExcerciseViewModel(INavigation navigation) : base(navigation)
        {
            HasWeight = true;
            HasRepeats = true;
        }

        public CreateOwnExcerciseViewModel(INavigation navigation, AddExcerciseViewModel addExcerciseViewModel) : this(navigation)
        {
            Title = addExcerciseViewModel?.ExerciseTypeName;
            // The source view model is captured, so saving adds to its collections in place.
            SaveExcerciseCommand = new Command(async vm => await SaveExcercise(addExcerciseViewModel.Exercises, addExcerciseViewModel.ExercisesDetails, addExcerciseViewModel.AllExercises).ConfigureAwait(false));
        }

        public CreateOwnExcerciseViewModel(INavigation navigation, ExerciseListViewModel exerciseListViewModel) : this(navigation)
        {
            Title = exerciseListViewModel?.ExcerciseTypeName;
            SaveExcerciseCommand = new Command(async vm => await SaveExcercise(exerciseListViewModel.Excercises, exerciseListViewModel.ExcercisesDetails, exerciseListViewModel.AllExercises).ConfigureAwait(false));
        }
        #endregion Constructor

        #region Private Methods
        /// <summary>
        /// Both error flags are cleared first so a retry shows no stale error; the duplicate check
        /// runs before field validation, so a name clash is reported even when other fields are
        /// missing.
        /// </summary>
        private async Task SaveExcercise(List<Excercise> exercisesList, ObservableCollection<ExcerciseDetailsViewModel> exercisesDetailsList, List<ExcerciseDetailsViewModel> allExercisesList)
        {
            ExerciseAlreadyExistError = false;
            ShowErrorInformation = false;

            // Single quotes are doubled to escape the name in the SQL literal, and LIKE's wildcards
            // are escaped so they match only themselves; LIKE also makes the duplicate check
            // case-insensitive for ASCII letters.
            var ownExercise = DatabaseManagerSingleton.Instance.Get<Excercise>("Select * FROM excercises" +
                                                                               " where IsOwn = 1" +
                                                                               " AND OwnName LIKE '" + Name?.Replace("'", "''").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_") + "' ESCAPE '\\'")
                                                               .FirstOrDefault();
            if (ownExercise != null)
            {
                ExerciseAlreadyExistError = true;
                return;
            }
            
            // Needs a name, a body part and at least one of weight or repeats; e.g. HasWeight and
            // HasRepeats both false fails even with a name and body part set.
            if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(SelectedBodyPart) || (!HasWeight && !HasRepeats))
            {
                ShowErrorInformation = true;
                return;
            }

            var newExercise = CreateNewExercise();

            // Stored in both the database and ApplicationCache before any list is touched.
            DatabaseManagerSingleton.Instance.Add(newExercise);
            ApplicationCache.AddExercise(newExercise);

            if(exercisesList == null)
            {
                exercisesList = new List<Excercise>();
            }
            exercisesList.Add(newExercise);

            if(exercisesDetailsList == null)
            {
                exercisesDetailsList = new ObservableCollection<ExcerciseDetailsViewModel>();
            }

            // One details object goes into both the shown and the full list, so later changes to
            // its Name reach both.
            var newExerciseDetails = new ExcerciseDetailsViewModel(newExercise);
            exercisesDetailsList.Add(newExerciseDetails);
            // The search rebuilds the shown list from this one.
            allExercisesList.Add(newExerciseDetails);

            // ChoseExcerciseTypeViewModel adds the new Excercise to its collection on this
            // message.
            MessagingCenter.Send(newExercise, Constrant.UpdateExerciseList);

            await CloseModal().ConfigureAwait(false);
        }

        /// <summary>
        /// Own exercises carry their name in OwnName and fixed icon and image files; the type comes
        /// from GetExerciseType.
        /// </summary>
        private Excercise CreateNewExercise()
        {
            return new Excercise()
            {
                Type = GetExerciseType(),
                IsOwn = true,
                HasRepeats = HasRepeats,
                HasWeight = HasWeight,
                OwnName = Name,
                Icon = "own_excercise_icon.png",
                Image = "default_excercise.png"
            };
        }
        #endregion Private Methods
    }
}

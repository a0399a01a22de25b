/*
 * Shared base for the forms that create or edit a user's own exercise. It holds the form fields
 * and error flags and offers every ExcerciseType description except All and Own as a body part. It
 * also maps the chosen description back to its enum value.
 */
using Elronix.Domain;
using Elronix.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Elronix.ViewModels.Excercises
{
    public abstract class OwnExcerciseViewModel: BaseViewModel
    {
        private string _name;
        public string Name
        {
            get => _name;
            set => SetValue(ref _name, value);
        }

        private bool _hasRepeats;
        public bool HasRepeats
        {
            get => _hasRepeats;
            set => SetValue(ref _hasRepeats, value);
        }

        private bool _hasWeight;
        public bool HasWeight
        {
            get => _hasWeight;
            set => SetValue(ref _hasWeight, value);
        }

        private bool _showErrorInformation;
        public bool ShowErrorInformation
        {
            get => _showErrorInformation;
            set => SetValue(ref _showErrorInformation, value);
        }

        private bool _excerciseAlreadyExistError;
        public bool ExerciseAlreadyExistError
        {
            get => _excerciseAlreadyExistError;
            set => SetValue(ref _excerciseAlreadyExistError, value);
        }

        public List<string> BodyPartList { get; set; }
        public string SelectedBodyPart { get; set; }

        public ICommand CloseModalCommand { get; private set; }

        protected OwnExcerciseViewModel(INavigation navigation) : base(navigation)
        {
            // The command parameter is ignored, and the command only closes the top modal page.
            CloseModalCommand = new Command<object>(async (vm) => await CloseModal().ConfigureAwait(false));
            PrepareBodyParts();
        }

        /// <summary>
        /// The list follows the enum's value order, with All and Own left out.
        /// </summary>
        protected void PrepareBodyParts()
        {
            BodyPartList = new List<string>();
            var bodyParts = Enum.GetValues(typeof(ExcerciseType));

            foreach (ExcerciseType bodyPart in bodyParts)
            {
                if (bodyPart == ExcerciseType.All || bodyPart == ExcerciseType.Own)
                {
                    continue;
                }
                else
                {
                    BodyPartList.Add(bodyPart.GetDescription());
                }
            }
        }

        /// <summary>
        /// Returns the first enum value whose description equals SelectedBodyPart in an exact,
        /// case-sensitive match. A null or unmatched selection falls back to Own.
        /// </summary>
        protected ExcerciseType GetExerciseType()
        {
            var exerciseTypeValues = Enum.GetValues(typeof(ExcerciseType));

            foreach (ExcerciseType bodyPart in exerciseTypeValues)
            {
                if (SelectedBodyPart == bodyPart.GetDescription())
                {
                    return bodyPart;
                }
            }
            return ExcerciseType.Own;
        }

        protected async Task CloseModal()
        {
           await Navigation.PopModalAsync().ConfigureAwait(false);
        }
    }
}

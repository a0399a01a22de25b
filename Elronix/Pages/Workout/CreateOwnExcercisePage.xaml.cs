/*
 * Builds the exercise-creation page and binds it to a view model made from the page's Navigation
 * and whichever view model opened it.
 */
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Shared;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateOwnExcercisePage
    {
        protected CreateOwnExcercisePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() loads the XAML before BindingContext is set.
        /// </summary>
        public CreateOwnExcercisePage(AddExcerciseViewModel addExcerciseViewModel) : this()
        {
            BindingContext = new CreateOwnExcerciseViewModel(Navigation, addExcerciseViewModel);
        }
        public CreateOwnExcercisePage(ExerciseListViewModel exerciseListViewModel) : this()
        {
            BindingContext = new CreateOwnExcerciseViewModel(Navigation, exerciseListViewModel);
        }
    }
}

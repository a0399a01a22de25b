/*
 * Shows a page for editing an exercise, bound to a view model built from the exercise, the shared
 * details list and this page's navigation.
 */
using Elronix.Domain;
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Shared;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Excercises
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditExercisePage : ContentPage
    {
        public EditExercisePage(Excercise excercise, ObservableCollection<ExcerciseDetailsViewModel>exercisesDetailsList)
        {
            // The context is set before InitializeComponent, so the XAML bindings find the view
            // model as they are created.
            BindingContext = new EditExcerciseViewModel(Navigation, excercise, exercisesDetailsList);
            InitializeComponent();
        }

    }
}

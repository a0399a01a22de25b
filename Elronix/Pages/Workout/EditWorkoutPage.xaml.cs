/*
 * Shows a page whose XAML binds to an EditWorkoutViewModel built from the given workout and its
 * statistics.
 */
using Elronix.ViewModels.Workout;
using Elronix.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditWorkoutPage : ContentPage
    {
        public EditWorkoutPage(Domain.Workout workout, WorkoutStatistics workoutStatistic)
        {
            // The context is set before InitializeComponent, so the XAML's bindings already have
            // the view model when the page loads.
            BindingContext = new EditWorkoutViewModel(Navigation, workout, workoutStatistic);
            InitializeComponent();
        }
    }
}

/*
 * Builds the page from its compiled XAML layout, then binds it to a view model holding this page's
 * navigation.
 */
using Elronix.ViewModels.Workout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SavedWorkoutsPage : ContentPage
    {
        public SavedWorkoutsPage()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so the bindings declared in the XAML resolve
            // against this view model.
            this.BindingContext = new PreparedRoutineViewModel(this.Navigation);
        }
    }
}

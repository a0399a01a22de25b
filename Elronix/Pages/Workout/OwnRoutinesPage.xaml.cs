/*
 * Workout routines page bound to a view model that is given this page's navigation.
 */
namespace Elronix.Pages.Workout {
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class OwnRoutinesPage : Xamarin.Forms.ContentPage {
        
        public OwnRoutinesPage() {
            // Assigned before InitializeComponent so XAML bindings find their context when they
            // are created.
            this.BindingContext = new Elronix.ViewModels.Workout.OwnRoutineViewModel(this.Navigation);
            this.InitializeComponent();
        }
    }
}

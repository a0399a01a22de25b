/*
 * Shows a XAML page bound to a view model supplied by the caller, and drops this page's
 * add-message subscription each time the page leaves the screen.
 */
using Elronix.Domain;
using Elronix.ViewModels.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Profil
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditRecordsPage : ContentPage
    {
        public EditRecordsPage(EditRecordsViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Removes any subscription held by this page for ADD messages sent by a Record with an
            // Excercise argument.
            MessagingCenter.Unsubscribe<Record, Excercise>(this, Constrant.ADD);
        }
    }
}

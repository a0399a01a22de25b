/*
 * A Xamarin.Forms page that loads its compiled XAML layout and binds it to a caller-supplied
 * measurement-editing view model.
 */
using Elronix.ViewModels.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Profil
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMeasurementsPage : ContentPage
    {
        public EditMeasurementsPage(EditMeasurementsViewModel editMeasurementsViewModel)
        {
            InitializeComponent();

            // The XAML bindings created by InitializeComponent resolve against this view model.
            BindingContext = editMeasurementsViewModel;
        }
    }
}

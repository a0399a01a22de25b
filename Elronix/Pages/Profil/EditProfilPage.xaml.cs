/*
 * Builds a XAML-compiled Xamarin.Forms page and binds its controls to a caller-supplied view
 * model.
 */
using Elronix.ViewModels;
using Elronix.ViewModels.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Profil
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditProfilPage : ContentPage
    {
        public EditProfilPage(EditProfilViewModel editProfilViewModel)
        {
            InitializeComponent();
            // Bindings declared in the XAML resolve against this view model.
            BindingContext = editProfilViewModel;
        }

    }
}

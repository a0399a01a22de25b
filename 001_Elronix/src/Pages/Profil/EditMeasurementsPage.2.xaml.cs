using Elronix.Helper;
using Elronix.ViewModel.ProfileViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI.Dialogs;

namespace Elronix.Pages.Profil
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMeasurementsPage : ContentPage
    {

    }
}

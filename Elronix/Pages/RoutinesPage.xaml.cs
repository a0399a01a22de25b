/*
 * Code-behind that loads the compiled XAML, binds the page to a view model given its Navigation,
 * and sets an icon glyph.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elronix.Data;

namespace Elronix.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoutinesPage : ContentPage
    {
        public RoutinesPage()
        {
            // Must run first, because it creates AddRutineButtonIcon, which is set below.
            InitializeComponent();

            BindingContext = new ViewModels.Rutines.RutinesMainViewModel(Navigation);
            AddRutineButtonIcon.Text = IconFont.Plus; 
        }
    }
}

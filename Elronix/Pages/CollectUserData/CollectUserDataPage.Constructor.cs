/*
 * Constructs the page and loads its XAML-defined layout into this partial class.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.CollectUserData
{
    public partial class CollectUserDataPage : ContentPage
    {
        public CollectUserDataPage()
        {
            // Must run before named XAML elements are used, since it creates them.
            InitializeComponent();
        }
    }
}

/*
 * Exercise guide page whose XAML binds to an ExerciseGuideViewModel that receives this page's
 * Navigation.
 */
using Elronix.Domain;
using Elronix.Resources;
using Elronix.ViewModels;
using Elronix.ViewModels.Excercises;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Excercises
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExcerciseGuidePage : ContentPage
    {
        public ExcerciseGuidePage()
        {
            // Set before InitializeComponent, so bindings have the view model as they are created.
            BindingContext = new ExerciseGuideViewModel(Navigation);
            InitializeComponent();

        }
    }
}

/*
 * Shows one exercise by giving it, with this page's navigation, to a view model that the XAML
 * layout binds to.
 */
using Elronix.Domain;
using Elronix.ViewModels.Excercises;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Excercises
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShowExerciseDetailsPage : ContentPage
    {
        public ShowExerciseDetailsPage(Excercise exercise)
        {
            // The context is set before the layout is built, so bindings created from the XAML
            // resolve against this view model straight away.
            BindingContext = new ShowExerciseDetailsViewModel(Navigation, exercise);

            InitializeComponent();
        }
    }
}

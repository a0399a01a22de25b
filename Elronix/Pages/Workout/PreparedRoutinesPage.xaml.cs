/*
 * Page for prepared workout routines, bound to a view model that gets this page's navigation.
 */
using Elronix.ViewModels.Workout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PreparedRoutinesPage : ContentPage
	{
		public PreparedRoutinesPage()
		{
			// Set before InitializeComponent, so the XAML bindings already have this view model as
			// they are built.
			BindingContext = new PreparedRoutineViewModel(Navigation);
			InitializeComponent();
		}
	}
}

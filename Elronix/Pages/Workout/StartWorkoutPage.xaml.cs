/*
 * Loads the page's compiled XAML, then binds it to a workout-start view model that is given this
 * page's navigation.
 */
using Elronix.ViewModels.Workout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elronix.Resources;

namespace Elronix.Pages.Workout
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class StartWorkoutPage : ContentPage
	{
		public StartWorkoutPage()
		{
			InitializeComponent();
			BindingContext = new StartWorkoutViewModel(Navigation);
		}
	}
}

/*
 * Empty view model that only hands the navigation to its base.
 */
using Xamarin.Forms;

namespace Elronix.ViewModels.Workout
{
    public class RoutineTabbedPageViewModel : BaseViewModel
    {
        public RoutineTabbedPageViewModel(INavigation navigation) : base(navigation)
        {
        }
    }
}

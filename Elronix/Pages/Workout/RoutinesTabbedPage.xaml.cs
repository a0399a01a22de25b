/*
 * Builds a tabbed page of two routine lists, own and prepared, created in code with localized
 * titles, with the first tab selected.
 */
using Elronix.ViewModels.Workout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Elronix.Resources;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RoutinesTabbedPage : TabbedPage
    {
        public RoutinesTabbedPage()
        {
            BindingContext = new RoutineTabbedPageViewModel(this.Navigation);
            InitializeComponent();

            var ownRoutinesPage = new OwnRoutinesPage() { Title = AppResources.OwnExcercisesSet };
            var preparedRoutinesPage = new PreparedRoutinesPage() { Title = AppResources.PreparedExcercisesSet };

            // Drops any children the XAML declared, so only the two pages added below appear as
            // tabs.
            Children.Clear();

            // Add them manually.
            Children.Add(ownRoutinesPage);
            Children.Add(preparedRoutinesPage);

            // Index 0 is the own-routines page because it was added first.
            CurrentPage = Children[0];
        }
    }
}

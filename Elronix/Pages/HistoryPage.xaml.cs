/*
 * Binds the workout history page to a HistoryViewModel given the page's navigation, and has it
 * fill its month list when the page appears empty.
 */
using Elronix.ViewModels;
using Elronix.ViewModels.History;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class HistoryPage : ContentPage
    {
        private HistoryPage WorkoutHistory;

        public HistoryPage()
        {
            InitializeComponent();
            BuildPage();
            this.BindingContext = new HistoryViewModel(Navigation);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Loading runs only while the list is empty, so returning to the page keeps items
            // already collected.
            if (BindingContext is HistoryViewModel vm && vm.CollectedMonthWorkouts.Count == 0)            
            {
                vm.IsRefreshing = true;

                if(vm.InitializeListCommand.CanExecute(null))
                    vm.InitializeListCommand.Execute(null);

                vm.IsRefreshing = false;
            }
        }
    }
}

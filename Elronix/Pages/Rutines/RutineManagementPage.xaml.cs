/*
 * Shows a routine's exercises in a grouped list backed by a RutineManagementViewModel. Scroll
 * messages jump the list to the last entry of the named exercise, and the back button is
 * redirected to the view model's close command.
 */
using Elronix.Data;
using Elronix.Helpers;
using Elronix.ViewModels.Rutines;
using Elronix.ViewModels.Shared;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Rutines
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RutineManagementPage : ContentPage
    {
        public RutineManagementPage(AddOrEditRutineViewModel rutineViewModel)
        {
            InitializeComponent();
            ExerciseListView.ItemTemplate = new DataTemplate(new ExerciseSetCellTemplate().LoadDataTemplate);
            BindingContext = new RutineManagementViewModel(Navigation, rutineViewModel);
            
            MessagingCenter.Subscribe<ScroolExerciseToBottom>(this, Constrant.ScroolListViewToBottom, message => ScrollToExercise(message));
        }

        private void ScrollToExercise(ScroolExerciseToBottom message)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    var exercise = ExerciseListView.ItemsSource.Cast<RutineExcerciseViewModel>().FirstOrDefault(e => e.ExcerciseName == message.Exercise.ExcerciseName);
                    // Each exercise group is enumerable, and its last entry becomes the scroll
                    // target, shown at the top of the list.
                    var target = exercise?.LastOrDefault();
                    ExerciseListView.ScrollTo(target!, exercise!, ScrollToPosition.Start, true);
                }
                catch (Exception ex)
                {
                    // Lookup or scroll failures are reported to analytics rather than escaping the
                    // main-thread callback.
                    AnatylicsHelper.InformAboutError("scroolToRoutine", ex.Message, "rout-mana-page");
                }

            });

        }
        protected override bool OnBackButtonPressed()
        {
            RutineManagementViewModel viewModel = (RutineManagementViewModel)BindingContext;
            if (viewModel.CloseModalCommand.CanExecute(null))
            {
                viewModel.CloseModalCommand.Execute(null);
            }
            // Returning true always blocks default back navigation, so the page closes only
            // through the command.
            return true;
        }

        
    }
}

/*
 * Page for recording a finished workout: it creates its view model with the page's navigation,
 * lets the user pick the workout day, and scrolls the exercise list when a ScroolExerciseToBottom
 * message arrives. The list templates come from the page's resources and from
 * ExerciseHeaderTemplate.
 */
using Elronix.Data;
using Elronix.Helpers;
using Elronix.ViewModels.History;
using Elronix.ViewModels.Rutines;
using Elronix.ViewModels.Shared;
using Syncfusion.XForms.Pickers;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.History
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCompletedWorkoutPage : ContentPage
    {
        public AddCompletedWorkoutPage()
        {
            InitializeComponent();
            BuildPage();
            BindingContext = new AddCompletedWorkoutViewModel(Navigation);

            MessagingCenter.Subscribe<ScroolExerciseToBottom>(this, Constrant.ScroolListViewToBottom, message =>
            {   
                // scrool to bottom of new excercise
                Device.BeginInvokeOnMainThread(() =>
                {
                    try
                    {
                        // Matching is by exercise name, so when names repeat, the first group in
                        // the list wins.
                        var excercise = ExerciseListView.ItemsSource.Cast<RutineExcerciseViewModel>().FirstOrDefault(e => e.ExcerciseName == message.Exercise.ExcerciseName);
                        // Each exercise group enumerates its series. If no group matches, both
                        // values stay null.
                        SeriesViewModel lastSerie = excercise?.LastOrDefault();
                        ExerciseListView.ScrollTo(lastSerie, excercise, ScrollToPosition.MakeVisible, true);
                    }
                    catch(Exception ex)
                    {
                        // Errors are reported to analytics instead of crashing the page.
                        AnatylicsHelper.InformAboutError("scroolToRoutine", ex.Message, "rout-mana-page");
                    }
                });
            });

            // Future dates cannot be chosen.
            dayPicker.MaximumDate = DateTime.Now;
        }


        private object LoadGroupHeaderTemplate() => new ExerciseHeaderTemplate { parentValues = new object[] { this } }.LoadDataTemplate();

        private object LoadExerciseTemplate() => ((DataTemplate)Resources["SeriesTemplate"]).CreateContent();

        private void ShowDayPicker(object sender, EventArgs e)
        {
            dayPicker.IsOpen = true;
        }

        private void SetDay(object sender, EventArgs e)
        {
            if(BindingContext is AddCompletedWorkoutViewModel viewmodel)
            {
                viewmodel.Day = dayPicker.Date;
                // The picker closes only when the binding context is the expected view model.
                dayPicker.IsOpen = false;
            }
        }
    }
}

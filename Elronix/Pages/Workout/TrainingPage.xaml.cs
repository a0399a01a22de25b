/*
 * Code-behind for a workout training screen whose state lives in a TrainingViewModel built from
 * the passed workout. Page lifecycle events route into view-model commands: the back button runs
 * the finish command, and leaving the page runs the save-unfinished command. The series list
 * scrolls to keep its last series visible. Checking a series box can broadcast a countdown-start
 * message, but only after the page has appeared.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Elronix.ViewModels.Workout;
using Elronix.ViewModels.Shared;
using Elronix.Data;

namespace Elronix.Pages.Workout
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TrainingPage : ContentPage
    {
        private bool _isLoaded = false;
        public TrainingPage(WorkoutViewModel workout)
        {
            InitializeComponent();
            ExercisesCarousel.ItemTemplate = new DataTemplate(new ExerciseTemplateLoader { root = this }.LoadDataTemplate);

            BindingContext = new TrainingViewModel(Navigation, workout);
        }

        protected override bool OnBackButtonPressed()
        {
            TrainingViewModel viewModel = (TrainingViewModel)BindingContext;

            if (viewModel.FinishWorkoutCommand.CanExecute(null))
            {
                viewModel.FinishWorkoutCommand.Execute(null);
            }

            // Returning true always consumes the back press, so default handling never pops the
            // page; leaving depends on what the finish command does.
            return true;
        }

        private void SeriesListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            var listView = sender as ListView;
            TrainingViewModel viewModel = (TrainingViewModel)BindingContext;
            int itemIndex = e.ItemIndex;

            // The guard skips an ActiveExercise of -1 or one at or past the end of Exercises.
            if (viewModel.Exercises.Count > viewModel.ActiveExercise && viewModel.ActiveExercise != -1)
            {
                ExerciseViewModel exercice = viewModel.Exercises[viewModel.ActiveExercise];
                int exerciseCount = exercice.Count;

                // Only the appearance of the last series triggers a scroll; for example, with 4
                // series, item 3 appearing scrolls to series[3].
                if (exerciseCount - 1 == itemIndex)
                {
                    if (exerciseCount != 0)
                    {
                        exerciseCount--;
                    }

                    SeriesViewModel series = exercice[exerciseCount];

                    listView.ScrollTo(series, ScrollToPosition.MakeVisible, true);
                }
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            TrainingViewModel viewModel = (TrainingViewModel)BindingContext;

            if (viewModel.SaveUnfinishedWorkoutCommand.CanExecute(null))
            {
                viewModel.SaveUnfinishedWorkoutCommand.Execute(null);
            }
        }

        protected override void OnAppearing()
        {
            _isLoaded = true;

            base.OnAppearing();
        }

        private void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            if (UserSettings.StartAfterFinishedSeries)
            {
                if (e.Value)
                {
                    // _isLoaded is set in OnAppearing, so checkbox changes raised before the page
                    // first appears send no message.
                    if (_isLoaded)
                    {
                        StartCountdownAfterFinishedSeries startCountdownAfterFinishedSeries = new StartCountdownAfterFinishedSeries();

                        MessagingCenter.Send(startCountdownAfterFinishedSeries, Constrant.StartCountdownAfterFinishedSeries);
                    }
                }
            }
        }
    }
}

/*
 * Builds the workout details page: the parameterless constructor loads the XAML and sets the list
 * templates, and the other chains to it, binds a details view model and keeps the statistics list
 * sized to its rows.
 */
using Elronix.Controls;
using Elronix.Resources;
using Elronix.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Workout
{
    public partial class WorkoutDetailsPage : ContentPage
    {
        public WorkoutDetailsPage()
        {
            // Must run first, because the named list views used below exist only after it.
            InitializeComponent();
            ExercisesListView.GroupHeaderTemplate = CreateExerciseItemTemplate();
            StatsListView.ItemTemplate = new DataTemplate(LoadExerciseStatsTemplate);
        }

        public WorkoutDetailsPage(Domain.Workout workout, string title, bool summary) : this()
        {
            var viewModel = new ViewModels.Workout.WorkoutDetailsViewModel(Navigation, workout, title, summary);
            BindingContext = viewModel;
            // The statistics list sits in the page's header, so it is as tall as its rows.
            void FitStatistics() => StatsListView.HeightRequest = viewModel.ExcerciseWeightStatisticCount * StatsListView.RowHeight;
            // Sets the height once up front; for example, 3 statistics with a row height of 40
            // give 120.
            FitStatistics();
            // Refits on every property change, whichever property changed.
            viewModel.PropertyChanged += (s, e) => FitStatistics();
        }
    }
}

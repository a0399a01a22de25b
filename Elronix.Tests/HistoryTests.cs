/*
 * Checks the History tab, at index 0: grouping by month, workout details, editing, deleting,
 * repeating, adding a past workout and the overall statistics. Workouts are stored with
 * FinishedWorkout before StartAppPastFirstRun, so the history view model finds them when the app
 * starts. OpenDetails acts as a tap on a row would. It builds a month card from the
 * CollectionView's ItemTemplate, adds it to the page layout and binds it to one month. It then
 * runs the first row's tap command, after which the details page is the top context. Each details
 * modal must be closed before another is opened, since Top returns the top modal.
 */
using System;
using System.Linq;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Pages;
using Elronix.Pages.History;
using Elronix.Pages.Statistics;
using Elronix.Pages.Workout;
using Elronix.ViewModels.History;
using Elronix.ViewModels.Statistics;
using Elronix.ViewModels.Workout;
using Syncfusion.XForms.Pickers;
using Xamarin.Forms;
using XF.Material.Forms.Models;
using Xunit;

namespace Elronix.Tests
{
    public class HistoryTests : AppHost
    {
        private const int HistoryTab = 0;
        /// <summary>
        /// Taken once per test class; one month back from now always falls in the previous calendar
        /// month, so these workouts form a second month group.
        /// </summary>
        private static readonly DateTime LastMonth = DateTime.Now.AddMonths(-1);

        private static TabbedPage OpenHistory()
        {
            var main = StartAppPastFirstRun();
            main.CurrentPage = main.Children[HistoryTab];
            return main;
        }

        /// <summary>Taps the first workout row of the month card at that index.</summary>
        private static WorkoutDetailsViewModel OpenDetails(TabbedPage main, int month)
        {
            var page = (HistoryPage)Top(main, HistoryTab);
            var history = (HistoryViewModel)page.BindingContext;
            // CreateContent builds a fresh card view from the month template.
            var card = (View)Find<CollectionView>(page).Single().ItemTemplate.CreateContent();
            ((Layout<View>)page.Content).Children.Add(card);
            // Index 0 is the newest month: the assertions below expect the current month first and
            // last month second.
            card.BindingContext = history.CollectedMonthWorkouts[month];
            // The first StackLayout with an items source is the card's row list, and its first
            // child is the frame of its first workout.
            var row = (Frame)Find<StackLayout>(card).First(s => BindableLayout.GetItemsSource(s) != null).Children[0];
            var tap = (TapGestureRecognizer)row.GestureRecognizers.Single();
            // Runs the tap's command with its parameter, exactly as a tap on the row would.
            tap.Command.Execute(tap.CommandParameter);
            return Context<WorkoutDetailsViewModel>(main, HistoryTab);
        }

        [Fact]
        public void HistoryListsTheMonthsWithTheirWorkouts()
        {
            var longWorkout = FinishedWorkout(LastMonth, (ExcerciseName.BarbellBenchPress, 10, 50));
            var statistics = DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(longWorkout.Id);
            // A 25-hour duration checks that the time shows as "25:00:00" and does not roll over
            // into a day.
            statistics.TimeSpanTicks = TimeSpan.FromHours(25).Ticks;
            DatabaseManagerSingleton.Instance.Update(statistics);
            FinishedWorkout(DateTime.Now, (ExcerciseName.Pullup, 8, 0));
            FinishedWorkout(DateTime.Now.AddMinutes(-5), (ExcerciseName.Pullup, 6, 0));

            var history = Context<HistoryViewModel>(OpenHistory(), HistoryTab);

            // The current month holds the two pullup workouts and last month holds the single
            // bench press workout.
            Assert.Equal(new[] { 2, 1 }, history.CollectedMonthWorkouts.Select(m => m.Workouts.Count));
            Assert.Equal("25:00:00", history.CollectedMonthWorkouts[1].Duration);
            Assert.True(history.CollectedMonthWorkouts[0].IsExpanded);
            Assert.False(history.ShowNoWorkoutText);
        }

        [Fact]
        public void DetailsShowTheWorkoutsStatisticsAndRecords()
        {
            FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 10, 50), (ExcerciseName.BarbellBenchPress, 5, 70));
            // With no sets given, FinishedWorkout stores a workout without exercises, whose
            // details show "0 kg".
            FinishedWorkout(LastMonth);

            var main = OpenHistory();
            Assert.Equal("0 kg", OpenDetails(main, 1).MaxLiftedLoad);
            // Closes the first details modal so that the next OpenDetails reads a fresh details
            // page.
            Context<WorkoutDetailsViewModel>(main, HistoryTab).CloseModalCommand.Execute(null);
            var details = OpenDetails(main, 0);

            Assert.Equal(2, details.SeriesCount);
            // Reps are 10 + 5 = 15, the total is 10×50 + 5×70 = 500 + 350 = 850 kg, and the
            // heaviest set and only record are 70 kg.
            Assert.Equal("15", details.RepsAmount);
            Assert.Equal("850 kg", details.TotalWeightText);
            Assert.Equal("70 kg", details.MaxLiftedLoad);
            Assert.Equal("70 kg", details.Records.Single().ExcerciseResult);
            // Both sets are grouped under their one exercise.
            Assert.Equal(2, details.Excercises.Single().Count);
            var statistics = Find<Xamarin.CommunityToolkit.UI.Views.Expander>(Top(main, HistoryTab)).Single();
            // The statistics expander hides its content until IsExpanded is set.
            Assert.False(statistics.Content.IsVisible);
            statistics.IsExpanded = true;
            Assert.True(details.ShowWeightStatistic && statistics.Content.IsVisible);
        }

        [Fact]
        public void EditedRepsAreStoredWithTheirStatistics()
        {
            var workout = FinishedWorkout(DateTime.Today.AddMinutes(30), (ExcerciseName.BarbellBenchPress, 10, 50));
            var main = OpenHistory();
            // Menu entry 0 of the details actions opens the edit page.
            OpenDetails(main, 0).ManageActionCommand.Execute(new MaterialMenuResult { Index = 0 });
            var edit = Context<EditWorkoutViewModel>(main, HistoryTab);

            // 12 reps at 50 kg give the stored load of 600.
            edit.Exercises[0][0].Repeat = 12;
            edit.Title = "Legs";
            edit.SaveWorkoutCommand.Execute(null);

            var stored = DatabaseManagerSingleton.Instance.GetSingleWorkout(workout.Id);
            Assert.Equal(12u, stored.Excercises[0].Series[0].Repeat);
            // Saving the edit keeps the workout's end date.
            Assert.Equal(workout.EndDate, stored.EndDate);
            Assert.Equal(600, DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(workout.Id).WeightedLoadTotal);
            Assert.Contains("12", Texts(Top(main, HistoryTab)));
            // The edited title "Legs" shows in the history list upper-cased as "LEGS".
            Assert.Equal("LEGS", TabContext<HistoryViewModel>(main, HistoryTab).CollectedMonthWorkouts[0].Workouts[0].Title);
        }

        [Fact]
        public void DeletedWorkoutTakesEverythingItOwnsAndLeavesTheHistory()
        {
            var workout = FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 10, 50));
            var main = OpenHistory();

            // Menu entry 1 deletes the workout.
            OpenDetails(main, 0).ManageActionCommand.Execute(new MaterialMenuResult { Index = 1 });

            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Workout>());
            Assert.Null(DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(workout.Id));
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Domain.Record>());
            // Exercise rows with RutineId 0, as FinishedWorkout stores them, must be removed with
            // the workout.
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<WorkoutExcercise>(e => e.RutineId == 0));
            Assert.Empty(Context<HistoryViewModel>(main, HistoryTab).CollectedMonthWorkouts);
            // Once the only workout is gone, the Workout tab no longer offers the previous
            // training.
            Assert.False(Context<MainWorkoutViewModel>(main, WorkoutTab).ShowPreviousTrainingContainer);
        }

        [Fact]
        public void RepeatedWorkoutStartsOnTheWorkoutTab()
        {
            var workout = FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 10, 50), (ExcerciseName.Pullup, 8, 0));
            workout.Notes = "Felt strong";
            DatabaseManagerSingleton.Instance.Update(workout);
            var main = OpenHistory();

            // Menu entry 2 repeats the workout.
            OpenDetails(main, 0).ManageActionCommand.Execute(new MaterialMenuResult { Index = 2 });

            Assert.Same(main.Children[WorkoutTab], main.CurrentPage);
            var training = Context<TrainingViewModel>(main, WorkoutTab);
            Assert.Equal(new[] { "Barbell bench press", "Pullup" }, training.Exercises.Select(e => e.ExerciseName));
            Assert.All(training.Exercises.SelectMany(e => e), set => Assert.False(set.IsFinished));
            // Repeating stores a new unfinished workout beside the finished one, so there are two
            // workouts and only one of them is finished.
            Assert.Equal(2, DatabaseManagerSingleton.Instance.GetAll<Workout>().Count);
            Assert.Single(DatabaseManagerSingleton.Instance.GetAll<Workout>(w => w.IsFinished));
        }

        [Fact]
        public void PastWorkoutIsAddedWithItsStatistics()
        {
            var main = OpenHistory();
            // Entry 1 of the history actions opens the page for adding a completed workout.
            Context<HistoryViewModel>(main, HistoryTab).HistoryActionsCommand.Execute(new MaterialMenuResult { Index = 1 });
            var page = (AddCompletedWorkoutPage)Top(main, HistoryTab);
            var add = (AddCompletedWorkoutViewModel)page.BindingContext;
            // Saving before anything is filled in stores no workout.
            add.SaveWorkoutCommand.Execute(null);
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Workout>());

            Find<SfDatePicker>(page).Single().PickDate(LastMonth.Date);
            add.StartTime = new TimeSpan(17, 0, 0);
            add.EndTime = new TimeSpan(18, 0, 0);
            add.AddExerciseCommand.Execute(null);
            ChooseExercise(main, HistoryTab, ExcerciseType.Chest, "Barbell bench press");
            add.SelectExerciseCommand.Execute(add.Exercises[0]);
            add.AddSeriesCommand.Execute(null);
            add.Exercises[0][0].Weight = "40";
            add.SaveWorkoutCommand.Execute(null);

            var workout = DatabaseManagerSingleton.Instance.GetAll<Workout>().Single();
            Assert.True(workout.IsFinished);
            // The start is the picked date plus the 17:00 StartTime.
            Assert.Equal(LastMonth.Date.AddHours(17), workout.StartDate);
            // Compared with the page's own series count, since that count is whatever
            // AddSeriesCommand left in it.
            Assert.Equal(add.Exercises[0].Count, workout.Excercises.Single().Series.Count);
            Assert.NotNull(DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(workout.Id));
            Assert.Single(Context<HistoryViewModel>(main, HistoryTab).CollectedMonthWorkouts);
        }

        [Fact]
        public void StatisticsFollowThePeriod()
        {
            FinishedWorkout(LastMonth, (ExcerciseName.BarbellBenchPress, 10, 50));
            FinishedWorkout(DateTime.Now, (ExcerciseName.Pullup, 8, 0), (ExcerciseName.Pullup, 8, 0));
            var main = OpenHistory();
            // Entry 0 of the history actions opens the overall statistics.
            Context<HistoryViewModel>(main, HistoryTab).HistoryActionsCommand.Execute(new MaterialMenuResult { Index = 0 });
            var page = (OverallStatisticsPage)Top(main, HistoryTab);
            var statistics = (OverallStatisticViewModel)page.BindingContext;
            // Reads the named statistic's value as an integer.
            int Total(string name) => Convert.ToInt32(statistics.BasicStatsList.Single(s => s.Name == name).Value);

            // The default period takes in both workouts.
            Assert.Equal(2, Total("Workout amount"));
            Find<Button>(page).Single(b => b.Text == "Month").SendClicked();
            // The Month period keeps only this month's workout, with its two pullup sets.
            Assert.Equal((1, 2), (Total("Workout amount"), Total("Series")));
            // Stepping the period down moves to last month, where one bench press workout gives 10
            // × 50 = 500 load, all of it in the chest summary.
            statistics.SetPeriodCommand.Execute(PeriodChange.Down);
            Assert.Equal((1, 500), (Total("Workout amount"), Total("Load statistic")));
            Assert.Equal(ExcerciseType.Chest, statistics.BodyPartSummaryList.Single().ExerciseType);
        }
    }
}

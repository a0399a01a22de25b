/*
 * Drives workouts on the workout tab: empty and routine-based starts, logging sets, exercise
 * actions, continuing after a restart and the rest timer. StartEmptyWorkout returns the
 * TrainingViewModel, AddExercise adds exercises through the chooser, and FinishWorkoutCommand
 * stores only sets marked finished, which the tests check in the database, statistics, records and
 * history. Program.Leave, Program.Return and Reopen move the app to the background, bring it back
 * or restart it, and the Timer and FirstSetRow helpers read the TimerView and the current card's
 * first set row. Counters for vibration, sound and notifications are read before acting, so the
 * checks compare differences and not absolute counts.
 */
using System.Linq;
using System.Threading.Tasks;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Host;
using Elronix.Pages.Workout;
using Elronix.Services;
using Elronix.ViewModels;
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Shared;
using Elronix.ViewModels.Workout;
using Elronix.Views;
using Plugin.SimpleAudioPlayer;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using XF.Material.Forms.Models;
using Xunit;

namespace Elronix.Tests
{
    public class WorkoutTests : AppHost
    {
        private static void AddExercise(TabbedPage main, TrainingViewModel training, ExcerciseType type, string name)
        {
            training.AddExerciseCommand.Execute(null);
            // As with routines, the chooser is answered right after the command opens it.
            ChooseExercise(main, WorkoutTab, type, name);
        }

        /// <summary>
        /// The training page holds exactly one TimerView; its BindingContext is the timer view
        /// model.
        /// </summary>
        private static TimerViewModel Timer(TabbedPage main) => (TimerViewModel)Find<TimerView>(Top(main, WorkoutTab)).Single().BindingContext;

        /// <summary>The row of the shown exercise's first set, drawn as the phone draws it once the page has appeared.</summary>
        private static View FirstSetRow(TabbedPage main)
        {
            var carousel = Top(main, WorkoutTab).FindByName<PanCardView.CarouselView>("ExercisesCarousel");
            // The carousel's current view is a Grid with exactly one ListView of sets; asking for
            // TemplatedItems[0] builds the first row's cell.
            return ((ViewCell)((ITemplatedItemsView<Cell>)((Grid)carousel.CurrentView).Children.OfType<ListView>().Single()).TemplatedItems[0]).View;
        }

        [Fact]
        public void EmptyWorkoutIsLoggedAndFinished()
        {
            var main = StartAppPastFirstRun();
            var training = StartEmptyWorkout(main);
            AddExercise(main, training, ExcerciseType.Chest, "Barbell bench press");
            // The new set joins bench press, which is active at this point; it stays unfinished,
            // so it is not stored.
            training.AddSeriesCommand.Execute(null);
            AddExercise(main, training, ExcerciseType.Back, "Pullup");
            var bench = training.Exercises[0];
            bench[0].Repeat = 8;
            // Weight is entered as text and stored as the number 80.
            bench[0].Weight = "80";
            bench[0].IsFinished = true;

            training.FinishWorkoutCommand.Execute(null);

            var workout = DatabaseManagerSingleton.Instance.GetAll<Workout>().Single();
            Assert.True(workout.IsFinished);
            var exercise = Assert.Single(workout.Excercises);
            var set = Assert.Single(exercise.Series);
            Assert.Equal((8u, 80d), (set.Repeat, set.Weight));
            // Weighted load is repetitions times weight: 8 × 80 = 640.
            Assert.Equal(640, DatabaseManagerSingleton.Instance.GetWorkoutStatisticByWorkoutId(workout.Id).WeightedLoadTotal);
            // The first finished bench press set creates a record of 80.
            Assert.Equal(80, DatabaseManagerSingleton.Instance.GetAll<Domain.Record>().Single().Result);
            Assert.Single(TabContext<ViewModels.History.HistoryViewModel>(main, 0).CollectedMonthWorkouts);
            // Finishing opens the workout summary as the last modal; notes entered there are
            // stored when it closes, and ShowPreviousWorkoutCommand reopens them.
            var summary = (WorkoutDetailsViewModel)Assert.IsType<WorkoutDetailsPage>(main.Navigation.ModalStack.Last()).BindingContext;
            summary.WorkoutNotes = "Felt strong";
            summary.CloseModalCommand.Execute(null);
            Context<MainWorkoutViewModel>(main, WorkoutTab).ShowPreviousWorkoutCommand.Execute(null);
            Assert.Equal("Felt strong", ((WorkoutDetailsViewModel)main.Navigation.ModalStack.Last().BindingContext).WorkoutNotes);
        }

        [Fact]
        public void WorkoutWithNoFinishedSetStoresNothing()
        {
            var main = StartAppPastFirstRun();
            var training = StartEmptyWorkout(main);
            AddExercise(main, training, ExcerciseType.Chest, "Barbell bench press");

            // With no finished set, nothing is stored, and the tab goes back to the main workout
            // page.
            training.FinishWorkoutCommand.Execute(null);

            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Workout>());
            Assert.IsType<Pages.MainWorkoutPage>(Top(main, WorkoutTab));
        }
    
        [Fact]
        public void TrainingPageShowsTheActiveExerciseWithItsSets()
        {
            var main = StartAppPastFirstRun();
            var training = StartEmptyWorkout(main);
            AddExercise(main, training, ExcerciseType.Chest, "Barbell bench press");

            var carousel = Top(main, WorkoutTab).FindByName<PanCardView.CarouselView>("ExercisesCarousel");
            var sets = ((Grid)carousel.CurrentView).Children.OfType<ListView>().Single();
            // The current card's list is bound to the same set collection as the first exercise,
            // not to a copy.
            Assert.Same(training.Exercises[0], sets.ItemsSource);
        }

        [Fact]
        public void WorkoutStartsFromAPreparedRoutine()
        {
            var main = StartAppPastFirstRun();
            Context<MainWorkoutViewModel>(main, WorkoutTab).StartWorkoutCommand.Execute(null);
            Context<StartWorkoutViewModel>(main, WorkoutTab).ShowPreparedWorkoutsCommand.Execute(null);
            // The prepared workouts page is a TabbedPage whose second child lists the prepared
            // routines.
            var prepared = (PreparedRoutineViewModel)((TabbedPage)Top(main, WorkoutTab)).Children[1].BindingContext;
            var routine = prepared.RoutineViewModelLists[0];

            prepared.StartWorkoutCommand.Execute(routine);

            var training = Context<TrainingViewModel>(main, WorkoutTab);
            Assert.Equal(routine.Exercises.Select(e => e.Exercise.Id), training.Exercises.Select(e => e.Exercise.Id));
            Assert.Equal(routine.Exercises.Select(e => e.Count), training.Exercises.Select(e => e.Count));
            // The StartWorkoutPage stays second on the tab's navigation stack, below the training
            // page.
            Assert.IsType<StartWorkoutPage>(((NavigationPage)main.Children[WorkoutTab]).Navigation.NavigationStack[1]);
        }

        [Fact]
        public void UnfinishedWorkoutIsContinuedAfterARestart()
        {
            var main = StartAppPastFirstRun();
            // Starting the timer after a finished set is turned on, so the later check that it is
            // not counting covers the restart.
            TabContext<SettingsViewModel>(main, 4).StartAfterFinishedSeries = true;
            var training = StartEmptyWorkout(main);
            AddExercise(main, training, ExcerciseType.Chest, "Barbell bench press");
            AddExercise(main, training, ExcerciseType.Back, "Pullup");
            training.Exercises[0][0].Repeat = 12;
            training.Exercises[0][0].IsFinished = true;
            // Leaving and reopening restarts the app with the unfinished workout still stored.
            Program.Leave(Application.Current);
            Reopen();

            main = StartAppPastFirstRun();
            var home = Context<MainWorkoutViewModel>(main, WorkoutTab);
            Assert.True(home.ShowUnfinishedWorkout);
            home.ContinueUnfinishedWorkoutCommand.Execute(null);

            var continued = Context<TrainingViewModel>(main, WorkoutTab);
            // The continued workout keeps the finished set with its 12 repetitions.
            Assert.Equal((12u, true), (continued.Exercises[0].Single().Repeat, continued.Exercises[0].Single().IsFinished));
            FirstSetRow(main);
            // Switching away and back rebuilds the card, and its first row must still build.
            continued.ActiveExercise = 1;
            continued.ActiveExercise = 0;
            FirstSetRow(main);
            Assert.False(Timer(main).IsCounting);
        }

        [Fact]
        public void ExerciseActionsRemoveReplaceAndKeepNotes()
        {
            var main = StartAppPastFirstRun();
            var training = StartEmptyWorkout(main);
            AddExercise(main, training, ExcerciseType.Chest, "Barbell bench press");
            AddExercise(main, training, ExcerciseType.Back, "Pullup");
            training.ActiveExercise = 0;

            // Training menu indexes: 0 opens the history popup, here showing its no-history text,
            // 1 removes the active exercise, 2 replaces it through the chooser, and 3 opens the
            // notes popup.
            training.ManageActionCommand.Execute(new MaterialMenuResult { Index = 0 });
            Assert.True(((ExerciseHistoryViewModel)NavigationExtension.PopupStack.Last().BindingContext).ShowNoExcerciseHistoryText);
            training.ManageActionCommand.Execute(new MaterialMenuResult { Index = 1 });
            Assert.Equal("Pullup", training.Exercises.Single().ExerciseName);
            training.ManageActionCommand.Execute(new MaterialMenuResult { Index = 2 });
            ChooseExercise(main, WorkoutTab, ExcerciseType.Back, "Chinup");
            Assert.Equal("Chinup", training.Exercises.Single().ExerciseName);
            training.ManageActionCommand.Execute(new MaterialMenuResult { Index = 3 });
            var notes = (ExerciseNoteViewModel)NavigationExtension.PopupStack.Last().BindingContext;
            notes.Notes = "slow negatives";
            notes.SaveExerciseNoteCommand.Execute(null);
            training.Exercises[0][0].IsFinished = true;
            training.FinishWorkoutCommand.Execute(null);

            var stored = DatabaseManagerSingleton.Instance.GetAll<Workout>().Single().Excercises.Single();
            Assert.Equal("slow negatives", stored.Notes);
            // The stored exercise is the Chinup that replaced Pullup, with the notes saved in the
            // popup.
            Assert.Equal(DatabaseManagerSingleton.Instance.Get<Excercise>(e => e.Name == ExcerciseName.Chinup).Id, stored.DatabaseExcerciseId);
        }

        [Fact]
        public async Task RestTimerCountsDownAndAlarms()
        {
            var main = StartAppPastFirstRun();
            var settings = TabContext<SettingsViewModel>(main, 4);
            settings.AudioSound = true;
            settings.StartAfterFinishedSeries = true;
            var training = StartEmptyWorkout(main);
            var timer = Timer(main);
            var vibrations = Vibration.Count;
            var played = ((StandInAudioPlayer)CrossSimpleAudioPlayer.Current).PlayCount;
            var notifications = NotificationHelper.Shown;
            // A one-unit time lets the countdown end quickly.
            timer.Time = 1;

            timer.ManageTimmerCommand.Execute(null);
            // The app goes to the background while counting, so the alarm also shows a
            // notification.
            Program.Leave(Application.Current);
            Assert.True(timer.IsCounting);
            // Waits for the timer service's countdown task, after which one vibration, one sound
            // and one notification are expected.
            await ((TimerService)DependencyService.Get<ITimerService>()).Countdown;

            Assert.Equal(vibrations + 1, Vibration.Count);
            Assert.Equal(played + 1, ((StandInAudioPlayer)CrossSimpleAudioPlayer.Current).PlayCount);
            Assert.Equal(notifications + 1, NotificationHelper.Shown);
            Assert.False(timer.IsCounting);
            // Once the alarm has fired, the time is reset to the selected value.
            Assert.Equal(timer.SelectedTime, timer.Time);

            // A tick in a second training of the run: the first training's timer hears it too.
            Program.Return(Application.Current);
            training.FinishWorkoutCommand.Execute(null);
            AddExercise(main, StartEmptyWorkout(main), ExcerciseType.Chest, "Barbell bench press");
            // Finishing the first set of the new training, then using the timer command; after 1.5
            // seconds the new timer must be back at its selected time.
            Find<CheckBox>(FirstSetRow(main)).Single().IsChecked = true;
            Timer(main).ManageTimmerCommand.Execute(null);
            await Task.Delay(1500);
            Assert.Equal(Timer(main).SelectedTime, Timer(main).Time);
        }
    }
}

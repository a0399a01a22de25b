using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Threading.Tasks;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Helpers;
using Elronix.ViewModels.CollectUserData;
using Elronix.ViewModels.Shared;
using Elronix.ViewModels.Workout;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elronix.Tests
{
    /// <summary>
    /// Starts the app the way the host does, on a fresh data folder for each test class.
    /// </summary>
    public abstract class AppHost
    {
        protected const int WorkoutTab = 2;

        private static bool _initialized;

        protected AppHost()
        {
            if (!_initialized)
            {
                Host.Program.Initialize();
                _initialized = true;
            }
            DataFolder = Path.Combine(Path.GetTempPath(), "elronix-tests", GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ELRONIX_DATA", DataFolder);
            UserSettings.IsPremium = false;
            Reopen();
        }

        protected string DataFolder { get; }

        /// <summary>
        /// Starts the app as the host does, as in a fresh process: nothing from an app started
        /// before in this test run is subscribed to the messaging center.
        /// </summary>
        protected static App StartApp()
        {
            var subscriptions = typeof(MessagingCenter).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Single(f => f.Name == "_subscriptions");
            ((System.Collections.IDictionary)subscriptions.GetValue(MessagingCenter.Instance)).Clear();
            return Host.Program.Start();
        }

        /// <summary>Starts the app and answers the first-run questions with their defaults.</summary>
        protected static TabbedPage StartAppPastFirstRun()
        {
            var main = (TabbedPage)StartApp().MainPage;
            if (main.Navigation.ModalStack.Count > 0)
            {
                ((CollectUserDataViewModel)main.Navigation.ModalStack[0].BindingContext).SetUserPersonalDataCommand.Execute(null);
            }
            return main;
        }

        /// <summary>The page on top of a tab: its navigation stack, or a page shown modally above it.</summary>
        protected static Page Top(TabbedPage main, int tab)
        {
            var modals = main.Navigation.ModalStack;
            return modals.Count > 0 ? modals[modals.Count - 1] : ((NavigationPage)main.Children[tab]).CurrentPage;
        }

        /// <summary>Waits, for five seconds at most, until what the app does in the background is done.</summary>
        protected static async Task Eventually(Func<bool> done)
        {
            for (var waited = 0; !done() && waited < 5000; waited += 20)
            {
                await Task.Delay(20);
            }
            Assert.True(done());
        }

        /// <summary>The elements of that type below an element, depth first.</summary>
        protected static IEnumerable<T> Find<T>(Element element) =>
            element.LogicalChildren.Concat(element is ListView { HeaderElement: Element header } ? new[] { header } : Enumerable.Empty<Element>())
                .SelectMany(child => (child is T found ? new[] { found } : Enumerable.Empty<T>()).Concat(Find<T>(child)));

        /// <summary>The texts of the labels below an element, as the page shows them.</summary>
        protected static string[] Texts(Element element) => Find<Label>(element).Select(label => label.Text).ToArray();

        protected static T Context<T>(TabbedPage main, int tab) => (T)Top(main, tab).BindingContext;

        /// <summary>The view model of a tab's own page, whatever is shown above it.</summary>
        protected static T TabContext<T>(TabbedPage main, int tab) => (T)((NavigationPage)main.Children[tab]).RootPage.BindingContext;

        /// <summary>Starts an empty workout from the Workout tab.</summary>
        protected static TrainingViewModel StartEmptyWorkout(TabbedPage main)
        {
            Context<MainWorkoutViewModel>(main, WorkoutTab).StartWorkoutCommand.Execute(null);
            Context<StartWorkoutViewModel>(main, WorkoutTab).CleanTrainingCommand.Execute(null);
            return Context<TrainingViewModel>(main, WorkoutTab);
        }

        /// <summary>Adds an exercise through the exercise type chooser and the exercise list.</summary>
        protected static void ChooseExercise(TabbedPage main, int tab, ExcerciseType type, string name)
        {
            Context<ChoseExcerciseTypeViewModel>(main, tab).ChooseExerciseCommand.Execute(type);
            var list = Context<AddExcerciseViewModel>(main, tab);
            list.AddCommand.Execute(list.ExercisesDetails.Single(e => e.Name == name));
        }

        /// <summary>A finished workout stored as finishing a training stores it, with its statistics and records.</summary>
        protected static Workout FinishedWorkout(DateTime end, params (ExcerciseName name, uint reps, double weight)[] sets)
        {
            var workout = new Workout("test") { StartDate = end.AddHours(-1), EndDate = end, IsFinished = true };
            foreach (var group in sets.GroupBy(s => s.name))
            {
                var name = group.Key;
                var exercise = new WorkoutExcercise(DatabaseManagerSingleton.Instance.Get<Excercise>(e => e.Name == name).Id);
                exercise.Series.AddRange(group.Select(s => new Series(s.reps, s.weight) { IsFinished = true }));
                workout.Excercises.Add(exercise);
            }
            DatabaseManagerSingleton.Instance.Add(workout);
            var statistics = WorkoutStatisticHelper.CreateWorkoutStatictics(workout, DatabaseManagerSingleton.Instance.GetAll<Excercise>().ToList());
            statistics.Date = workout.EndDate;
            DatabaseManagerSingleton.Instance.Add(statistics);
            RecordsHelper.UpdateRecordsAfterWorkout(workout);
            return workout;
        }

        /// <summary>Drops the open database, as a new start of the app does.</summary>
        protected static void Reopen()
        {
            typeof(DatabaseManagerSingleton).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            ApplicationCache.Exercises = null;
        }
    }
}

/*
 * Exercises the Routines tab through RutinesMainViewModel and the RutineManagementViewModel editor
 * it opens, checking the own routines stored in the database. NewRoutine opens the editor and adds
 * each exercise by running AddExerciseCommand and then picking it through ChooseExercise.
 * WithRoutine saves such a routine, named "Push", on a fresh app, and EditFirstRoutine reopens the
 * first listed routine. Menu picks are simulated with MaterialMenuResult, whose Index selects the
 * action: in the routine menu 0 edits and 1 deletes, and in the editor 0 replaces, 1 removes and 2
 * reorders an exercise. Only routines of RutineType.Own are checked, so routines of other types do
 * not affect the counts.
 */
using System.Linq;
using System.Threading.Tasks;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Host;
using Elronix.ViewModels.Rutines;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using XF.Material.Forms.Models;
using Xunit;

namespace Elronix.Tests
{
    public class RoutineTests : AppHost
    {
        /// <summary>
        /// Index of the Routines tab among the main TabbedPage's children.
        /// </summary>
        private const int RoutinesTab = 1;

        /// <summary>
        /// Single fails when no own routine is stored or when more than one is.
        /// </summary>
        private static Rutine StoredOwnRoutine() =>
            DatabaseManagerSingleton.Instance.GetAll<Rutine>(r => r.RutineType == RutineType.Own).Single();

        private static RutineManagementViewModel NewRoutine(TabbedPage main, params (ExcerciseType type, string name)[] exercises)
        {
            // The command opens the editor; Context then returns the editor's view model from the
            // same tab.
            Context<RutinesMainViewModel>(main, RoutinesTab).CreateNewRutineCommand.Execute(null);
            var editor = Context<RutineManagementViewModel>(main, RoutinesTab);
            foreach (var (type, name) in exercises)
            {
                editor.AddExerciseCommand.Execute(null);
                // Exercises are chosen in the order given, and that order is what the tests later
                // read back through Order.
                ChooseExercise(main, RoutinesTab, type, name);
            }
            return editor;
        }

        private static RutineManagementViewModel EditFirstRoutine(TabbedPage main)
        {
            var routines = Context<RutinesMainViewModel>(main, RoutinesTab);
            // Index 0 of the routine menu opens the editor for the routine passed as Parameter.
            routines.ManageRoutineCommand.Execute(new MaterialMenuResult { Index = 0, Parameter = routines.Rutines[0] });
            return Context<RutineManagementViewModel>(main, RoutinesTab);
        }

        private static TabbedPage WithRoutine(params (ExcerciseType type, string name)[] exercises)
        {
            var main = StartAppPastFirstRun();
            var editor = NewRoutine(main, exercises);
            editor.RutineName = "Push";
            editor.SaveRutineCommand.Execute(null);
            return main;
        }

        [Fact]
        public void OwnRoutineIsCreatedAndListed()
        {
            var main = StartAppPastFirstRun();
            var editor = NewRoutine(main, (ExcerciseType.Chest, "Barbell bench press"), (ExcerciseType.Back, "Pullup"), (ExcerciseType.Cardio, "Running"));
            // Exercises[2][0] is the first set of the third exercise, the cardio one, whose set
            // carries a time of 20 that the store keeps.
            editor.Exercises[2][0].Time = 20;
            editor.RutineName = "Push and pull";
            // Days are stored as seven characters, one per weekday starting with Monday, where 1
            // marks a chosen day: Monday and Thursday give "1001000".
            editor.Monday = true;
            editor.Thursday = true;
            // AddSeriesCommand acts on the selected exercise, which after the additions is the
            // last one, so the stored set counts are 1, 1 and 2.
            editor.AddSeriesCommand.Execute(null);
            // Builds the list's group header and item templates to check that both produce a view.
            var list = Top(main, RoutinesTab).FindByName<ListView>("ExerciseListView");
            Assert.NotNull(((ViewCell)list.GroupHeaderTemplate.CreateContent()).View);
            Assert.NotNull(((ViewCell)list.ItemTemplate.CreateContent()).View);

            editor.SaveRutineCommand.Execute(null);

            var routine = StoredOwnRoutine();
            Assert.Equal(("Push and pull", "1001000"), (routine.Name, routine.Days));
            Assert.Equal(new[] { 1, 1, 2 }, routine.WorkoutExcercises.OrderBy(e => e.Order).Select(e => e.Series.Count));
            Assert.Equal(20, routine.WorkoutExcercises.OrderBy(e => e.Order).Last().Series.First().Time);
            Assert.Equal("Push and pull", Context<RutinesMainViewModel>(main, RoutinesTab).Rutines.Single().Name);
            // Saving also closes the editor, so no modal is left open.
            Assert.Empty(main.Navigation.ModalStack);
        }

        [Fact]
        public void RoutineWithNoExerciseIsRefusedAndOneWithNoNameGetsTheDefault()
        {
            var main = StartAppPastFirstRun();
            // The editor is saved with no exercises; the save is refused, and nothing is stored.
            var editor = NewRoutine(main);
            editor.SaveRutineCommand.Execute(null);
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Rutine>(r => r.RutineType == RutineType.Own));

            // The same editor stays usable after the refused save.
            editor.AddExerciseCommand.Execute(null);
            ChooseExercise(main, RoutinesTab, ExcerciseType.Chest, "Barbell bench press");
            editor.SaveRutineCommand.Execute(null);

            // A routine with no name gets a default name that starts with this prefix and is
            // followed by more text.
            Assert.StartsWith("Routine withou name - ", StoredOwnRoutine().Name);
        }

        [Fact]
        public void RoutineIsEditedAndDeleted()
        {
            var main = WithRoutine((ExcerciseType.Chest, "Barbell bench press"));
            var editor = EditFirstRoutine(main);
            // This change is dropped by CloseModalCommand, so reopening the routine must show the
            // old repetitions.
            editor.Exercises[0][0].Repeat = 99;
            editor.CloseModalCommand.Execute(null);
            editor = EditFirstRoutine(main);
            Assert.NotEqual(99u, editor.Exercises[0][0].Repeat);
            editor.RutineName = "Heavy push";
            // The exercise is selected first so that AddSeriesCommand adds its set to it, giving
            // two stored sets.
            editor.SelectExerciseCommand.Execute(editor.Exercises[0]);
            editor.AddSeriesCommand.Execute(null);
            editor.SaveRutineCommand.Execute(null);

            var routine = StoredOwnRoutine();
            Assert.Equal("Heavy push", routine.Name);
            Assert.Equal(2, routine.WorkoutExcercises.Single().Series.Count);

            var routines = Context<RutinesMainViewModel>(main, RoutinesTab);
            // Index 1 deletes the routine: the list empties, RutineTextFlag turns on, and the
            // routine and its WorkoutExcercise rows leave the store.
            routines.ManageRoutineCommand.Execute(new MaterialMenuResult { Index = 1, Parameter = routines.Rutines[0] });
            Assert.Empty(routines.Rutines);
            Assert.True(routines.RutineTextFlag);
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<Rutine>(r => r.RutineType == RutineType.Own));
            Assert.Empty(DatabaseManagerSingleton.Instance.GetAll<WorkoutExcercise>(e => e.RutineId == routine.Id));
        }

        [Fact]
        public void ExerciseIsReplacedAndRemovedInTheEditor()
        {
            var main = WithRoutine((ExcerciseType.Chest, "Barbell bench press"), (ExcerciseType.Back, "Pullup"));
            var editor = EditFirstRoutine(main);

            // Index 0 replaces exercise 0 with the Pushup picked next; Index 1 then removes
            // exercise 1, Pullup, leaving Pushup alone.
            editor.ManageActionCommand.Execute(new MaterialMenuResult { Index = 0, Parameter = editor.Exercises[0] });
            ChooseExercise(main, RoutinesTab, ExcerciseType.Chest, "Pushup");
            editor.ManageActionCommand.Execute(new MaterialMenuResult { Index = 1, Parameter = editor.Exercises[1] });
            editor.SaveRutineCommand.Execute(null);

            var exercise = StoredOwnRoutine().WorkoutExcercises.Single();
            Assert.Equal(ApplicationCache.Exercises.Single(e => e.Name == ExcerciseName.Pushup).Id, exercise.DatabaseExcerciseId);
        }

        [Fact]
        public async Task ReorderedExercisesAreStoredInTheirNewOrder()
        {
            var main = WithRoutine((ExcerciseType.Chest, "Barbell bench press"), (ExcerciseType.Back, "Pullup"), (ExcerciseType.Chest, "Pushup"));
            var editor = EditFirstRoutine(main);
            // Index 2 opens the reorder page, which Top then returns.
            editor.ManageActionCommand.Execute(new MaterialMenuResult { Index = 2, Parameter = editor.Exercises[0] });
            var reorder = Top(main, RoutinesTab);

            // Dragging item 0 to position 2 turns bench press, Pullup, Pushup into Pullup, Pushup,
            // bench press.
            Find<SfListView>(reorder).Single().Drag(0, 2);
            // The editor's list updates asynchronously, so Eventually waits until bench press is
            // third.
            await Eventually(() => editor.Exercises[2].ExcerciseName == "Barbell bench press");
            ((ReorderExercisesViewModel)reorder.BindingContext).SaveRutineCommand.Execute(null);
            editor.SaveRutineCommand.Execute(null);

            var names = StoredOwnRoutine().WorkoutExcercises.OrderBy(e => e.Order).Select(e => ApplicationCache.GetExcerciseFromCache(e.DatabaseExcerciseId).Name);
            Assert.Equal(new[] { ExcerciseName.Pullup, ExcerciseName.Pushup, ExcerciseName.BarbellBenchPress }, names);
        }
    }
}

/*
 * Drives the Exercise bases tab, at index 5, through its view models: opening a body-part list,
 * searching it, showing details and the video search link, and creating, editing and deleting own
 * exercises. Each step runs a command and then reads the view model of the page now on top through
 * Context. A command that pushes a page must therefore run before that page's view model is read.
 * Because Top returns any modal page ahead of the tab's own stack, modals opened from another tab
 * must be closed before the guide tab is read again. Launcher.Opened is read as the list of URIs
 * the app asked to open.
 */
using System;
using System.Linq;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.ViewModels.Excercises;
using Elronix.ViewModels.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using XF.Material.Forms.Models;
using Xunit;

namespace Elronix.Tests
{
    public class ExerciseBaseTests : AppHost
    {
        private const int GuideTab = 5;

        /// <summary>
        /// Choosing a type on the guide page pushes its exercise list, whose view model is then the
        /// top context.
        /// </summary>
        private static ExerciseListViewModel OpenList(TabbedPage main, ExcerciseType type)
        {
            Context<ExerciseGuideViewModel>(main, GuideTab).ChooseExcerciseCommand.Execute(type);
            return Context<ExerciseListViewModel>(main, GuideTab);
        }

        /// <summary>
        /// Returns the create view model, so callers can read its error flags after the save.
        /// </summary>
        private static CreateOwnExcerciseViewModel CreateOwn(TabbedPage main, ExerciseListViewModel list, string name, string bodyPart)
        {
            list.CreateOwnExcerciseCommand.Execute(null);
            var create = Context<CreateOwnExcerciseViewModel>(main, GuideTab);
            create.Name = name;
            create.SelectedBodyPart = bodyPart;
            create.SaveExcerciseCommand.Execute(null);
            return create;
        }

        [Fact]
        public void GuideListsSearchesAndShowsTheLastSessions()
        {
            // The workout is stored before the app starts, so the bench press details show one
            // past session of 10 reps.
            FinishedWorkout(DateTime.Now, (ExcerciseName.BarbellBenchPress, 10, 50));
            var main = StartAppPastFirstRun();
            var list = OpenList(main, ExcerciseType.Chest);
            Assert.All(list.Excercises, e => Assert.Equal(ExcerciseType.Chest, e.Type));
            Assert.Contains(list.ExcercisesDetails, e => e.Name == "Barbell bench press");

            // The search ignores case: each result holds "bench" in some casing, which is why the
            // check compares in upper case.
            list.SearchExerciseCommand.Execute("bench");
            Assert.All(list.ExcercisesDetails, e => Assert.Contains("BENCH", e.Name.ToUpperInvariant()));
            // A shorter filtered list than the full list shows that the search narrowed it.
            Assert.True(list.ExcercisesDetails.Count < list.Excercises.Count);

            list.ShowExerciseDetailsCommand.Execute(list.ExcercisesDetails.Single(e => e.Name == "Barbell bench press"));
            var details = Context<ShowExerciseDetailsViewModel>(main, GuideTab);
            Assert.Equal(10u, details.ExcerciseHistoryViewModel.ExcercisesList.Single().Single().RepeatsValue);
            details.ShowExerciseInYoutubeCommand.Execute(null);
            // The exercise name is URL-encoded in the query, so it is unescaped before the name is
            // looked for.
            Assert.Contains("Barbell", Uri.UnescapeDataString(Launcher.Opened.Last().Query));
        }

        [Fact]
        public void OwnExerciseIsStoredListedAndValidated()
        {
            var main = StartAppPastFirstRun();
            var list = OpenList(main, ExcerciseType.Chest);

            // An empty name sets the error flag and leaves a modal page open, which the test pops
            // before it creates again.
            var empty = CreateOwn(main, list, "", "Chest");
            Assert.True(empty.ShowErrorInformation);
            main.Navigation.PopModalAsync();
            CreateOwn(main, list, "Ring fly", "Chest");
            // A name that differs only in case counts as a duplicate, so just one own exercise is
            // stored.
            var duplicate = CreateOwn(main, list, "ring fly", "Chest");

            Assert.True(duplicate.ExerciseAlreadyExistError);
            var stored = DatabaseManagerSingleton.Instance.GetAll<Excercise>(e => e.IsOwn).Single();
            Assert.Equal(("Ring fly", ExcerciseType.Chest), (stored.OwnName, stored.Type));
            // Saving also puts the exercise into ApplicationCache, so lists built from the cache
            // include it.
            Assert.Contains(ApplicationCache.Exercises, e => e.Id == stored.Id);
            list.SearchExerciseCommand.Execute("ring");
            list.ShowExerciseDetailsCommand.Execute(list.ExcercisesDetails.Single());
            Context<ShowExerciseDetailsViewModel>(main, GuideTab).ShowExerciseInYoutubeCommand.Execute(null);
            // Here the raw query is checked, in which the space of the name is encoded as a plus.
            Assert.Contains("Ring+fly", Launcher.Opened.Last().Query);
        }

        [Fact]
        public void OwnExerciseIsRenamedAndDeleted()
        {
            var main = StartAppPastFirstRun();
            var list = OpenList(main, ExcerciseType.Chest);
            CreateOwn(main, list, "Ring fly", "Chest");
            CreateOwn(main, list, "Ring dip", "Chest");
            main.Navigation.PopModalAsync();

            // Deleted from the exercise picker of a workout, it stays out of the picker's search.
            StartEmptyWorkout(main).AddExerciseCommand.Execute(null);
            // Choosing the Own type makes the picker list the user's own exercises.
            Context<ChoseExcerciseTypeViewModel>(main, WorkoutTab).ChooseExerciseCommand.Execute(ExcerciseType.Own);
            var picker = Context<AddExcerciseViewModel>(main, WorkoutTab);
            // Menu entry 1 is delete, as it is in the guide list further down, where entry 0 is
            // edit.
            picker.ManageOwnExercisesCommand.Execute(new MaterialMenuResult { Index = 1, Parameter = picker.ExercisesDetails.Single(e => e.Name == "Ring dip") });
            // An empty search rebuilds the list, and the deleted exercise must not come back.
            picker.SearchExerciseCommand.Execute("");
            Assert.Equal("Ring fly", picker.ExercisesDetails.Single().Name);
            // Both picker modals are closed so that Top on the guide tab returns the tab's page
            // and not a leftover modal.
            picker.CloseModalCommand.Execute(null);
            Context<ChoseExcerciseTypeViewModel>(main, WorkoutTab).CloseModalCommand.Execute(null);

            var own = OpenList(main, ExcerciseType.Own);
            var item = own.ExcercisesDetails.Single();

            own.ManageOwnExcercisesCommand.Execute(new MaterialMenuResult { Index = 0, Parameter = item });
            var edit = Context<EditExcerciseViewModel>(main, GuideTab);
            edit.Name = "Ring press";
            edit.SelectedBodyPart = "Back";
            edit.SaveChangesCommand.Execute(null);
            Assert.Equal("Ring press", DatabaseManagerSingleton.Instance.Get<Excercise>(item.ExerciseId).OwnName);
            Assert.Equal("Ring press", ApplicationCache.GetExcerciseFromCache(item.ExerciseId).OwnName);
            // Saving the edit updates the existing list item in place rather than replacing it.
            Assert.Same(item, own.ExcercisesDetails.Single());

            own.ManageOwnExcercisesCommand.Execute(new MaterialMenuResult { Index = 1, Parameter = item });
            // Deleting only marks the exercise IsDeleted, in the database and in the cache alike,
            // and the search then leaves it out.
            Assert.True(DatabaseManagerSingleton.Instance.Get<Excercise>(item.ExerciseId).IsDeleted);
            own.SearchExerciseCommand.Execute("");
            Assert.Empty(own.ExcercisesDetails);
            Assert.True(ApplicationCache.GetExcerciseFromCache(item.ExerciseId).IsDeleted);
        }
    }
}

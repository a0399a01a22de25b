/*
 * Checks the app's first and second start. Each test begins on the fresh, empty data folder that
 * the AppHost constructor sets up. A second start is made inside the same test by calling Reopen
 * and then StartApp again.
 */
using System.Linq;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Pages.CollectUserData;
using Elronix.ViewModels.CollectUserData;
using Xamarin.Forms;
using Xunit;

namespace Elronix.Tests
{
    public class AppStartTests : AppHost
    {
        [Fact]
        public void FirstStartShowsTheTabsAndAsksForTheUsersData()
        {
            var main = (TabbedPage)StartApp().MainPage;

            // The Workout title is third, at index 2, which is the index WorkoutTab uses.
            Assert.Equal(new[] { "History", "Routines", "Workout", "Profile", "Settings", "Exercise bases", "Premium", "About" }, main.Children.Select(t => t.Title));
            Assert.Same(main.Children[WorkoutTab], main.CurrentPage);
            Assert.IsType<CollectUserDataPage>(Assert.Single(main.Navigation.ModalStack));
            // The first start seeds the routines into the empty database, so this count is taken
            // before anything else writes routines.
            Assert.Equal(22, DatabaseManagerSingleton.Instance.GetAll<Rutine>().Count);
        }

        [Fact]
        public void SecondStartAfterTheFirstRunLoadsTheSettings()
        {
            var main = (TabbedPage)StartApp().MainPage;
            var collect = (CollectUserDataViewModel)main.Navigation.ModalStack.Single().BindingContext;
            // The second unit in the list is the one that becomes Units.USA, as asserted after the
            // restart.
            collect.SelectedUnit = collect.Units[1];
            collect.SetUserPersonalDataCommand.Execute(null);
            var settings = DatabaseManagerSingleton.Instance.GetAll<Settings>().Single();
            settings.DefaultTimer = 90;
            DatabaseManagerSingleton.Instance.Update(settings);
            // Zeroing the value held in memory shows that the 90 read after the restart comes from
            // the stored Settings and is not left over from the first start.
            UserSettings.DefaultRestTime = 0;
            // Drops the open database so that the next StartApp opens it again, as a new process
            // would.
            Reopen();

            main = (TabbedPage)StartApp().MainPage;

            Assert.Empty(main.Navigation.ModalStack);
            Assert.Equal(Units.USA, UserSettings.Units);
            Assert.Equal(90, UserSettings.DefaultRestTime);
            Assert.Equal(3, DatabaseManagerSingleton.Instance.GetAll<AppStatistic>().Single().StartsNumber);
        }
    }
}

// Stand-in for the phone that starts the app: it sets up what the Android head and Xamarin.Forms'
// platform provide, creates and starts the app, prints what the main page shows, and leaves the app
// as a phone does.
using System;
using System.Linq;
using Elronix.Data;
using Elronix.Helpers;
using Elronix.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Elronix.Host
{
    public static class Program
    {
        /// <summary>What the Android head and Xamarin.Forms' platform set up before the app is created.</summary>
        public static void Initialize()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<ISQLiteDb, SQLiteDb>();
            DependencyService.Register<ITimerService, TimerService>();
            DependencyService.Register<INotificationHelper, NotificationHelper>();
            DependencyService.Register<IInterstitalAdsService, InterstitalAdsService>();
        }

        /// <summary>Creates and starts the app as the Android head does.</summary>
        public static App Start()
        {
            UserAnswers.Listen();
            var app = new App();
            Application.Current = app;
            app.SendStart();
            Screen.Show(app);
            return app;
        }

        /// <summary>
        /// The app leaves the screen as the Android activity's pause does: the main page disappears
        /// and the app sleeps.
        /// </summary>
        public static void Leave(Application app)
        {
            app.MainPage.SendDisappearing();
            app.SendSleep();
        }

        /// <summary>The app comes back as the activity's resume does: it resumes and the main page appears.</summary>
        public static void Return(Application app)
        {
            app.SendResume();
            app.MainPage.SendAppearing();
        }

        public static int Main()
        {
            Initialize();
            Console.WriteLine($"Elronix data: {SQLiteDb.DataFolder}");
            var app = Start();
            var main = (TabbedPage)app.MainPage;
            Console.WriteLine("Tabs: " + string.Join(" | ", main.Children.Select(tab => tab.Title)));
            Console.WriteLine("Current tab: " + main.CurrentPage.Title);
            foreach (var modal in main.Navigation.ModalStack)
            {
                Console.WriteLine("Shown above it: " + modal.GetType().Name);
            }
            Leave(app);
            Console.WriteLine("The app went to sleep; bye.");
            return 0;
        }
    }
}

/*
 * Starts the app by registering the Syncfusion license, initialising Material, preloading the
 * exercise cache and then showing the main page. When the app goes to the background, it copies
 * the timer and finished-workout counters from user settings into the last stored statistic row.
 * It also flags the app as not in use. On resume, it closes the rest-end notification and sets the
 * flag back.
 */
using System.Linq;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Helpers;
using Syncfusion.Licensing;
using Xamarin.Forms;
using XF.Material.Forms;

namespace Elronix
{
    public partial class App : Application
    {
        public App()
        {
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

            InitializeComponent();
            Material.Init(this);
            // The cache loads before MainPage is created. A failure is reported to analytics
            // instead of thrown, so startup continues.
            InitialCacheData();
            MainPage = new MainPage();
        }

        private static void InitialCacheData()
        {
            try
            {
                ApplicationCache.InitializeExerciseCache();
            }
            catch (System.Exception e)
            {
                // The inner exception's message is sent, or the exception's own when it has none.
                AnatylicsHelper.InformAboutError("pobieranie_cwiczen", e.InnerException?.Message ?? e.Message,
                    "application_cache");
            }
        }

        protected override void OnStart() { }

        protected override void OnSleep()
        {
            // Only the last returned row is updated, and Last requires at least one AppStatistic
            // row.
            var appStatistic = DatabaseManagerSingleton.Instance.GetAll<AppStatistic>().Last();
            appStatistic.TimerRunCounter = UserSettings.TimerRunCounter;
            appStatistic.FinishedWorkoutCounter = UserSettings.FinishedWorkoutCounter;
            DatabaseManagerSingleton.Instance.Update(appStatistic);
            UserSettings.AppInUse = false;
        }

        protected override void OnResume()
        {
            // Returning to the app closes any rest-end notification that is still showing.
            DependencyService.Get<INotificationHelper>().CloseRestEndNotification();
            UserSettings.AppInUse = true;
        }
    }
}

using System;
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
            DependencyService.Register<INotificationHelper, NotificationHelper>();
            DependencyService.Register<IInterstitalAdsService, InterstitalAdsService>();
            UserAnswers.Listen();
        }

        public static int Main()
        {
            Initialize();
            Console.WriteLine($"Elronix data: {SQLiteDb.DataFolder}");
            return 0;
        }
    }
}

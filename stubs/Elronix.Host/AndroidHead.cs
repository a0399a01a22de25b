// The Android head's implementations of the app's platform interfaces, on this machine: a real
// SQLite file in the data folder, the rest timer as the foreground service runs it; the notification and the interstitial ads are plain stand-ins
// (no device notification or ad service is rebuilt) that say what they were asked to do.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Elronix.Data;
using Elronix.Helpers;
using Elronix.Messages;
using Elronix.Services;
using SQLite;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.Host
{
    public class SQLiteDb : ISQLiteDb
    {
        /// <summary>$ELRONIX_DATA when set, else the user's local application-data folder + /Elronix.</summary>
        public static string DataFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("ELRONIX_DATA");
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Elronix");
                }
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public string GetDatabasePath() => Path.Combine(DataFolder, "Elronix.db3");

        public SQLiteConnection GetConnection() => new SQLiteConnection(GetDatabasePath());

        public string BackupData()
        {
            var backup = Path.Combine(DataFolder, $"Elronix_{DateTime.Now:yyyyMMdd_HHmmss}.backup");
            File.Copy(GetDatabasePath(), backup, true);
            return backup;
        }

        public async Task ImportData(FileResult fileData)
        {
            using (var source = await fileData.OpenReadAsync().ConfigureAwait(false))
            using (var target = File.Create(GetDatabasePath()))
            {
                await source.CopyToAsync(target).ConfigureAwait(false);
            }
        }
    }

    public class TimerService : ITimerService
    {
        private CancellationTokenSource _cancellation;

        /// <summary>The countdown that runs, for a caller that waits for it.</summary>
        public Task Countdown { get; private set; } = Task.CompletedTask;

        public void StartTimer(int time)
        {
            // One foreground service: a new start ends the countdown that runs.
            _cancellation?.Cancel();
            _cancellation = new CancellationTokenSource();
            var token = _cancellation.Token;
            Countdown = new CountdownTimer().RunCounter(time, token).ContinueWith(_ =>
            {
                // The service ends with its countdown and tells the timer view that it stopped; a
                // countdown that a new start replaced tells nothing.
                if (token == _cancellation.Token)
                {
                    MessagingCenter.Send(new CancelledMessage(), Constrant.CancelledMessage);
                }
            }, TaskScheduler.Default);
        }

        public void StopTimer() => _cancellation?.Cancel();
    }

    public class NotificationHelper : INotificationHelper
    {
        public static int Shown { get; private set; }

        public void ShowNotificationAboutRestEnd()
        {
            Shown++;
            Console.WriteLine("[host] notification: the rest is over");
        }

        public void CloseRestEndNotification() => Console.WriteLine("[host] notification closed");
    }

    public class InterstitalAdsService : IInterstitalAdsService
    {
        public void Load(string adsId, bool showWhenLoaded = false) => Console.WriteLine($"[host] ad {adsId} loaded{(showWhenLoaded ? " and shown" : "")}");

        public void Show() => Console.WriteLine("[host] ad shown");
    }
}

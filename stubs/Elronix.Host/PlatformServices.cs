// Stand-in for Xamarin.Forms' Android platform: the main thread is the calling thread, timers and
// the animation ticker run on .NET timers, and page alerts and action sheets are answered from
// queues that a test or the caller fills (stand-in for a person's tap).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Elronix.Host
{
    public class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new TimerTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException("no network in the stand-in host");

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => Console.WriteLine($"[host] open {uri}");

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }, null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));

        private sealed class TimerTicker : Ticker
        {
            private Timer _timer;

            protected override void EnableTimer() => _timer = new Timer(_ => SendSignals(16), null, 16, 16);

            protected override void DisableTimer() => _timer?.Dispose();
        }
    }

    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>Answers of a person to alerts and action sheets, taken in order.</summary>
    public static class UserAnswers
    {
        /// <summary>Alert answers; with none queued an alert answers its accept button.</summary>
        public static ConcurrentQueue<bool> Alerts { get; } = new ConcurrentQueue<bool>();

        /// <summary>Action sheet answers (the button's text); with none queued the sheet is cancelled.</summary>
        public static ConcurrentQueue<string> ActionSheets { get; } = new ConcurrentQueue<string>();

        internal static void Listen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(UserAnswers), Page.AlertSignalName, (page, alert) =>
            {
                var answer = Alerts.TryDequeue(out var queued) ? queued : alert.Accept != null;
                Console.WriteLine($"[host] alert \"{alert.Title}\": {alert.Message} -> {(answer ? alert.Accept : alert.Cancel)}");
                alert.SetResult(answer);
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(UserAnswers), Page.ActionSheetSignalName, (page, sheet) =>
            {
                var answer = ActionSheets.TryDequeue(out var queued) ? queued : sheet.Cancel;
                Console.WriteLine($"[host] action sheet \"{sheet.Title}\" -> {answer}");
                sheet.SetResult(answer);
            });
        }
    }
}

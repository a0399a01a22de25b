// Stand-in for Xamarin.Forms' Android platform: the main thread is the calling thread, timers and
// the animation ticker run on .NET timers, and page alerts are answered from a
// queue that a test or the caller fills (stand-in for a person's tap).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

        [ThreadStatic]
        private static int _working;

        [ThreadStatic]
        private static Queue<Action> _afterWork;

        /// <summary>
        /// Runs the action at once; what the platform finishes later (the end of a page's
        /// animation) runs when the outermost action is done, as on a phone's main thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action)
        {
            _working++;
            try
            {
                action();
            }
            finally
            {
                if (--_working == 0)
                {
                    while (_afterWork?.Count > 0)
                    {
                        _afterWork.Dequeue()();
                    }
                }
            }
        }

        internal static void AfterCurrentWork(Action action)
        {
            if (_working == 0)
            {
                action();
                return;
            }
            (_afterWork = _afterWork ?? new Queue<Action>()).Enqueue(action);
        }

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

    /// <summary>
    /// The platform's layer of modal pages: a page leaves the stack at once, and its pop finishes
    /// when the main thread is done with its current work, as after the page's animation.
    /// </summary>
    internal sealed class ModalLayer : INavigation
    {
        private readonly List<Page> _modals = new List<Page>();

        public IReadOnlyList<Page> ModalStack => _modals.ToList();

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            _modals.Add(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = _modals[_modals.Count - 1];
            _modals.RemoveAt(_modals.Count - 1);
            var popped = new TaskCompletionSource<Page>();
            PlatformServices.AfterCurrentWork(() => popped.SetResult(page));
            return popped.Task;
        }

        public void InsertPageBefore(Page page, Page before) => throw new NotSupportedException();

        public Task<Page> PopAsync() => throw new NotSupportedException();

        public Task<Page> PopAsync(bool animated) => throw new NotSupportedException();

        public Task PopToRootAsync() => throw new NotSupportedException();

        public Task PopToRootAsync(bool animated) => throw new NotSupportedException();

        public Task PushAsync(Page page) => throw new NotSupportedException();

        public Task PushAsync(Page page, bool animated) => throw new NotSupportedException();

        public void RemovePage(Page page) => throw new NotSupportedException();
    }

    /// <summary>
    /// What the platform does for the pages it shows: each page is given a platform (so that its
    /// alerts are sent), and the page that comes on screen gets its appearing, the one that leaves
    /// its disappearing.
    /// </summary>
    internal static class Screen
    {
        private static readonly PropertyInfo PlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        internal static void Show(Application app)
        {
            app.NavigationProxy.Inner = new ModalLayer();
            app.DescendantAdded += (sender, e) => Enable(e.Element as Page);
            app.ModalPushed += (sender, e) => Replace(null, e.Modal);
            app.ModalPopped += (sender, e) => e.Modal.SendDisappearing();
            Enable(app.MainPage);
            app.MainPage.SendAppearing();
        }

        private static void Replace(Page leaving, Page coming)
        {
            leaving?.SendDisappearing();
            Enable(coming);
            coming?.SendAppearing();
        }

        private static void Enable(Page page)
        {
            if (page == null || page.IsPlatformEnabled)
            {
                return;
            }
            PlatformEnabled.SetValue(page, true);
            var current = (page as IPageContainer<Page>)?.CurrentPage;
            void Switch()
            {
                var coming = ((IPageContainer<Page>)page).CurrentPage;
                Replace(current, coming);
                current = coming;
            }
            if (page is NavigationPage navigation)
            {
                navigation.Pushed += (sender, e) => Switch();
                navigation.Popped += (sender, e) => Switch();
                navigation.PoppedToRoot += (sender, e) => Switch();
            }
            if (page is TabbedPage tabs)
            {
                tabs.CurrentPageChanged += (sender, e) => Switch();
            }
            foreach (var child in page.LogicalChildren.OfType<Page>())
            {
                Enable(child);
            }
        }
    }

    /// <summary>Answers of a person to alerts, taken in order.</summary>
    public static class UserAnswers
    {
        /// <summary>Alert answers; with none queued an alert answers its accept button.</summary>
        public static ConcurrentQueue<bool> Alerts { get; } = new ConcurrentQueue<bool>();

        /// <summary>The message of the last alert shown.</summary>
        public static string LastAlert { get; private set; }

        internal static void Listen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(UserAnswers), Page.AlertSignalName, (page, alert) =>
            {
                var answer = Alerts.TryDequeue(out var queued) ? queued : alert.Accept != null;
                LastAlert = alert.Message;
                Console.WriteLine($"[host] alert \"{alert.Title}\": {alert.Message} -> {(answer ? alert.Accept : alert.Cancel)}");
                alert.SetResult(answer);
            });
        }
    }
}

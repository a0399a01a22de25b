// Stand-in for Rg.Plugins.Popup: popups are kept on a stack of their own, above the pages, and
// get their appearing and disappearing as the real popup layer sends them. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://rotorgames.com", "Rg.Plugins.Popup.Pages")]
[assembly: XmlnsDefinition("http://rotorgames.com", "Rg.Plugins.Popup.Animations")]

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty = BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        public Animations.ScaleAnimation Animation { get; set; }

        protected virtual void OnAppearingAnimationBegin()
        {
        }

        protected virtual void OnAppearingAnimationEnd()
        {
        }

        protected virtual void OnDisappearingAnimationBegin()
        {
        }

        protected virtual void OnDisappearingAnimationEnd()
        {
        }

        protected virtual Task OnAppearingAnimationBeginAsync() => Task.CompletedTask;

        protected virtual Task OnAppearingAnimationEndAsync() => Task.CompletedTask;

        protected virtual Task OnDisappearingAnimationBeginAsync() => Task.CompletedTask;

        protected virtual Task OnDisappearingAnimationEndAsync() => Task.CompletedTask;

        /// <summary>True closes the popup.</summary>
        protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

        internal async Task Show()
        {
            OnAppearingAnimationBegin();
            await OnAppearingAnimationBeginAsync().ConfigureAwait(false);
            SendAppearing();
            OnAppearingAnimationEnd();
            await OnAppearingAnimationEndAsync().ConfigureAwait(false);
        }

        internal async Task Hide()
        {
            OnDisappearingAnimationBegin();
            await OnDisappearingAnimationBeginAsync().ConfigureAwait(false);
            SendDisappearing();
            OnDisappearingAnimationEnd();
            await OnDisappearingAnimationEndAsync().ConfigureAwait(false);
        }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public enum MoveAnimationOptions
    {
        Center
    }

    public class ScaleAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; }
        public double ScaleOut { get; set; }
        public uint DurationIn { get; set; }
        public uint DurationOut { get; set; }
        public Easing EasingIn { get; set; }
        public Easing EasingOut { get; set; }
        public bool HasBackgroundAnimation { get; set; }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        private static readonly List<PopupPage> Stack = new List<PopupPage>();

        /// <summary>The popups shown, the last on top.</summary>
        public static IReadOnlyList<PopupPage> PopupStack => Stack.ToList();

        /// <summary>
        /// The animate argument is ignored and nothing is drawn, so Show runs the appearing
        /// callbacks back to back. Rg.Plugins.Popup plays the page's Animation between the begin
        /// and end callbacks.
        /// </summary>
        public static async Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true)
        {
            page.Parent = Application.Current;
            Stack.Add(page);
            await page.Show().ConfigureAwait(false);
        }

        public static async Task PopAllPopupAsync(this INavigation navigation, bool animate = true)
        {
            foreach (var page in PopupStack.Reverse())
            {
                await Remove(page).ConfigureAwait(false);
            }
        }

        internal static async Task Remove(PopupPage page)
        {
            if (Stack.Remove(page))
            {
                await page.Hide().ConfigureAwait(false);
                page.Parent = null;
            }
        }
    }
}

/*
 * Binds the workout page to its view model and, if user settings ask for it, shows a popup over
 * the page shortly after it opens.
 */
using Elronix.Views;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainWorkoutPage : ContentPage
    {
        public MainWorkoutPage()
        {
            // The view model gets this page's Navigation so it can push pages itself.
            BindingContext = new ViewModels.Workout.MainWorkoutViewModel(Navigation);

            InitializeComponent();

            if (Data.UserSettings.ShowUpdatePage)
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // ConfigureAwait(true) resumes on the main thread, so the popup push below
                    // still runs there.
                    await Task.Delay(500).ConfigureAwait(true);
                    await Navigation.PushPopupAsync(new WhatsNewInAppplicationView()).ConfigureAwait(false);
                });
        }
    }
}

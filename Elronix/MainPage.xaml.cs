/*
 * Builds the app's root page as bottom tabs, wrapping each of eight pages in its own
 * NavigationPage and treating the Workout tab at index 2 as home. The constructor also hooks an
 * unhandled-exception reporter and two MessagingCenter handlers: one switches to the Workout tab,
 * the other shows a purchase alert. OnBackButtonPressed reads the Workout tab's navigation stacks
 * to decide whether Back goes to the base handler, returns to Workout, or is left to the platform.
 */
using System;
using Elronix.Data;
using Elronix.Helpers;
using Elronix.Messages;
using Elronix.Pages;
using Elronix.Pages.About;
using Elronix.Pages.Excercises;
using Elronix.Pages.Premium;
using Elronix.Pages.Settings;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using static Elronix.Constrant;

namespace Elronix
{
    public partial class MainPage : Xamarin.Forms.TabbedPage
    {
        public MainPage()
        {
            // The view model is set before InitializeComponent, so bindings declared in XAML
            // resolve against it while the page is built.
            BindingContext = new ViewModels.MainPageViewModel(Navigation);

            InitializeComponent();
            // This call is Android-specific and places the tab bar at the bottom of the screen.
            On<Xamarin.Forms.PlatformConfiguration.Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);

            BarBackgroundColor = Color.FromHex("#332D45");
            BackgroundColor = Color.FromHex("#332D45");

            var workout = new NavigationPage(new MainWorkoutPage()) 
            { 
                Title = Elronix.Resources.AppResources.Workout,
                IconImageSource = "workout_icon.png" 
            };

            var profile = new NavigationPage(new ProfilPage()) 
            { 
                Title = Elronix.Resources.AppResources.Profile,
                IconImageSource = "profil_icon.png" 
            };

            var settings = new NavigationPage(new SettingsPage()) 
            { 
                Title = Elronix.Resources.AppResources.Settings, 
                IconImageSource = "settings.png" 
            };

            var excercise = new NavigationPage(new ExcerciseGuidePage()) 
            {  
                Title = Elronix.Resources.AppResources.ExerciseBases,
                IconImageSource = "icon_exercises.png" 
            };

            var about = new NavigationPage(new AboutPage())
            {
                Title = Elronix.Resources.AppResources.About,
                IconImageSource = "icon_feedback.png"
            };

            var history = new NavigationPage(new HistoryPage())
            {
                Title = Elronix.Resources.AppResources.History,
                IconImageSource = "history_icon.png"
            };


            var routine = new NavigationPage(new RoutinesPage())
            {
                Title = Elronix.Resources.AppResources.Routines,
                IconImageSource = "rutins_icon.png"
            };

            var premium = new NavigationPage(new PremiumPage())
            {
                Title =Elronix.Resources.AppResources.Premium,
                IconImageSource = "icon_premium.png"
            };

            // The order of these Add calls fixes the tab indices: history 0, routine 1, workout 2,
            // profile 3. Every Children[2] below means the Workout tab, so reordering these lines
            // changes which tab is home.
            Children.Add(history);
            Children.Add(routine);
            Children.Add(workout);
            Children.Add(profile);
            Children.Add(settings);
            Children.Add(excercise);
            Children.Add(premium);
            Children.Add(about);

            CurrentPage = Children[2];

            // Reports exceptions that reach the AppDomain without being caught, tagging them
            // "not-catched". The ?. operator passes null when there is no inner exception.
            AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
            {
                var exception = (Exception)args.ExceptionObject;

                AnatylicsHelper.InformAboutError(exception.Message, exception.InnerException?.Message, "not-catched");
            };

            // Only messages sent with this sender type and key reach the handler. The tab switch
            // is marshalled to the main thread because CurrentPage is a UI property.
            MessagingCenter.Subscribe<MainWorkoutPageNavigation>(this, Constrant.MainWorkoutPageNavigation, (param) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (CurrentPage != Children[2])
                    {
                        CurrentPage = Children[2];
                    }
                });
            });

            // The sender type is string, and the sent string itself becomes the body of the alert.
            MessagingCenter.Subscribe<string>(this, ShowUserMessageAboutPurchase, (message) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(Elronix.Resources.AppResources.InAppPurchase, message, Elronix.Resources.AppResources.Ok).ConfigureAwait(false);
                });
            });
        }

        /// <summary>
        /// Returning true marks the press as handled here; returning false leaves it to the
        /// platform.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            bool result;

            // Only the Workout tab's stacks are checked, whichever tab is current. If Workout
            // shows just its root page, Back from any other tab switches to Workout, and Back on
            // Workout itself is passed on.
            if (Children[2].Navigation.NavigationStack.Count == 1)
            {
                if (CurrentPage == Children[2])
                {
                    // The base result is ignored, and false hands the press to the platform.
                    base.OnBackButtonPressed();

                    result = false;
                }
                else
                {
                    CurrentPage = Children[2];

                    result = true;
                }
            }
            else if (Children[2].Navigation.ModalStack.Count > 0)
            {
                result = false;
            }
            else
            {
                // Here Workout has pages pushed beyond its root. The base handler runs, and the
                // press is reported as handled.
                base.OnBackButtonPressed();

                result = true;
            }

            return result;
        }
    }
}

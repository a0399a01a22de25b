/*
 * Shows a popup that asks the user to rate the app with one to five stars, saves the choice into
 * the first AppStatistic record from the database and reports it to analytics. The constructor
 * resets the stars and hides the feedback area. A one-to-four star tap swaps in a feedback editor,
 * whose text is sent to analytics in pieces. A five-star tap instead opens the store rating,
 * closes every popup and sets the premium flag. The "later" and "don't ask" buttons also mark the
 * record and clear UserSettings.AskForRate before closing.
 */
using Elronix.Data;
using Elronix.Domain;
using Elronix.Helpers;
using Elronix.Resources;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI.Dialogs;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Plugin.XamarinAppRating;

namespace Elronix.Views
{
    public partial class RateAppView : PopupPage
    {
        /// <summary>
        /// Set by the first star tap so that any later tap neither recolours the stars nor records
        /// a second rating.
        /// </summary>
        bool _rated = false;
        /// <summary>
        /// Loaded once in the constructor, then changed and written back by the star, later and
        /// don't-ask handlers.
        /// </summary>
        private readonly AppStatistic _applicationStats;

        public RateAppView()
        {
            InitializeComponent();
            star_1.Text = IconFont.Star;
            star_2.Text = IconFont.Star;
            star_3.Text = IconFont.Star;
            star_4.Text = IconFont.Star;
            star_5.Text = IconFont.Star;
            // The feedback area stays hidden until a star is tapped, and the send button stays
            // disabled until the editor text changes.
            afterRateGrid.IsVisible = false;
            this.afterRateLabel.IsVisible = false;
            SendFeedbackButton.IsEnabled = false;
            // Takes the record at index 0, so GetAll must return at least one record or indexing
            // throws and the popup cannot be built.
            _applicationStats = DatabaseManagerSingleton.Instance.GetAll<AppStatistic>()[0];
        }

        /// <summary>
        /// These lifecycle, animation, back-button and background overrides only call the base
        /// class and add no behaviour.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
        protected override void OnAppearingAnimationBegin()
        {
            base.OnAppearingAnimationBegin();
        }
        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();
        }
        protected override void OnDisappearingAnimationBegin()
        {
            base.OnDisappearingAnimationBegin();
        }
        protected override void OnDisappearingAnimationEnd()
        {
            base.OnDisappearingAnimationEnd();
        }
        protected override Task OnAppearingAnimationBeginAsync()
        {
            return base.OnAppearingAnimationBeginAsync();
        }
        protected override Task OnAppearingAnimationEndAsync()
        {
            return base.OnAppearingAnimationEndAsync();
        }
        protected override Task OnDisappearingAnimationBeginAsync()
        {
            return base.OnDisappearingAnimationBeginAsync();
        }
        protected override Task OnDisappearingAnimationEndAsync()
        {
            return base.OnDisappearingAnimationEndAsync();
        }
        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }
        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }

        /// <summary>
        /// Stars one to four colour every star up to the tapped one, switch to the feedback layout
        /// and store the rating.
        /// </summary>
        private void Star_1_Tapped(object sender, EventArgs e)
        {
            if (!_rated)
            {
                star_1.TextColor = Color.Orange;
                ShowFeedbackElements();
                UpdateAppRateByUser(1);
                _rated = true;
            }
        }

        private void Star_2_Tapped(object sender, EventArgs e)
        {
            if (!_rated)
            {
                star_1.TextColor = Color.Orange;
                star_2.TextColor = Color.Orange;
                ShowFeedbackElements();
                UpdateAppRateByUser(2);
                _rated = true;
            }
        }

        private void Star_3_Tapped(object sender, EventArgs e)
        {
            if (!_rated)
            {
                star_1.TextColor = Color.Orange;
                star_2.TextColor = Color.Orange;
                star_3.TextColor = Color.Orange;
                ShowFeedbackElements();
                UpdateAppRateByUser(3);
                _rated = true;
            }
        }

        private void Star_4_Tapped(object sender, EventArgs e)
        {
            if (!_rated)
            {
                star_1.TextColor = Color.Orange;
                star_2.TextColor = Color.Orange;
                star_3.TextColor = Color.Orange;
                star_4.TextColor = Color.Orange;
                ShowFeedbackElements();
                UpdateAppRateByUser(4);
                _rated = true;
            }
        }

        /// <summary>
        /// The five-star path skips the feedback form. _rated is set before the first await, so
        /// taps during the 500 ms delay are ignored.
        /// </summary>
        private async void Star_5_Tapped(object sender, EventArgs e)
        {
            if (!_rated)
            {
                star_1.TextColor = Color.Orange;
                star_2.TextColor = Color.Orange;
                star_3.TextColor = Color.Orange;
                star_4.TextColor = Color.Orange;
                star_5.TextColor = Color.Orange;
                _rated = true;
                UpdateAppRateByUser(5);
                // Keeps the coloured stars visible for half a second before the store opens and
                // the popup closes.
                await Task.Delay(500).ConfigureAwait(true);
                RateApInStore();
                await Navigation.PopAllPopupAsync().ConfigureAwait(false);
                await MaterialDialog.Instance.SnackbarAsync(message: "Dziękujemy za ocenę", msDuration: MaterialSnackbar.DurationLong).ConfigureAwait(false);
                // The premium flag is set only on this path, after the snackbar has been awaited.
                UserSettings.IsPremium = true;
            }
        }

        /// <summary>
        /// The store call is queued onto the main thread, so the try block only covers the
        /// IsSupported check and the queuing. Exceptions thrown inside the lambda surface later on
        /// the main thread, not here.
        /// </summary>
        private static void RateApInStore()
        {
            try
            {
                if (CrossAppRating.IsSupported)
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        AnatylicsHelper.TrackEventWithoutParams("przekierowano_google_ocena");
                        await CrossAppRating.Current.PerformRatingOnStoreAsync("com.evlatra.Elronix", "", "").ConfigureAwait(false);
                    });
            }
            catch (Exception e)
            {
                // Reports the message, then rethrows so the exception still reaches the caller.
                AnatylicsHelper.InformAboutError("rating_strore_error", e.Message, "rate_app");
                throw;
            }
        }
        /// <summary>
        /// Swaps the rating buttons and question for the feedback area and grows the frame to a
        /// height of 300 to fit the editor.
        /// </summary>
        private void ShowFeedbackElements()
        {
            rateButtonGrid.IsVisible = false;
            afterRateGrid.IsVisible = true;
            afterRateLabel.IsVisible = true;
            this.askLabel.IsVisible = false;
            this.frame.HeightRequest = 300;
        }

        /// <summary>
        /// Closes without touching AppStatistic or AskForRate, so nothing is marked as rated.
        /// </summary>
        private async void CloseButton_click(object sender, EventArgs e)
        {
            AnatylicsHelper.OmitRatedApp();
            await this.Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the rating with a UTC timestamp and DoesUserRateApp, persists the record, clears
        /// AskForRate and reports the rate to analytics.
        /// </summary>
        private void UpdateAppRateByUser(int rate)
        {
            _applicationStats.Rate = rate;
            _applicationStats.RateDate = DateTime.UtcNow;
            _applicationStats.DoesUserRateApp = true;
            DatabaseManagerSingleton.Instance.Update(_applicationStats);
            UserSettings.AskForRate = false;
            AnatylicsHelper.UserRatedApp(rate);
        }
        /// <summary>
        /// Splits the feedback into messages of at most 100 characters, each prefixed with the same
        /// random number from 0 to 299. Only the first message includes the rating. For example,
        /// 250 characters give parts 0–99 (with the rate), 100–199 and 200–249. Empty text sends
        /// nothing and just closes the popup.
        /// </summary>
        private async void SendFeedback_click(object sender, EventArgs e)
        {
            var feedbackText = feedbackEditor.Text;
            if (!string.IsNullOrEmpty(feedbackText))
            {
                var randomNumber = new Random().Next(0, 300);
                // At exactly 100 characters the else-if branch runs, and its second message
                // carries only the prefix. Text of 200 or more characters goes to the last branch,
                // whose third message takes everything from index 200 on, so its length is not
                // capped.
                if (feedbackText.Length < 100)
                {
                    AnatylicsHelper.SendFeedback($"{randomNumber}: {_applicationStats.Rate} {feedbackText}");
                }
                else if (feedbackText.Length < 200)
                {
                    AnatylicsHelper.SendFeedback($"{randomNumber}: {_applicationStats.Rate} {feedbackText.Substring(0, 100)}");
                    AnatylicsHelper.SendFeedback($"{randomNumber}: {feedbackText.Substring(100, feedbackText.Length - 100)}");
                }
                else
                {
                    AnatylicsHelper.SendFeedback($"{randomNumber}: {_applicationStats.Rate} {feedbackText.Substring(0, 100)}");
                    AnatylicsHelper.SendFeedback($"{randomNumber}: {feedbackText.Substring(100, 100)}");
                    AnatylicsHelper.SendFeedback($"{randomNumber}: {feedbackText.Substring(200, feedbackText.Length - 200)}");
                }
                await MaterialDialog.Instance.SnackbarAsync(message: AppResources.FeedbackSend, msDuration: MaterialSnackbar.DurationLong).ConfigureAwait(false);
            }
            await this.Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Differs from DontAsk_Clicked only in setting RateAppLater to true and in the event name.
        /// Both mark DoesUserRateApp without storing a rate.
        /// </summary>
        private async void AskLater_Clicked(object sender, EventArgs e)
        {
            _applicationStats.RateAppLater = true;
            _applicationStats.DoesUserRateApp = true;
            _applicationStats.RateDate = DateTime.UtcNow;
            DatabaseManagerSingleton.Instance.Update(_applicationStats);
            UserSettings.AskForRate = false;
            AnatylicsHelper.TrackEventWithoutParams("ocena_zapytaj_potem");
            await Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }
        private async void DontAsk_Clicked(object sender, EventArgs e)
        {
            _applicationStats.RateAppLater = false;
            _applicationStats.DoesUserRateApp = true;
            _applicationStats.RateDate = DateTime.UtcNow;
            DatabaseManagerSingleton.Instance.Update(_applicationStats);
            UserSettings.AskForRate = false;
            AnatylicsHelper.TrackEventWithoutParams("ocena_nie_pytaj");
            await Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Enables sending after any text change. Clearing the editor later does not disable it,
        /// but empty text then only closes the popup.
        /// </summary>
        private void FeedbackEditor_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.SendFeedbackButton.IsEnabled = true;
        }
    }
}

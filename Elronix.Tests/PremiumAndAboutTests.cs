/*
 * Checks the Premium tab, at index 6, and the About tab, at index 7: the remove-ads purchase, the
 * feedback form, the rating popup and the what's-new popup. Purchase tests give the billing plugin
 * an answer through Answer before the purchase and clear it with Answer(null) in finally, so later
 * tests run without it. UserAnswers.LastAlert, MaterialDialog snackbars, Analytics.Events,
 * CrossAppRating requests and NavigationExtension.PopupStack are read as records of what the app
 * showed or sent. The tests read counts before acting and compare against them afterwards. Popups
 * are awaited with Eventually.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Host;
using Elronix.Pages.About;
using Elronix.ViewModels.Premium;
using Elronix.ViewModels.Workout;
using Elronix.Views;
using Microsoft.AppCenter.Analytics;
using Plugin.InAppBilling;
using Plugin.XamarinAppRating;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

namespace Elronix.Tests
{
    public class PremiumAndAboutTests : AppHost
    {
        private const int PremiumTab = 6;
        private const int AboutTab = 7;

        private static PremiumViewModel OpenPremium(TabbedPage main)
        {
            main.CurrentPage = main.Children[PremiumTab];
            return Context<PremiumViewModel>(main, PremiumTab);
        }

        [Fact]
        public void UnpaidPurchaseLeavesTheAdsOn()
        {
            var premium = OpenPremium(StartAppPastFirstRun());

            // Without an answer set, the purchase is not paid, so the premium flag stays off in
            // memory and in the stored settings.
            premium.PurchaseCommand.Execute(null);

            Assert.False(premium.IsUserPremium);
            Assert.False(UserSettings.IsPremium);
            Assert.False(DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().IsPremium);
        }

        [Fact]
        public void PaidPurchaseIsStoredAndAnnounced()
        {
            // The answer hands back a purchased state for whatever product id is asked for.
            CrossInAppBilling.Current.Answer(id => new InAppBillingPurchase { ProductId = id, PurchaseToken = "token", State = PurchaseState.Purchased });
            try
            {
                var main = StartAppPastFirstRun();
                var premium = OpenPremium(main);

                premium.PurchaseCommand.Execute(null);

                Assert.True(premium.IsUserPremium);
                // Once premium, the Workout tab stops showing the ad.
                Assert.False(Context<MainWorkoutViewModel>(main, WorkoutTab).ShowAdd);
                Assert.True(DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().IsPremium);
                Assert.Equal("Remove ads purchase completed", UserAnswers.LastAlert);
            }
            finally
            {
                CrossInAppBilling.Current.Answer(null);
            }
        }

        [Fact]
        public void PendingAndAlreadyOwnedAnswersAreHandled()
        {
            // A pending payment stores PendingTransaction but does not grant premium.
            CrossInAppBilling.Current.Answer(id => new InAppBillingPurchase { ProductId = id, State = PurchaseState.PaymentPending });
            try
            {
                var premium = OpenPremium(StartAppPastFirstRun());
                premium.PurchaseCommand.Execute(null);
                Assert.True(DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().PendingTransaction);
                Assert.False(UserSettings.IsPremium);

                // An AlreadyOwned error is treated as ownership: premium is stored and the user is
                // told so.
                CrossInAppBilling.Current.Answer(id => throw new InAppBillingPurchaseException(PurchaseError.AlreadyOwned));
                premium.PurchaseCommand.Execute(null);
                Assert.True(DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().IsPremium);
                Assert.Equal("Remove ads purchase already owned", UserAnswers.LastAlert);
                Assert.False(premium.ShowAdd);
            }
            finally
            {
                CrossInAppBilling.Current.Answer(null);
            }
        }

        [Fact]
        public void FeedbackIsSentInChunksAndAMalformedAddressIsFlagged()
        {
            var main = StartAppPastFirstRun();
            var about = (AboutPage)Top(main, AboutTab);
            var email = about.FindByName<Entry>("EmailEntry");
            // Focus is set and then cleared through the element controller, as a renderer would do
            // it, so the email check runs on leaving the field.
            var focused = VisualElement.IsFocusedPropertyKey;
            email.Text = "not an address";
            ((IElementController)email).SetValueFromRenderer(focused, true);
            ((IElementController)email).SetValueFromRenderer(focused, false);
            Assert.True(about.FindByName<Label>("EmailError").IsVisible);
            var send = Find<Button>(about).Single();
            // Events left by earlier tests are counted first, so only this test's events are
            // compared.
            var sent = Analytics.Events.Count;
            send.SendClicked();
            // A malformed address stops the send: no analytics event is added.
            Assert.Equal(sent, Analytics.Events.Count);

            // 250 characters in runs of 100, 100 and 50. The test expects four events, of which
            // the last three end with the a run, the b run and " - w: " followed by the c run.
            var message = new string('a', 100) + new string('b', 100) + new string('c', 50);
            about.FindByName<Editor>("MessageEntry").Text = message;
            send.SendClicked();

            var chunks = Analytics.Events.Skip(sent).Select(e => e.Value["feedback"]).ToList();
            Assert.Equal(4, chunks.Count);
            Assert.EndsWith(new string('a', 100), chunks[1]);
            Assert.EndsWith(new string('b', 100), chunks[2]);
            Assert.EndsWith(" - w: " + new string('c', 50), chunks[3]);
            Assert.Equal("Feedback send", MaterialDialog.Instance.Snackbars.Last());
        }

        [Fact]
        public async Task FiveStarsReachTheStoreAndAreStored()
        {
            var workout = FinishedWorkout(DateTime.Now, (Enums.ExcerciseName.Pullup, 8, 0));
            var statistic = DatabaseManagerSingleton.Instance.GetAll<AppStatistic>().Single();
            // The start count is raised to 10 before the app starts; with the finished workout,
            // this is the state in which the test expects the rating popup.
            statistic.StartsNumber = 10;
            DatabaseManagerSingleton.Instance.Update(statistic);
            var main = StartAppPastFirstRun();
            var requests = CrossAppRating.Current.Requests.Count;

            Context<MainWorkoutViewModel>(main, WorkoutTab).ShowPreviousWorkoutCommand.Execute(null);
            // The popup is opened in the background, so the test polls until it is on top.
            await Eventually(() => NavigationExtension.PopupStack.LastOrDefault() is RateAppView);
            var rate = NavigationExtension.PopupStack.Last();
            var star = rate.FindByName<Label>("star_5");
            ((TapGestureRecognizer)star.GestureRecognizers.Single()).SendTapped(star);

            // A five-star tap is expected to send exactly one store rating request.
            await Eventually(() => CrossAppRating.Current.Requests.Count == requests + 1);
            var stored = DatabaseManagerSingleton.Instance.GetAll<AppStatistic>().Single();
            Assert.Equal((5, true), (stored.Rate, stored.DoesUserRateApp));
        }

        [Fact]
        public async Task WhatsNewIsShownOnceAfterAnUpdate()
        {
            // A first run and a plain restart must not show the update page.
            StartAppPastFirstRun();
            Reopen();
            StartApp();
            Assert.False(UserSettings.ShowUpdatePage);
            // An update that brings something new leaves the flag unset, as the upgrade steps do.
            var settings = DatabaseManagerSingleton.Instance.GetAll<Settings>().Single();
            settings.ShowedUpdatePopup = false;
            DatabaseManagerSingleton.Instance.Update(settings);
            Reopen();
            StartApp();
            // With the flag unset, the next start opens the what's-new popup in the background.
            await Eventually(() => NavigationExtension.PopupStack.LastOrDefault() is WhatsNewInAppplicationView);

            // The popup's only button stores ShowedUpdatePopup, so a further restart shows it no
            // more.
            Find<Button>(NavigationExtension.PopupStack.Last()).Single().SendClicked();

            Assert.True(DatabaseManagerSingleton.Instance.GetAll<Settings>().Single().ShowedUpdatePopup);
            Reopen();
            StartApp();
            Assert.False(UserSettings.ShowUpdatePage);
        }
    }
}

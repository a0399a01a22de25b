/*
 * Runs the app's start-up bookkeeping when the main page's view model is built. The constructor
 * reads the first AppStatistic and Settings rows and sends a first-run user to the profile
 * collection page. It copies the stored settings and the first profile's UserId into UserSettings,
 * then counts this start and decides whether to ask for a rating. Premium status is checked later
 * on the main thread by ValidateIfUserHasPremium, which only ever sets UserSettings.IsPremium to
 * true. It ends by broadcasting an AdsMessage, which each BaseViewModel instance subscribes to in
 * order to set ShowAdd.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Helpers;
using Elronix.Messages;
using Elronix.Pages.CollectUserData;
using Elronix.Services;
using Plugin.InAppBilling;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.ViewModels
{
   public class MainPageViewModel : BaseViewModel
   {
      public MainPageViewModel(INavigation navigation) : base(navigation)
      {
         var appStatistic = DatabaseManagerSingleton.Instance.GetAll<AppStatistic>().First();
         if(appStatistic.FirstRun)
         {
            var userProfil = new Profil();
            // An existing profile is handed to the page so its fields start filled; with no Profil
            // rows a blank Profil is passed.
            if(DatabaseManagerSingleton.Instance.GetAll<Profil>().Count != 0) userProfil = DatabaseManagerSingleton.Instance.GetAll<Profil>().First();
            // The push runs on the calling main thread; the main page is not shown yet, so the
            // profile page is put on its modal stack at once.
            _ = Navigation.PushModalAsync(new CollectUserDataPage(userProfil));
          }

         var settings = DatabaseManagerSingleton.Instance.GetAll<Settings>().First();
         UserSettings.Load(settings);
         // The update page is flagged only for a returning user who has not yet seen the update
         // popup; a first run skips it.
         UserSettings.ShowUpdatePage = !settings.ShowedUpdatePopup && !appStatistic.FirstRun;
         UserSettings.UserId = DatabaseManagerSingleton.Instance.GetAll<Profil>().First().UserId;
         UserSettings.AppInUse = true;
         Device.BeginInvokeOnMainThread(async () => await ValidateIfUserHasPremium(settings).ConfigureAwait(true));
         UserSettings.TimerRunCounter = appStatistic.TimerRunCounter;
         UserSettings.FinishedWorkoutCounter = appStatistic.FinishedWorkoutCounter;
         // The counter is incremented and saved before the rate check: a stored 10 becomes 11 here
         // and passes the > 10 test below.
         appStatistic.StartsNumber++;
         DatabaseManagerSingleton.Instance.Update(appStatistic);
         if(appStatistic.StartsNumber > 10 && !appStatistic.DoesUserRateApp)
         {
            UserSettings.AskForRate = true;
         }
         
      }

      private static async Task ValidateIfUserHasPremium(Settings settings)
      {
         if (Connectivity.NetworkAccess == NetworkAccess.Internet)
         {
            // A pending transaction is settled against the store: a Purchased state sets and
            // persists premium, and a purchase not yet acknowledged is acknowledged and logged.
            if(settings.PendingTransaction)
            {
               var purchase = await InAppPurchaseService.GetPurchaseInformation("remove_ads").ConfigureAwait(false);

                  if(purchase != null)
                  {
                     if (purchase.State == PurchaseState.Purchased)
                     {
                        settings.PendingTransaction = false;
                        settings.IsPremium = true;
                        UserSettings.IsPremium = true;
                        DatabaseManagerSingleton.Instance.Update<Settings>(settings);
                     }

                     if(!purchase.IsAcknowledged)
                     {
                        await InAppPurchaseService.AcknowledgePurchase(purchase.PurchaseToken).ConfigureAwait(false);
                        AnatylicsHelper.InformAboutPurchaseError("", "1 Potwierdzono transakce: " + purchase.Id);
                     }
                  }
            }
            else
            {
                  var result = await InAppPurchaseService.VerifyPurchase("remove_ads").ConfigureAwait(true);
                  if (result)
                  {
                     UserSettings.IsPremium = true;
                     
                  }
                  else
                  {
                     // When the store verification returns false, the stored flag still grants
                     // premium, as it does offline below.
                     if (settings.IsPremium)
                     {
                        UserSettings.IsPremium = true;
                     }
                  }
            }
         }
         else
         {
            if(settings.IsPremium)
            {
               UserSettings.IsPremium = true;
            }
         }
         // The pages already built read IsPremium before this check ended.
         MessagingCenter.Send(new AdsMessage { ShowAdd = !UserSettings.IsPremium }, Constrant.UpdateAds);
      }
   }
}

/*
 * Runs the page that sells the remove_ads in-app product. InitializeCommand checks connectivity
 * and, for users who are not premium, loads the product's price and description, or shows
 * no-connection info instead. PurchaseCommand buys the product and, on success, marks premium in
 * the stored Settings record, in UserSettings and on the view model. It then messages the app to
 * hide ads and to inform the user. IsInternetConnection is set only during initialization, so a
 * purchase does nothing before InitializeCommand has run.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Elronix.Data;
using Elronix.Domain;
using Elronix.Enums;
using Elronix.Messages;
using Elronix.Resources;
using Elronix.Services;
using Plugin.InAppBilling;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Elronix.ViewModels.Premium
{
	public class PremiumViewModel : BaseViewModel
	{
		private string _description;
		private string _price;
		private bool _isInternetConnection;
		private bool _showProductToPurchase;
		private bool _showNoConnectionInfo;
		private bool _isUserPremium;

		public string Description
		{
			get => _description;
			set => SetValue(ref _description, value);
		}

		public string Price
		{
			get => _price;
			set => SetValue(ref _price, value);
		}

		public bool IsInternetConnection
		{
			get => _isInternetConnection;
			set => SetValue(ref _isInternetConnection, value);
		}

		public bool ShowProductToPurchase
		{
			get => _showProductToPurchase;
			set => SetValue(ref _showProductToPurchase, value);
		}

		public bool ShowNoConnectionInfo
		{
			get => _showNoConnectionInfo;
			set => SetValue(ref _showNoConnectionInfo, value);
		}

		public bool IsUserPremium
		{
			get => _isUserPremium;
			set => SetValue(ref _isUserPremium, value);
		}

		public ICommand PurchaseCommand { get; set; }

		public ICommand InitializeCommand { get; set; }

		/// <summary>
		/// The same id is used both to look up the product and to buy it.
		/// </summary>
		private readonly string removeAdsProductId = "remove_ads";

		public PremiumViewModel(INavigation navigation)
			: base(navigation)
		{
			// The premium flag is read once at construction. Only a successful Purchase changes it
			// later.
			IsUserPremium = UserSettings.IsPremium;

			PurchaseCommand = new Command(async () => await Purchase().ConfigureAwait(false));
			InitializeCommand = new Command(async () => await InitializePage().ConfigureAwait(false));
		}

		private async System.Threading.Tasks.Task InitializePage()
		{
			// This can only turn IsInternetConnection on. Losing the connection afterwards never
			// resets it.
			ValidateIntenerConnection();

			if (!IsUserPremium)
			{
				await GetProductInformation().ConfigureAwait(false);
			}
		}

		private async System.Threading.Tasks.Task GetProductInformation()
		{
			if (IsInternetConnection)
			{
				var propductList = await InAppPurchaseService.GetProducts(new[] { removeAdsProductId }).ConfigureAwait(false);

				// A null or empty product list is handled like having no connection, so the
				// no-connection info shows even when the device is online.
				if (propductList != null && propductList.Count > 0)
				{
					ShowProductToPurchase = true;
					// Only one id is requested, so the first product is the remove_ads one.
					Price = propductList.First().LocalizedPrice;
					Description = propductList.First().Description;
				}
				else
				{
					ShowProductToPurchase = false;
					ShowNoConnectionInfo = true;
				}
			}
			else
			{
				ShowNoConnectionInfo = true;
			}
		}

		private void ValidateIntenerConnection()
		{
			if (Connectivity.NetworkAccess == NetworkAccess.Internet)
			{
				IsInternetConnection = true;
			}
		}

		private async System.Threading.Tasks.Task Purchase()
		{
			if (IsInternetConnection)
			{
				bool purchaseResult = await InAppPurchaseService.PurchaseItem(removeAdsProductId).ConfigureAwait(false);

				if (purchaseResult)
				{
					// The first stored Settings record is updated so the premium flag survives
					// restarts, alongside the in-memory UserSettings copy.
					var settings = DatabaseManagerSingleton.Instance.GetAll<Elronix.Domain.Settings>()[0];
					settings.IsPremium = true;
					IsUserPremium = true;
					UserSettings.IsPremium = true;
					DatabaseManagerSingleton.Instance.Update(settings);
					// The UpdateAds message carries ShowAdd = false so that its subscribers can
					// hide ads without a restart.
					MessagingCenter.Send(new AdsMessage { ShowAdd = false }, Constrant.UpdateAds);

					MessagingCenter.Send(AppResources.RemoveAdsPurchaseCompleted, Constrant.ShowUserMessageAboutPurchase);
				}
			}
		}
	}
}

/*
 * Contract for loading an interstitial ad by id and showing it.
 */
namespace Elronix.Services
{
    public interface IInterstitalAdsService
    {
        void Load(string adsId, bool showWhenLoaded = false);
        void Show();
    }
}

/*
 * Answers whether the device can reach the internet, skipping the check when the caller already
 * knows it can.
 */
using Xamarin.Essentials;

namespace Elronix.Helpers
{
    public static class InternetConnectionHelper
    {
        /// <summary>
        /// A true argument returns true without querying. Otherwise only NetworkAccess.Internet
        /// counts, so constrained or local-only access gives false.
        /// </summary>
        public static bool CheckInternetConnection(bool internetConnection)
        {
            if (internetConnection == false)
            {
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
    }
}

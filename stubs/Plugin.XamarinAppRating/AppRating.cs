// Stand-in for Plugin.XamarinAppRating: there is no store here; it records the calls it gets.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.XamarinAppRating
{
    public static class CrossAppRating
    {
        public static bool IsSupported => true;

        public static StandInAppRating Current { get; } = new StandInAppRating();
    }

    public class StandInAppRating
    {
        public List<string> Requests { get; } = new List<string>();

        public Task PerformRatingOnStoreAsync(string packageName = "", string applicationId = "", string productId = "")
        {
            Requests.Add(packageName);
            return Task.CompletedTask;
        }
    }
}

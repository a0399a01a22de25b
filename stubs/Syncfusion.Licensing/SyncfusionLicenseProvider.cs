// Stand-in for Syncfusion.Licensing: registering a key does nothing. No check is made or passed.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string key)
        {
        }
    }
}

// Stand-in for Syncfusion.Licensing: it only keeps the key it is given. No check is made or passed.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static string Key { get; private set; }

        public static void RegisterLicense(string key) => Key = key;
    }
}

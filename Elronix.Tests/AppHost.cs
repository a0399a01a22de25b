using System;
using System.IO;
using System.Reflection;
using Elronix.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elronix.Tests
{
    /// <summary>
    /// Starts the app the way the host does, on a fresh data folder for each test class.
    /// </summary>
    public abstract class AppHost
    {
        private static bool _initialized;

        protected AppHost()
        {
            if (!_initialized)
            {
                Host.Program.Initialize();
                _initialized = true;
            }
            DataFolder = Path.Combine(Path.GetTempPath(), "elronix-tests", GetType().Name + "-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ELRONIX_DATA", DataFolder);
            Reopen();
        }

        protected string DataFolder { get; }

        /// <summary>Starts the app as the host does.</summary>
        protected static App StartApp() => Host.Program.Start();

        /// <summary>Drops the open database, as a new start of the app does.</summary>
        protected static void Reopen()
        {
            typeof(DatabaseManagerSingleton).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            ApplicationCache.Exercises = null;
        }
    }
}

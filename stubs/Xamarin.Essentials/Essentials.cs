// Stand-in for Xamarin.Essentials: its netstandard build throws for every API the app calls (the
// work is in its per-platform builds). This replaces the members that the app calls, with no
// device behind them: the picker answers from a queue that a test or the caller fills (stand-in
// for a person's choice), vibration and opened addresses are recorded.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message = null) : base(message)
        {
        }
    }

    public enum NetworkAccess { None, Internet }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess =>
            NetworkInterface.GetIsNetworkAvailable() ? NetworkAccess.Internet : NetworkAccess.None;
    }

    public static class DeviceDisplay
    {
        public static bool KeepScreenOn { get; set; }
    }

    public static class Launcher
    {
        public static List<Uri> Opened { get; } = new List<Uri>();

        public static Task OpenAsync(Uri uri)
        {
            Opened.Add(uri);
            return Task.CompletedTask;
        }
    }

    public static class Vibration
    {
        public static int Count { get; private set; }

        public static void Vibrate(TimeSpan duration) => Count++;
    }

    public enum PermissionStatus { Denied, Granted }

    public static class Permissions
    {
        public abstract class BasePermission
        {
        }

        public class StorageRead : BasePermission
        {
        }

        public class StorageWrite : BasePermission
        {
        }

        /// <summary>A person's answers to the next permission requests, in order; with none queued the permission is granted already.</summary>
        public static ConcurrentQueue<PermissionStatus> Answers { get; } = new ConcurrentQueue<PermissionStatus>();

        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => Task.FromResult(Answers.IsEmpty ? PermissionStatus.Granted : PermissionStatus.Denied);

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => Task.FromResult(Answers.TryDequeue(out var answer) ? answer : PermissionStatus.Granted);
    }

    public class PickOptions
    {
    }

    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
        }

        public string FullPath { get; }

        public string FileName { get; }

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static class FilePicker
    {
        /// <summary>Paths that the next picks answer, in order; none queued answers null (cancelled).</summary>
        public static ConcurrentQueue<string> Answers { get; } = new ConcurrentQueue<string>();

        public static Task<FileResult> PickAsync(PickOptions options = null)
            => Task.FromResult(Answers.TryDequeue(out var path) ? new FileResult(path) : null);
    }
}

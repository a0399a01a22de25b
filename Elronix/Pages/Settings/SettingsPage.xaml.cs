/*
 * Backs up the app database and imports one from a user-picked file, driven by two tap handlers on
 * the settings page. Each handler asks for confirmation, then on the main thread checks or
 * requests storage permission before acting. Import passes the picked file through an extension
 * check and a SQLite header check, hands it to the database manager, then reloads user settings,
 * the view model and the exercise cache from the imported data. An analytics event is tracked once
 * the main-thread block returns, even when it returned early.
 */
using Elronix.Data;
using Elronix.Helpers;
using Elronix.Resources;
using Elronix.ViewModels;
using System.IO;
using System.Text;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Elronix.Pages.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            InitializeComponent();
            // The view model receives the page's Navigation; ImportTapped later casts
            // BindingContext back to SettingsViewModel, so binding a different type here would
            // make that cast throw.
            BindingContext = new SettingsViewModel(Navigation);
            // The indicator starts hidden, and only the import flow shows it, after a file has
            // been picked.
            ActivityIndicator.IsRunning = false;
            ActivityIndicator.IsVisible = false;
        }

        private async void BackupTapped(object sender, System.EventArgs e)
        {
            try
            {
                // ConfigureAwait(false) lets the continuation run off the UI thread, so everything
                // that touches the page after the prompt runs through InvokeOnMainThreadAsync,
                // whose failures reach the catch below.
                if (await DisplayAlert(AppResources.Backup, AppResources.BackupQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false))
                {
                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                        // A request is made only when permission is not already granted, and only
                        // a Denied result stops the backup; any other result lets it continue.
                        if (await Permissions.CheckStatusAsync<Permissions.StorageWrite>().ConfigureAwait(true) != PermissionStatus.Granted)
                        {
                            if ((await Permissions.RequestAsync<Permissions.StorageWrite>().ConfigureAwait(true)) == PermissionStatus.Denied)
                            {
                                return;
                            }
                        }

                        // Success is reported only if a file exists at the returned path;
                        // otherwise the block ends with no message.
                        var fileName = DatabaseManagerSingleton.Instance.BackupData();
                        if (File.Exists(fileName))
                        {
                            await DisplayAlert(AppResources.BackupTitle, AppResources.BackupInformation + " " + Path.GetFileName(fileName), "Ok").ConfigureAwait(true);
                        }
                    });
                    // Reached whenever the user confirmed, including when the permission check
                    // returned early from the block.
                    AnatylicsHelper.TrackEventWithoutParams("database_backup");
                }
            }
            catch (System.Exception)
            {
                await DisplayAlert(AppResources.BackupTitle, AppResources.BackupError, "Ok").ConfigureAwait(false);
            }
        }

        private async void ImportTapped(object sender, System.EventArgs e)
        {
            try
            {
                if (await DisplayAlert(AppResources.Import, AppResources.ImportQuestion, AppResources.CommunicationYes, AppResources.CommunicationNo).ConfigureAwait(false))
                {
                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                        if (await Permissions.CheckStatusAsync<Permissions.StorageRead>().ConfigureAwait(true) != PermissionStatus.Granted)
                        {
                            if ((await Permissions.RequestAsync<Permissions.StorageRead>().ConfigureAwait(true)) == PermissionStatus.Denied)
                            {
                                return;
                            }
                        }

                        // A null result means the picker was cancelled; the flow ends before the
                        // indicator is shown, so nothing needs resetting.
                        var fileData = await Xamarin.Essentials.FilePicker.PickAsync(null).ConfigureAwait(true);
                        if (fileData == null)
                        {
                            return;
                        }

                        ActivityIndicator.IsRunning = true;
                        ActivityIndicator.IsVisible = true;

                        // Each validator shows its own alert on failure, so this branch only hides
                        // the indicator.
                        if (!await ValidateExtension(fileData.FileName).ConfigureAwait(true))
                        {
                            ActivityIndicator.IsRunning = false;
                            ActivityIndicator.IsVisible = false;
                            return;
                        }

                        if (!await ValidateFile(fileData).ConfigureAwait(true))
                        {
                            ActivityIndicator.IsRunning = false;
                            ActivityIndicator.IsVisible = false;
                            return;
                        }

                        // The import must finish before settings are read back, because GetAll
                        // then reads the imported data; indexing [0] throws on an empty Settings
                        // table, which lands in the catch below.
                        await DatabaseManagerSingleton.Instance.ImportBackup(fileData).ConfigureAwait(true);
                        // The imported database brings its own settings and exercises.
                        UserSettings.Load(DatabaseManagerSingleton.Instance.GetAll<Domain.Settings>()[0]);
                        ((SettingsViewModel)BindingContext).ReadSettings();
                        ApplicationCache.InitializeExerciseCache();
                        ActivityIndicator.IsRunning = false;
                        ActivityIndicator.IsVisible = false;
                        await DisplayAlert(AppResources.Import, AppResources.ImportCompleted, AppResources.Ok).ConfigureAwait(true);
                    });
                    AnatylicsHelper.TrackEventWithoutParams("database_import");
                }
            }
            catch (System.Exception)
            {
                // Import failures are only logged by hiding the indicator; unlike backup, no alert
                // is shown.
                ActivityIndicator.IsRunning = false;
                ActivityIndicator.IsVisible = false;
            }
        }

        private async System.Threading.Tasks.Task<bool> ValidateExtension(string fileName)
        {
            var result = true;
            // The comparison is case-sensitive, so "data.BACKUP" is rejected while "data.backup"
            // passes.
            if (!fileName.EndsWith(".backup", System.StringComparison.InvariantCulture))
            {
                await DisplayAlert(AppResources.Import, AppResources.ImportWrongExtension, AppResources.Ok).ConfigureAwait(false);
                result = false;
            }

            return result;
        }

        private async System.Threading.Tasks.Task<bool> ValidateFile(FileResult fileData)
        {
            // Starting at false means every exception path returns false.
            var result = false;
            using var stream = await fileData.OpenReadAsync();
            // An empty file is rejected here before any copying.
            if (stream == null || stream.Length == 0)
            {
                await DisplayAlert(AppResources.Import, AppResources.ErrorDuringReadingFile, AppResources.Ok).ConfigureAwait(false);
                return result;
            }

            try
            {
                var checkBytes = new byte[16];
                using (var memoryStream = new MemoryStream())
                {
                    // The whole file is copied into memory even though only the first 16 bytes are
                    // examined.
                    stream.Position = 0;
                    stream.CopyTo(memoryStream);
                    var buffor = memoryStream.ToArray();
                    // A non-empty file shorter than 16 bytes, say 10 bytes, makes buffor[10]
                    // throw, which the catch reports as a reading error.
                    for (int i = 0; i < 16; i++)
                    {
                        checkBytes[i] = buffor[i];
                    }
                }

                // A SQLite database begins with the 16-byte header "SQLite format 3" plus a null
                // byte, so a genuine database file contains the searched text in these bytes.
                result = Encoding.UTF8.GetString(checkBytes).Contains("SQLite format");
                if (!result)
                {
                    await DisplayAlert(AppResources.Import, AppResources.ImportWrongFile, AppResources.Ok).ConfigureAwait(false);
                }
            }
            catch (System.Exception)
            {
                await DisplayAlert(AppResources.Import, AppResources.ErrorDuringReadingFile, AppResources.Ok).ConfigureAwait(false);
            }

            return result;
        }
    }
}

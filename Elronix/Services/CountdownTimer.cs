/*
 * Counts down whole seconds on a background task, sending the remaining time each second twice: as
 * a TimerMessage on the UI thread and as an UpdateTimerNotificationMessage from the worker thread.
 * When the count reaches zero it runs the user's chosen alerts and then asks the platform
 * ITimerService to stop the timer. Which alerts fire is read from UserSettings at that moment, so
 * settings changed mid-count still apply.
 */
using Elronix.Data;
using Elronix.Helpers;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Elronix.ViewModels.Workout;
using System.Reflection;
using Plugin.SimpleAudioPlayer;
using System.IO;
using Device = Xamarin.Forms.Device;

namespace Elronix.Services
{
    public class CountdownTimer
    {
        /// <summary>
        /// Sends time+1 ticks, from time down to 0. For time 3 the values 3, 2, 1 and 0 go out at
        /// about 0, 1, 2 and 3 seconds. A negative time sends nothing.
        /// </summary>
        public async Task RunCounter(int time, CancellationToken token)
        {
            await Task.Run(async () =>
            {
                var currentTime = time;
                while (currentTime >= 0)
                {
                    try
                    {
                        // The first tick goes out at once, and only later ticks wait a second.
                        if (currentTime != time)
                        {
                            await Task.Delay(1000, token).ConfigureAwait(false);
                        }
                        token.ThrowIfCancellationRequested();

                        // The queued send runs later, so it takes this tick's value, not the loop's.
                        var tickTime = currentTime;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            MessagingCenter.Send<TimerMessage>(new TimerMessage(tickTime), Constrant.TickedMessage);
                        });

                        MessagingCenter.Send(new UpdateTimerNotificationMessage(currentTime), Constrant.UpdateTimerNotificationMessage);

                        // Alerts run only on the final tick, after both zero messages have been
                        // sent, and before the stop request.
                        if (currentTime == 0)
                        {
                            NotifyByVibration();
                            NotifyBySound();
                            NotifyByNotification();

                            DependencyService.Get<ITimerService>().StopTimer();
                        }
                    }
                    catch (FeatureNotSupportedException)
                    {
                        // A feature the device lacks ends the count.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Cancelling the token also lands here, because Task.Delay and
                        // ThrowIfCancellationRequested throw an OperationCanceledException. It is
                        // reported like any other error and ends the loop.
                        AnatylicsHelper.InformAboutError("timer", ex.Message, "CountdownTimer");
                        break;
                    }
                    currentTime--;
                }
            }, token).ConfigureAwait(false);
        }

        private static void NotifyByNotification()
        {
            // Shown only while the app is not in use and the rest-end notification setting is on.
            if (UserSettings.AppInUse == false && UserSettings.FinishedRestNotification)
            {
                DependencyService.Get<Elronix.Helpers.INotificationHelper>().ShowNotificationAboutRestEnd();
            }
        }

        private static void NotifyByVibration()
        {
            if (UserSettings.Vibrate)
            {
                try
                {
                    Vibration.Vibrate(TimeSpan.FromSeconds(1));
                }
                catch (FeatureNotSupportedException)
                {
                    // Vibrate not supported on device; the sound, notification and stop still run.
                }
            }
        }

        private static void NotifyBySound()
        {
            // Plays only when sound is enabled and a sound name is set. The name is the file part
            // of an embedded resource under Elronix.Resources.
            if (UserSettings.AudioSound && !string.IsNullOrEmpty(UserSettings.SoundName))
            {
                Stream audioStream = GetStreamFromFile(UserSettings.SoundName);
                var player = CrossSimpleAudioPlayer.Current;
                player.Load(audioStream);
                player.Volume = 1.0;
                player.Play();
            }
        }

        /// <summary>
        /// Looks the sound up among the embedded resources of the App assembly. If that lookup
        /// throws, the bundled default notification sound is returned instead.
        /// </summary>
        static Stream GetStreamFromFile(string filename)
        {
            var assembly = typeof(App).GetTypeInfo().Assembly;
            try
            {
                return assembly.GetManifestResourceStream("Elronix.Resources." + filename);
            }
            catch (Exception)
            {
                return assembly.GetManifestResourceStream("Elronix.Resources.audio_notification.mp3");
            }
        }
    }
}

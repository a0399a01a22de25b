/*
 * Popup page for choosing one of three alarm sounds for rest alarms. Each select handler
 * broadcasts a SelectRestAlarm message through MessagingCenter with the chosen file name, then
 * closes every open popup. Each play handler previews that sound from an embedded resource and
 * makes the tapped label bounce. The select and play handlers must use the same file names as the
 * embedded resources.
 */
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System.Reflection;
using System.Threading.Tasks;
using Elronix.Data;
using Plugin.SimpleAudioPlayer;
using System.IO;
using Elronix.Resources;

namespace Elronix.Pages.Settings
{

    public partial class SoundPickerView : PopupPage
    {
        public SoundPickerView()
        {
            InitializeComponent();
        }

        async void SelecteAlarm1(object sender, System.EventArgs e)
        {
            MessagingCenter.Send(new SelectRestAlarm("audio_notification.mp3"), Constrant.SelectRestAlarm);
            await ClosePopup().ConfigureAwait(false);
        }

        async void SelecteAlarm2(object sender, System.EventArgs e)
        {
            MessagingCenter.Send(new SelectRestAlarm("audio_notification_2.mp3"), Constrant.SelectRestAlarm);
            await ClosePopup().ConfigureAwait(false);
        }

        async void SelecteAlarm3(object sender, System.EventArgs e)
        {
            MessagingCenter.Send(new SelectRestAlarm("audio_notification_3.mp3"), Constrant.SelectRestAlarm);
            await ClosePopup().ConfigureAwait(false);
        }

        /// <summary>
        /// PopAllPopupAsync closes every open popup, not only this one.
        /// </summary>
        async Task ClosePopup()
        {
            await Navigation.PopAllPopupAsync().ConfigureAwait(false);
        }

        async void PlayAlarm1(object sender, System.EventArgs e)
        {
            // Sound playback starts before the bounce animation is awaited.
            PlaySound("audio_notification.mp3");

            await ScalePlayButton(sender);
        }

        private async static Task ScalePlayButton(object sender)
        {
            // The play handlers are expected to be raised by Label taps.
            Label tappedSender = sender as Label;
            // Grows to 1.2 times its size over 100 ms, then shrinks back over another 100 ms.
            await tappedSender.ScaleTo(1.2, 100);
            await tappedSender.ScaleTo(1.0, 100);
        }

        async void PlayAlarm2(object sender, System.EventArgs e)
        {
            PlaySound("audio_notification_2.mp3");

            await ScalePlayButton(sender);
        }

        async void PlayAlarm3(object sender, System.EventArgs e)
        {
            PlaySound("audio_notification_3.mp3");

            await ScalePlayButton(sender);
        }

        private static void PlaySound(string soundName)
        {
            Stream alarmSoundStream = GetStreamFromFile(soundName);
            // The same Current player serves every tap, so each Load replaces the sound it holds
            // before Play.
            ISimpleAudioPlayer player = CrossSimpleAudioPlayer.Current;
            player.Volume = 1.0;
            player.Load(alarmSoundStream);
            player.Play();
        }

        private static Stream GetStreamFromFile(string filename)
        {
            var assembly = typeof(App).GetTypeInfo().Assembly;
            // For example, "audio_notification_2.mp3" is read from the embedded resource
            // "Elronix.Resources.audio_notification_2.mp3".
            return assembly.GetManifestResourceStream("Elronix.Resources." + filename);
        }

    }
}

/*
 * User preferences row. The constructor fills in first-run defaults, and loaded rows then
 * overwrite them.
 */
using Elronix.Enums;
using Elronix.Helpers;
using SQLite;

namespace Elronix.Domain
{
    [Table("settingsTable")]
    public class Settings
    {
        [PrimaryKey, AutoIncrement] public int Id { get; set; }

        public bool CopyExcercise { get; set; }

        public bool ScreenOn { get; set; }

        public int DefaultTimer { get; set; }

        public bool Vibrate { get; set; }

        public bool FinishedRestNotification { get; set; }

        public bool AudioSound { get; set; }

        public string SoundName { get; set; }

        public Units Units { get; set; }

        public bool IsPremium { get; set; }

        public bool PendingTransaction { get; set; }

        public bool ShowedUpdatePopup { get; set; }

        public bool StartAfterFinishedSeries { get; set; }

        public Language ExerciseLanguage { get; set; }



        /// <summary>
        /// The defaults are a 60 rest timer; vibration, screen-on and rest notifications enabled;
        /// the bundled sound file name; and an exercise language picked from the device culture.
        /// The other flags start false, and Units starts at default(Units).
        /// </summary>
        public Settings()
        {
            DefaultTimer = 60;
            Vibrate = true;
            ScreenOn = true;
            FinishedRestNotification = true;
            ExerciseLanguage = LanguageHelper.SetDefaultLanguage();
            SoundName = "audio_notification.mp3";
        }


    }
}

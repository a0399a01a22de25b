/*
 * Holds app-wide settings as static properties shared by all callers; Load copies nine of them
 * from a stored Domain.Settings row, and the other seven are not touched by Load.
 */
using Elronix.Enums;
using System;

namespace Elronix.Data
{
    public static class UserSettings
    {
        public static Units Units { get; set; }
        public static bool Vibrate { get; set; }
        public static bool FinishedRestNotification { get; set; }
        public static bool AudioSound { get; set; }
        public static string SoundName { get; set; }
        public static bool CopyWorkoutSets { get; set; }
        public static int DefaultRestTime { get; set; }
        public static bool IsPremium { get; set; }
        public static int TimerRunCounter { get; set; }
        public static int FinishedWorkoutCounter { get; set; }
        public static Guid UserId { get; set; }
        public static bool AskForRate { get; set; }
        /// <summary>
        /// These four have internal setters, so only code in this assembly can change them.
        /// </summary>
        public static bool ShowUpdatePage { get; internal set; }
        public static bool StartAfterFinishedSeries { get; internal set; }
        public static Language ExerciseLanguage { get; internal set; }
        public static bool AppInUse { get; internal set; }

        /// <summary>Reads the values of a stored settings row.</summary>
        internal static void Load(Domain.Settings settings)
        {
            // A null settings argument throws NullReferenceException here before any property
            // changes.
            Units = settings.Units;
            Vibrate = settings.Vibrate;
            AudioSound = settings.AudioSound;
            SoundName = settings.SoundName;
            // Source names differ: CopyExcercise feeds CopyWorkoutSets and DefaultTimer feeds
            // DefaultRestTime.
            CopyWorkoutSets = settings.CopyExcercise;
            DefaultRestTime = settings.DefaultTimer;
            ExerciseLanguage = settings.ExerciseLanguage;
            FinishedRestNotification = settings.FinishedRestNotification;
            StartAfterFinishedSeries = settings.StartAfterFinishedSeries;
        }
    }

}

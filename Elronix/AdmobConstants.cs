/*
 * Holds interstitial ad unit IDs as static properties that any caller can read or reassign at
 * runtime.
 */
namespace Elronix
{
    public static class AdmobConstants
    {
        /// <summary>
        /// These values are static, so one assignment through any setter changes what every later
        /// reader in the process sees.
        /// </summary>
        public static string TrainingInterstitialId { get; set; } = "YOUR_TRAINING_INTERSTITIAL_AD_UNIT_ID";
        public static string TimerInterstitialId { get; set; } = "YOUR_TIMER_INTERSTITIAL_AD_UNIT_ID";
        public static string RoutineInterstitialId { get; set; } = "YOUR_ROUTINE_INTERSTITIAL_AD_UNIT_ID";

        public static string TestInterstitial { get; set; } = "ca-app-pub-3940256099942544/1033173712";

        public static string AddCompletedWorkoutId { get; set; } = "YOUR_ADD_COMPLETED_WORKOUT_AD_UNIT_ID";

        public static string AddWorkoutFromHistory { get; set; } = "YOUR_ADD_WORKOUT_FROM_HISTORY_AD_UNIT_ID";
    }
}

/*
 * Holds the string keys passed as MessagingCenter message names, so that senders and subscribers
 * share one value instead of retyping literals. MainPage subscribes with MainWorkoutPageNavigation
 * and ShowUserMessageAboutPurchase.
 */
namespace Elronix
{
    /// <summary>
    /// Every key has a setter, so code can reassign it at run time. MessagingCenter matches the
    /// string given at each call, so a handler registered under the old value no longer receives
    /// messages sent under the new one.
    /// </summary>
    public static class Constrant
    {
        /// <summary>
        /// The string value is the key, not the property name. Two properties holding equal strings
        /// would reach each other's subscribers.
        /// </summary>
        public static string ADD { get; set; } = "add";
        public static string AddRecord { get; set; } = "AddRecord";
        public static string AddExerciseToWorkout { get; set; } = "AddExerciseToWorkout";
        public static string ReplaceExerciseInRoutine { get; set; } = "ReplaceExerciseInRoutine";
        public static string UPDATE { get; set; } = "update";
        public static string EDIT { get; set; } = "edit";
        public static string Start { get; set; } = "start";
        public static string ClosePage { get; set; } = "closePage";
        public static string UpdateAds { get; set; } = "UpdateAds";
        public static string RefreshUnifinishedWorkout { get; set; } = "refreshUnfinishedWorkout";
        /// <summary>
        /// Several values here and below are spelled differently from their property names, so code
        /// must use the property rather than retype the string, or the keys will not match.
        /// </summary>
        public static string AddExerciseToRoutine { get; set; } = "addExcerciseToRoutine";
        public static string CloseAppSaveState { get; set; } = "closeAppSaveState";
        public static string RefreshLastWorkout { get; set; } = "refreshLastWorkout";
        public static string TickedMessage { get; set; } = "TickedMessage";
        public static string CloseToRoot { get; set; } = "CloseToRoot";
        public static string UpdateUnits { get; set; } = "UpdateUnits";
        public static string UpdateOwnExercise { get; set; } = "updateOwnExcercise";
        public static string RemoveExerciseFromList { get; set; } = "removeExcerciseFromList";
        public static string UpdateExerciseList { get; set; } = "updateExcerciseList";
        public static string RefreshHistoryPage { get; set; } = "RefreshHistoryPage";
        public static string CancelledMessage { get; set; } = "CancelledMessage";
        public static string StartTimerTaskMessage { get; set; } = "StartTimerTaskMessage";
        public static string StopTimerTaskMessage { get; set; } = "StopTimerTaskMessage";
        public static string ReplaceExerciseInWorkout { get; set; } = "ReplaceExcerciseInWorkout";
        /// <summary>
        /// From here on the setters are internal, so only code in this assembly can reassign these
        /// keys.
        /// </summary>
        public static string StartWorkoutFromHistory { get; internal set; } = "StartWorkoutFromHistory";
        public static string MainWorkoutPageNavigation { get; internal set; } = "MainWorkoutPageNavigation";
        public static string ScroolListViewToBottom { get; internal set; } = "ScroolListViewToBottom";
        public static string UpdateExerciseNotes { get; internal set; } = "UpdateExerciseNotes";
        public static string ShowUserMessageAboutPurchase { get; internal set; } = "ShowUserMessageAboutPurchase";
        public static string UpdateExerciseLanguage { get; internal set; } = "UpdateExerciseLanguage";

        /// <summary>
        /// These last three keys have public setters again.
        /// </summary>
        public static string SelectRestAlarm { get; set; } = "SelectRestAlarm";
        public static string StartCountdownAfterFinishedSeries { get; set; } = "StartCountdownAfterFinishedSeries";
        public static string UpdateTimerNotificationMessage { get; set; } = "UpdateTimerNotificationMessage";
    }
}

/*
 * Thin wrappers around App Center Analytics.TrackEvent. Each method fixes an event name and packs
 * its arguments into a string-to-string property dictionary, so numbers and enums are turned into
 * text first. The callers own the wording of the messages and notes.
 */
using Elronix.Enums;
using Elronix.Extensions;
using Microsoft.AppCenter.Analytics;
using System.Collections.Generic;

namespace Elronix.Helpers
{
    public static class AnatylicsHelper
    {
        /// <summary>
        /// A null message is sent as an empty string.
        /// </summary>
        public static void SendFeedback(string message)
        {
            Analytics.TrackEvent("Feedback", new Dictionary<string, string>
            {
                { "feedback", message is null? "" : message }
            });
        }
        /// <summary>
        /// The view name is appended to the message after " - ", for example "Input string was not
        /// in a correct format. - WeightValueToDoubleConverter". innerMessage is null when the
        /// exception has no inner exception.
        /// </summary>
        public static void InformAboutError(string message, string innerMessage, string view)
        {
            Analytics.TrackEvent("Start error", new Dictionary<string, string>
            {
                { "message", message + " - " + view },
                { "inner exception", innerMessage }
            });
        }
        /// <summary>
        /// With no purchaseError, the message ends in " - ".
        /// </summary>
        public static void InformAboutPurchaseError(string message, string purchaseError = "")
        {
            Analytics.TrackEvent("Purchase error", new Dictionary<string, string> {
                { "message", message + " - " + purchaseError}
            });
        }
        /// <summary>
        /// The notes are sent as given, null included, unlike in SendFeedback.
        /// </summary>
        internal static void AddNotesToExercise(string notes)
        {
            Analytics.TrackEvent("Notatka do ćwiczenia", new Dictionary<string, string>
            {
                {"notatka", notes }
            });
        }

        /// <summary>
        /// The rating is sent as its decimal text.
        /// </summary>
        public static void UserRatedApp(int rate)
        {
            Analytics.TrackEvent("Oceniono_aplikacje", new Dictionary<string, string>
            {
                { "ocena", $"{rate}"}
            });
        }

        /// <summary>
        /// Event with no properties.
        /// </summary>
        public static void OmitRatedApp()
        {
            Analytics.TrackEvent("pominieto_ocene");
        }
        /// <summary>
        /// General passthroughs: the caller supplies the event name and, in the overload below, the
        /// whole property dictionary.
        /// </summary>
        public static void TrackEventWithoutParams(string eventName)
        {
            Analytics.TrackEvent(eventName);
        }
        public static void TrackEventWithParams(string eventName, Dictionary<string, string> parameters)
        {
            Analytics.TrackEvent(eventName, parameters);
        }

        /// <summary>
        /// A null exercise becomes an empty string, as in SendFeedback.
        /// </summary>
        public static void ChangeExerciseInWorkout(string exercise)
        {
            Analytics.TrackEvent("changeExerciseInWorkout", new Dictionary<string, string>
            {
                { "exercise", exercise is null? "" : exercise }
            });
        }

        internal static void AddNoteToWorkout(string notes)
        {
            Analytics.TrackEvent("Notatka_do_treningu", new Dictionary<string, string>
            {
                {"Notatka", notes }
            });
        }
        internal static void SledzeniePrzyczynyBledu(string notatka)
        {
            Analytics.TrackEvent("Sledzenie_przyczyny", new Dictionary<string, string>
            {
                {"warunki", notatka }
            });
        }
        /// <summary>
        /// Sends the enum's Description text, or its name when the member has no Description
        /// attribute.
        /// </summary>
        public static void ExerciseLanguageChanged(Language language)
        {
            Analytics.TrackEvent("Zmieniono_jezyk_cwiczen", new Dictionary<string, string>
            {
                {"Jezyk", language.GetDescription() }
            });
        }
        /// <summary>
        /// The exercise count is sent as text.
        /// </summary>
        internal static void TrainingFromHistory(int exercisesAmount)
        {
            Analytics.TrackEvent("Dodano_trening_historia", new Dictionary<string, string>
            {
                {"Liczba ćwiczeń", $"{exercisesAmount}" }
            });
        }
    }
}

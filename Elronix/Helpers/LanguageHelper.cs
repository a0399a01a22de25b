/*
 * Maps between the Language enum, the device culture and the CultureInfo used for exercise texts.
 */
using Elronix.Data;
using Elronix.Enums;
using System.Globalization;

namespace Elronix.Helpers
{
    public static class LanguageHelper
    {
        /// <summary>
        /// Reads UserSettings.ExerciseLanguage: En gives en-US, De gives de-DE, and any other
        /// value, Pl included, keeps pl-PL.
        /// </summary>
        public static CultureInfo GetExerciseCulture()
        {
            var culture = new CultureInfo("pl-PL");

            switch (UserSettings.ExerciseLanguage)
            {
                case Language.En:
                    culture = new CultureInfo("en-US");
                    break;
                case Language.De:
                    culture = new CultureInfo("de-DE");
                    break;
            }
            return culture;
        }

        /// <summary>
        /// Called from the Settings constructor. The two-letter code is upper-cased with the
        /// invariant culture so the device language's casing rules cannot alter it. "de" becomes
        /// "DE" and yields De, "pl" yields Pl, and anything else, such as "fr", falls back to En.
        /// </summary>
        public static Language SetDefaultLanguage()
        {
            var language = Language.En;
            switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToUpper(CultureInfo.InvariantCulture))
            {
                case "PL":
                    language = Language.Pl;
                    break;
                case "DE":
                    language = Language.De;
                    break;
                default:
                    break;
            }

            return language;
        }
    }
}

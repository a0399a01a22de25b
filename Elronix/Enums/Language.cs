/*
 * Lists the app's selectable languages; each one names an AppResources entry that holds its
 * display name.
 */
using Elronix.Attributes;
using Elronix.Resources;

namespace Elronix.Enums
{
    public enum Language
    {
        [LocalizedDescription(nameof(AppResources.LanguageEnglish), typeof(AppResources))]
        En,
        [LocalizedDescription(nameof(AppResources.LanguagePolish), typeof(AppResources))]
        Pl,
        [LocalizedDescription(nameof(AppResources.LanguageDeutsch), typeof(AppResources))]
        De
    }
}

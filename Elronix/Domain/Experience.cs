/*
 * Three experience levels, valued 0 to 2, labeled from AppResources; Expert takes its text from
 * the ExperienceAdvanced key.
 */
using Elronix.Resources;
using Elronix.Attributes;

namespace Elronix.Domain
{
    public enum Experience
    {
        [LocalizedDescription(nameof(AppResources.ExperienceBeginner), typeof(AppResources))]
        Beginner,
        [LocalizedDescription(nameof(AppResources.ExperienceIntermediate), typeof(AppResources))]
        Intermediate,
        [LocalizedDescription(nameof(AppResources.ExperienceAdvanced), typeof(AppResources))]
        Expert
    }

}

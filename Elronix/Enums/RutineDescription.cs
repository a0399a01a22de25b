/*
 * Identifies the built-in workout routines; each one names a RoutinesResources entry that holds
 * its localized description.
 */
using Elronix.Attributes;
using Elronix.Resources;

namespace Elronix.Enums
{
    public enum RutineDescription
    {
        /// <summary>
        /// Numbering starts at 1, so default(RutineDescription) is 0 and matches no routine. The
        /// later members follow as 2 through 7, and nameof makes a renamed resource key fail at
        /// compile time.
        /// </summary>
        [LocalizedDescription(nameof(RoutinesResources.FBW_beginner), typeof(RoutinesResources))]
        FbwBeginner = 1,

        [LocalizedDescription(nameof(RoutinesResources.FBW_intermediate), typeof(RoutinesResources))]
        FbwIntermediate,

        [LocalizedDescription(nameof(RoutinesResources.FBW_advanced), typeof(RoutinesResources))]
        FbwAdvanced,

        [LocalizedDescription(nameof(RoutinesResources.Split_Mass), typeof(RoutinesResources))]
        SplitMass,

        [LocalizedDescription(nameof(RoutinesResources.Split_Reduction), typeof(RoutinesResources))]
        SplitReduction,

        [LocalizedDescription(nameof(RoutinesResources.AbsRoutine), typeof(RoutinesResources))]
        AbsRoutine,

        [LocalizedDescription(nameof(RoutinesResources.WorkoutInHome), typeof(RoutinesResources))]
        WorkoutInHome
    }
}

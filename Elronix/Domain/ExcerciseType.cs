/*
 * Exercise categories, each tagged with a LocalizedDescription so its display text comes from
 * AppResources in the UI culture.
 */
using Elronix.Attributes;
using Elronix.Resources;

namespace Elronix.Domain
{
    public enum ExcerciseType
    {
        /// <summary>
        /// Members take implicit values 0 (Chest) to 11 (Own) in declaration order, so inserting or
        /// moving one renumbers all that follow.
        /// </summary>
        [LocalizedDescription(nameof(AppResources.Chest), typeof(AppResources))]
        Chest,
        [LocalizedDescription(nameof(AppResources.Back), typeof(AppResources))]
        Back,
        [LocalizedDescription(nameof(AppResources.Thigh), typeof(AppResources))]
        Thigh,
        [LocalizedDescription(nameof(AppResources.Biceps), typeof(AppResources))]
        Biceps,
        [LocalizedDescription(nameof(AppResources.Triceps), typeof(AppResources))]
        Triceps,
        [LocalizedDescription(nameof(AppResources.Forearm), typeof(AppResources))]
        Forearm,
        [LocalizedDescription(nameof(AppResources.ABS), typeof(AppResources))]
        Abs,
        [LocalizedDescription(nameof(AppResources.Shoulders), typeof(AppResources))]
        Shoulders,
        [LocalizedDescription(nameof(AppResources.Calf), typeof(AppResources))]
        Calf,
        [LocalizedDescription(nameof(AppResources.All), typeof(AppResources))]
        All,
        [LocalizedDescription(nameof(AppResources.Cardio), typeof(AppResources))]
        Cardio,
        /// <summary>
        /// This key is a literal, not a nameof reference; if AppResources has no entry "Own
        /// excercises", the description reads "[[Own excercises]]".
        /// </summary>
        [LocalizedDescription("Own excercises", typeof(AppResources))]
        Own
    }


}

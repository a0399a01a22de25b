/*
 * Training goals that each carry two separate labels: a fixed Polish DisplayAttribute Name and
 * Description, and a LocalizedDescription resolved from AppResources; which one a screen shows
 * depends on which attribute it reads.
 */
using Elronix.Attributes;
using Elronix.Resources;
using System.ComponentModel.DataAnnotations;


namespace Elronix.Domain
{
    public enum Goal
    {
        /// <summary>
        /// DisplayAttribute Description repeats across members, so it cannot tell goals apart;
        /// Health, Strenght and Another share one text.
        /// </summary>
        [Display(Name = "Aktywnosć fizyczna", Description = "Ogólnorozwojowy")]
        [LocalizedDescription(nameof(AppResources.GoalPhisicalActivity), typeof(AppResources))]
        Health,
        [Display(Name = "Wzrost masy mięśniowej", Description = "Wzrost masy mięśniowej")]
        [LocalizedDescription(nameof(AppResources.GoalMass), typeof(AppResources))]
        Mass,
        [Display(Name = "Wzrost siły fizycznej", Description = "Ogólnorozwojowy")]
        [LocalizedDescription(nameof(AppResources.GoalStrength), typeof(AppResources))]
        Strenght,
        [Display(Name = "Redukcja tkanki tłuszczowej", Description = "Redukcja tkanki tłuszczowej")]
        [LocalizedDescription(nameof(AppResources.GoalReduction), typeof(AppResources))]
        Reduction,
        [Display(Name = "Inny", Description = "Ogólnorozwojowy")]
        [LocalizedDescription(nameof(AppResources.GoalDifferent), typeof(AppResources))]
        Another
    }
}

/*
 * Measurement systems, with Display names giving their weight and length labels.
 */
using System.ComponentModel.DataAnnotations;

namespace Elronix.Enums
{
    public enum Units
    {
        [Display(Name = "kg, cm")]
        UE,
        [Display(Name = "lb, ft")]
        USA
    }
}

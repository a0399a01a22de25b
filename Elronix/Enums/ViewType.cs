/*
 * Names two view kinds; an unset ViewType defaults to Training.
 */
namespace Elronix.Enums
{
    public enum ViewType
    {
        Training,
        WorkoutDetails
    }
}

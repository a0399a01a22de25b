/*
 * Four actions valued 0 to 3; the name can clash with System.Action.
 */
namespace Elronix.Enums
{
    public enum Action
    {
        Routine,
        Workout,
        ReplaceInWorkout,
        ReplaceInRoutine
    }
}

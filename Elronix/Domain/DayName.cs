/*
 * Weekdays from Monday = 0 to Sunday = 6, unlike System.DayOfWeek, where Sunday is 0.
 */
namespace Elronix.Domain
{
    public enum DayName
    {
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday
    }
}

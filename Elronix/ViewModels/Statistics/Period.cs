/*
 * Statistics periods from Day to All, and the two directions for stepping between them.
 */
namespace Elronix.ViewModels.Statistics
{
    public enum Period { Day, Month, Year, All };

    public enum PeriodChange { Up, Down };
}

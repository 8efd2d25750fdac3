/*
 * Sunday is 1 through Saturday 7, one above System.DayOfWeek, and 0 means every day.
 */
namespace SylaRix
{
    public enum Weekdays
    {
        Every_Day = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 3,
        Wednesday = 4,
        Thursday = 5,
        Friday = 6,
        Saturday = 7
    }
}

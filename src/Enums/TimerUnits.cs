/*
 * Only Minutes is set, and the rest follow as 1 to 4.
 */
namespace PD2015.Enums
{
    internal enum TimerUnits
    {
        Minutes = 0,
        Hours,
        Days,
        Months,
        Years
    }
}

/*
 * String keys naming the two timer kinds, held as assignable static fields.
 */
namespace PD2015.Constants
{
    internal static class TimerTimerType
    {
        internal static string Hold = "Hold";
        internal static string Monitor = "Monitor";
    }
}

/*
 * String keys naming two timer time types; these are static fields rather than constants, so they
 * can be reassigned.
 */
namespace PD2015.Constants
{
    internal static class TimerTimeType
    {
        internal static string PendTime = "timeValues";
        internal static string PendUntil = "timeUntil";
    }
}

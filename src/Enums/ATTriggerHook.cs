/*
 * Hook ids start at 1, so 0 names no member.
 */
namespace PD2015.Enums
{
    public enum ATTriggerHook
    {
        OnArrival = 1,
        OnError = 2,
        OnOpenWorkItem = 3,
        OnForwardWorkItem = 4,
        OnCloseWorkItem = 5,
        OnExpireWorkItem = 6
    }
}

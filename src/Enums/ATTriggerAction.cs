/*
 * Action ids start at 1, so 0 names no member.
 */
namespace PD2015.Enums
{
    public enum ATTriggerAction
    {
        SendEmail = 1,
        SendToEvent = 2,
        SentToProcess = 3,
        RunSqlQueryWithResultInFolderField = 4,
        RunCustomScript = 5,
    }
}

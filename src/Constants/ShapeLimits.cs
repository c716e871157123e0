/*
 * Maximum lengths for mail, queue name, queue alias and tracking values, kept as const so each
 * value is compiled into its callers.
 */
namespace PD2015.Constants
{
    internal static class ShapeLimits
    {
        internal const int MailLimit = 255;

        // 255 * 2 + 1 (comma ins between)
        internal const int MailRecipientLimit = 511;

        internal const int QueueNameMaxLength = 32;
        internal const int QueueAliasMaxLength = 255;
        internal const int TrackingLength = 255;
    }
}

/*
 * Shape names as compile-time strings, so they can serve as switch case labels. Most equal an
 * ATEventType member's name. Set Data and Call SubProcess differ, and Link has no member, so these
 * strings cannot be made by calling ToString on the enum.
 */
namespace PD2015.Constants
{
    /// <summary>
    /// Shape names
    /// </summary>
    internal static class ShapeNames
    {
        internal const string Start = "Start";
        internal const string Stop = "Stop";
        internal const string Link = "Link";
        internal const string Queue = "Queue";
        internal const string User = "User";
        /// <summary>
        /// The space means Enum.Parse of this text into ATEventType would throw.
        /// </summary>
        internal const string SetData = "Set Data";
        internal const string Timer = "Timer";
        internal const string Rule = "Rule";
        internal const string Code = "Code";
        internal const string Mail = "Mail";
        internal const string Tracking = "Tracking";
        internal const string Decision = "Decision";
        internal const string Export = "Export";
        internal const string SubProcess = "Call SubProcess";
        internal const string FAX = "FAX";
        internal const string Print = "Print";
        internal const string Sql = "SQL";
        internal const string Server = "Server";
        internal const string Convert = "Convert";
    }
}

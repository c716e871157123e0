/*
 * Fixed string names for shape types, kept in one place so that code compares against shared
 * constants instead of repeating literals.
 */
namespace PD2015
{
    internal static class ShapeNames
    {
        /// <summary>
        /// These are const values, so each one is compiled into every call site that references it.
        /// </summary>
        internal const string Start = "Start";
        internal const string Stop = "Stop";
        internal const string Link = "Link";
        internal const string Queue = "Queue";
        internal const string User = "User";
        /// <summary>
        /// The stored value contains a space, unlike the identifier.
        /// </summary>
        internal const string SetData = "Set Data";
        internal const string Timer = "Timer";
        internal const string Rule = "Rule";
        internal const string Code = "Code";
        internal const string Mail = "Mail";
        internal const string Tracking = "Tracking";
        internal const string Decision = "Decision";
        internal const string Export = "Export";
        /// <summary>
        /// The stored value is "Call SubProcess", not the identifier's spelling.
        /// </summary>
        internal const string SubProcess = "Call SubProcess";

        internal const string FAX = "FAX";
        internal const string Print = "Print";

        /// <summary>
        /// The stored value is upper case, so an exact, case-sensitive match needs "SQL".
        /// </summary>
        internal const string Sql = "SQL";

        internal const string Server = "Server";
    }
}

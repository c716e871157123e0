/*
 * Holds placeholder text and the set of known variable names. The two defaults wrap names from the
 * set in double braces.
 */
using System.Collections.Generic;

namespace PD2015.Constants
{
    public static class PDVariables
    {
        public const string DefaultUser = "{{lastactionuserdisplayname}}";
        public const string DefaultAction = "{{lastaction}}";

        /// <summary>
        /// A HashSet gives constant-time lookups, and its default comparer is case-sensitive, so
        /// only these lowercase spellings match. Adding the same name twice would be ignored.
        /// </summary>
        public static readonly HashSet<string> VariablesArray = new HashSet<string>
        {
            "workitemid",
            "sourceuser",
            "sourcequeueid",
            "eventid",
            "lastaction",
            "created",
            "creator",
            "lockedby",
            "priority",
            "workitemname",
            "processid",
            "workitemreferenceid",
            "arrivaldate",
            "assignedto",
            "expirationtime",
            "expired",
            "queueid",
            "lastactionuser",
            "status",
            "sourceuserdisplayname",
            "lastactionuserdisplayname",
            "creatordisplayname",
            "sourceuseremail",
            "lastactionuseremail",
            "creatoremail",
            "processname",
            "processversion",
            "eventname",
            "server",
            "eventtype",
            "exceptionnote",
            "supportemailaddress",
            "rapidurl",
        };
    }
}

using System.Collections.Generic;
using PD2015.Enums;

namespace PD2015.Models
{
    /// <summary>
    /// Inbox step; InboxName and InboxAlias become separate Queue and Alias values in ATQueue,
    /// unlike Queue, which writes DbName to both.
    /// </summary>
    public class InboxModel : EventModel
    {
        /// <summary>
        /// Internal name of inbox
        /// </summary>
        public string InboxName { get; set; }

        /// <summary>
        /// Shown name of inbox
        /// </summary>
        public string InboxAlias { get; set; }

        /// <summary>
        /// Assignment type
        /// </summary>
        public AssignmentType AssignmentType { get; set; }

        /// <summary>
        /// Assignment value of selected assignment type
        /// </summary>
        public string AssignmentValue { get; set; }

        /// <summary>
        /// Needed buttons
        /// </summary>
        public List<string> Buttons { get; set; }
    }
}

using System.Net.Mail;

namespace PD2015.Models
{
    /// <summary>
    /// Mail step; GetInsertMailDataCommand turns null strings into empty text and null address
    /// arrays into empty lists.
    /// </summary>
    public class MailModel : EventModel
    {
        /// <summary>
        /// Mail is active
        /// </summary>
        public bool Enabled { get; set; } = false;

        /// <summary>
        /// ATConnection ID
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// A description of the object (displayed by the user interface)
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// A description of the object (displayed by the user interface)
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The address of the send originator
        /// </summary>
        public string From { get; set; }

        /// <summary>
        /// The Reply-To address
        /// </summary>
        public string ReplyTo { get; set; }

        /// <summary>
        /// The priority of this message
        /// </summary>
        public MailPriority Priority { get; set; }

        /// <summary>
        /// The subject line of this message
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// The recipients of this message
        /// </summary>
        public string[] Recipients { get; set; }

        /// <summary>
        /// CC
        /// </summary>
        public string[] CC { get; set; } = new string[0];

        /// <summary>
        /// BCC
        /// </summary>
        public string[] BCC { get; set; } = new string[0];

        /// <summary>
        /// The body of this mail message
        /// </summary>
        public string Message { get; set; }
    }
}

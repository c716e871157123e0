namespace PD2015.Models
{    
    /// <summary>
    /// Represents a model for a code event.
    /// </summary>
    public class CodeModel : EventModel
    {
        /// <summary>
        /// Gets or sets the name of the code associated with the event.
        /// </summary>
        public string CodeName { get; set; }

        /// <summary>
        /// Gets or sets the path to the code associated with the event.
        /// </summary>
        public string CodePath { get; set; }

        /// <summary>
        /// Gets or sets the arguments for the code associated with the event.
        /// </summary>
        public string CodeArgs { get; set; }
    }
}

using System.Collections.Generic;

namespace PD2015.Models
{
    /// <summary>
    /// Represents a model for converting events.
    /// </summary>
    internal class ConvertModel : EventModel
    {
        /// <summary>
        /// Gets or sets the list of convert event items.
        /// </summary>
        public List<ConvertEventItem> ConvertEvents { get; set; } = new List<ConvertEventItem>();
    }
}

using System.Collections.Generic;
using System.ComponentModel;

namespace PD2015.Models
{
    /// <summary>
    /// Base of every step model; only Isvalid raises PropertyChanged, so changes to the other
    /// properties are not notified.
    /// </summary>
    public class EventModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Tracking info for the event
        /// </summary>
        public Tracking TrackingInfo { get; set; }

        /// <summary>
        /// Trigger info for the event
        /// </summary>
        public Trigger TriggerInfo { get; set; }

        /// <summary>
        /// Valid status of the created event model
        /// </summary>
        private bool _isvalid = true;
        /// <summary>
        /// Starts true; the event fires only on a real change, so setting the same value twice
        /// notifies once.
        /// </summary>
        public bool Isvalid
        {
            get { return _isvalid; }
            set
            {
                if (_isvalid != value)
                {
                    _isvalid = value;
                    OnPropertyChanged(nameof(Isvalid));
                }
            }
        }

        /// <summary>
        /// Property changed event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// On property changed
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied before invoking, so an unsubscribe on another thread cannot
            // cause a null call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Tracking settings; GetInsertTrackingDefinitionCommand stores an empty Action or User as
    /// NULL, while Description and Message are passed as they are.
    /// </summary>
    public class Tracking
    {
        /// <summary>
        /// Is tracking enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Tracking description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Tracking user
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Tracking action
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Tracking message
        /// </summary>
        public string Message { get; set; }
        
        /// <summary>
        /// Custom tracking enabled status
        /// </summary>
        public bool CustomTrackingEnabled { get; set; }

        /// <summary>
        /// Custom tracking events list
        /// </summary>
        public List<CustomTrackingEvent> CustomTrackingEvents { get; set; } = new List<CustomTrackingEvent>();
    }

    /// <summary>
    /// Template run when custom tracking is enabled; Order sets the sequence.
    /// </summary>
    public class CustomTrackingEvent
    {
        /// <summary>
        /// Custom tracking ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Execution order
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Template ID
        /// </summary>
        public int TemplateId { get; set; }

        /// <summary>
        /// Template name
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }
    }

    /// <summary>
    /// TriggerItems is not initialized, so it stays null until assigned;
    /// InsertTriggerTemplateEventConnection would then throw.
    /// </summary>
    public class Trigger
    {
        /// <summary>
        /// Trigger enabled status
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// List containing all the trigger items
        /// </summary>
        public List<TriggerEvent> TriggerItems { get; set; }
    }

    /// <summary>
    /// One trigger template; Enabled is not stored per item, since every row takes the flag of its
    /// Trigger.
    /// </summary>
    public class TriggerEvent
    {
        /// <summary>
        /// ID in the database
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Event ID
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// Template that has to be executed
        /// </summary>
        public int TemplateId { get; set; }

        /// <summary>
        /// Name of the template
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// Order that the trigger/ action will happen
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Description of the event
        /// </summary>
        public string Description { get; set; }
    }
}

/*
 * A base model that carries tracking information and a validity flag. Changing the flag raises
 * PropertyChanged so that bound listeners can refresh.
 */
using System.ComponentModel;

namespace PD2015.Models
{
    public class TrackedModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This is a plain auto-property, so assigning it raises no PropertyChanged event.
        /// </summary>
        public Tracking TrackingInfo { get; set; }

        public bool Isvalid
        {
            get
            {
                return _isvalid;
            }

            set
            {
                // Equal assignments are skipped, so no event fires for them; setting true on a
                // model that is already valid raises nothing.
                if (_isvalid != value)
                {
                    _isvalid = value;
                    OnPropertyChanged("Isvalid");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // When no handler is subscribed, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The flag starts true, so a new model counts as valid until it is set false.
        /// </summary>
        private bool _isvalid = true;
    }
}

using System;
using PD2015.Enums;

namespace PD2015.Models
{
    /// <summary>
    /// Timer step whose unit is kept as text but checked against TimerUnits.
    /// </summary>
    internal class TimerModel : EventModel
    {
        /// <summary>
        /// Backing field for TimerUnit
        /// </summary>
        private string _timeUnit;

        /// <summary>
        /// Timer time unit (Year/Month/Minute)
        /// </summary>
        public string TimeUnit
        {
            get => _timeUnit;
            // Null or empty clears the unit; any other text must match a TimerUnits member name
            // exactly (case-sensitive), otherwise ArgumentException lists the allowed names.
            set
            {
                // Validate that the value is one of the valid TimerUnits
                if (!string.IsNullOrEmpty(value) && !Enum.IsDefined(typeof(TimerUnits), value))
                {
                    throw new ArgumentException($"Invalid TimeUnit: {value}. Must be one of: {string.Join(", ", Enum.GetNames(typeof(TimerUnits)))}");
                }
                _timeUnit = value;
            }
        }

        /// <summary>
        /// Timer value
        /// </summary>
        public decimal TimeValue { get; set; }
    }
}

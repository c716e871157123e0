/*
 * Connects the shared template list editor to the current model's trigger. The constructor copies
 * each TriggerEvent into a row, or starts empty when TriggerItems is null; the base control then
 * calls StoreItems after every change, including during construction, and StoreEnabled when the
 * check box flips.
 */
using System.Collections.Generic;
using System.Linq;

using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;

namespace PD2015.Controls
{
    /// <summary>
    /// Edits the trigger templates of the current task (<see cref="EventModel.TriggerInfo"/>).
    /// Build writes them only while the trigger is enabled.
    /// </summary>
    public class TriggerControl : TemplateListControl
    {
        /// <summary>
        /// Evaluated on each use, so it always reaches whichever model DataStore holds at that
        /// moment.
        /// </summary>
        private static Trigger TriggerInfo => DataStore.Instance.CurrentModel.TriggerInfo;

        public TriggerControl()
            : base(ATTemplateType.Trigger,
                (TriggerInfo.TriggerItems ?? new List<TriggerEvent>()).Select(t => new CustomTrackingEvent
                {
                    Id = t.Id, Order = t.Order, TemplateId = t.TemplateId, TemplateName = t.TemplateName, Description = t.Description
                }),
                "Enable Trigger",
                TriggerInfo.Enabled)
        {
        }

        protected override void StoreItems(List<CustomTrackingEvent> items)
        {
            // Replaces the whole list with new objects, whose Order values the base control has
            // already renumbered 1..n.
            TriggerInfo.TriggerItems = items.Select(t => new TriggerEvent
            {
                Id = t.Id, Order = t.Order, TemplateId = t.TemplateId, TemplateName = t.TemplateName, Description = t.Description
            }).ToList();
        }

        protected override void StoreEnabled(bool enabled)
        {
            TriggerInfo.Enabled = enabled;
        }
    }
}

/*
 * Copies the current ConvertModel's events into CustomTrackingEvent objects for
 * TemplateListControl at construction. Whenever the base calls StoreItems, it copies the base's
 * list back into new ConvertEventItem objects.
 */
using System.Collections.Generic;
using System.Linq;

using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;

namespace PD2015.Controls
{
    /// <summary>
    /// Edits the document conversion templates of the current Convert task; Build writes one
    /// ATConvertEvent row for each.
    /// </summary>
    public class ConvertControl : TemplateListControl
    {
        /// <summary>
        /// This is re-read on every access, so it always targets whatever CurrentModel is at that
        /// moment.
        /// </summary>
        private static ConvertModel ConvertModel => (ConvertModel)DataStore.Instance.CurrentModel;

        public ConvertControl()
            : base(ATTemplateType.DocumentConversion,
                ConvertModel.ConvertEvents.Select(t => new CustomTrackingEvent
                {
                    Id = t.Id, Order = t.Order, TemplateId = t.TemplateId, TemplateName = t.TemplateName, Description = t.Description
                }))
        {
        }

        protected override void StoreItems(List<CustomTrackingEvent> items)
        {
            // These are fresh objects, so later edits in the base don't reach the model until
            // StoreItems runs again.
            ConvertModel.ConvertEvents = items.Select(t => new ConvertEventItem
            {
                Id = t.Id, Order = t.Order, TemplateId = t.TemplateId, TemplateName = t.TemplateName, Description = t.Description
            }).ToList();
        }
    }
}

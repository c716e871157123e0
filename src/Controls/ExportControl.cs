/*
 * Moves events between the current ExportModel and TemplateListControl. The constructor hands the
 * base CustomTrackingEvent copies, and StoreItems swaps in a new list of ExportEventItem copies.
 */
using System.Collections.Generic;
using System.Linq;

using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;

namespace PD2015.Controls
{
    /// <summary>
    /// Edits the document export templates of the current Export task; Build writes one
    /// ATExportEvent row for each.
    /// </summary>
    public class ExportControl : TemplateListControl
    {
        /// <summary>
        /// This is evaluated on each use, so it follows DataStore.CurrentModel; the cast throws if
        /// that holds another type.
        /// </summary>
        private static ExportModel ExportModel => (ExportModel)DataStore.Instance.CurrentModel;

        public ExportControl()
            : base(ATTemplateType.DocumentExport,
                ExportModel.ExportEvents.Select(t => new CustomTrackingEvent
                {
                    Id = t.Id, Order = t.Order, TemplateId = t.TemplateId, TemplateName = t.TemplateName, Description = t.Description
                }))
        {
        }

        protected override void StoreItems(List<CustomTrackingEvent> items)
        {
            // Replaces the list instead of editing it in place.
            ExportModel.ExportEvents = items.Select(t => new ExportEventItem
            {
                Id = t.Id, Order = t.Order, TemplateId = t.TemplateId, TemplateName = t.TemplateName, Description = t.Description
            }).ToList();
        }
    }
}

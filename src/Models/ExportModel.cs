/*
 * An export event's template items. The list starts empty, so items can be added without a null
 * check. Each item carries Order, TemplateId and Description for its ATExportEvent row.
 */
using System.Collections.Generic;

namespace PD2015.Models
{
    internal class ExportModel: EventModel
    {
        public List<ExportEventItem> ExportEvents { get; set; }= new List<ExportEventItem>();
    }

    internal class ExportEventItem
    {
        public int Id { get; set; }

        public int EventId { get; set; }

        public int Order { get; set; }

        public int TemplateId { get; set; }

        public string TemplateName { get; set; }

        public string Description { get; set; }
    }
}

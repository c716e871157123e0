/*
 * Named set-data event made of rows. Each row pairs a To type and value with a From type and
 * value, all stored as strings.
 */
using System.Collections.Generic;

namespace PD2015.Models
{
    public class SetDataModel : EventModel
    {
        public string Name { get; set; }
        public List<SetDataModelRow> Data { get; set; }
    }

    public class SetDataModelRow
    {
        public string ToType { get; set; }
        public string ToTypeValue { get; set; }
        public string FromType { get; set; }
        public string FromTypeValue { get; set; }
    }
}

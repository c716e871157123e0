/*
 * Describes one imported field: name, type, index, default value, display flag and owning process
 * id.
 */
using System;

namespace PD2015.Models.ImportModel
{
    public class FieldImportModel
    {

        public string Name { get; set; }
        public FieldImportType Type { get; set; }
        public int Index { get; set; }
        public string Default { get; set; }
        public bool Display { get; set; }
        public Int32 ProcessId { get; set; }
    }
}

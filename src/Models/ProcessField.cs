/*
 * A process field with defaults: Index 0, empty Alias, String type and Display true. ToString
 * returns Name for list display.
 */
using PD2015.Enums;

namespace PD2015.Models
{
    internal class ProcessField
    {
        public int Id { get; set; }

        public string Name { get; set; } 

        /// <summary>
        /// The property is nullable but starts at 0, so null appears only if set explicitly.
        /// </summary>
        public int? Index { get; set; } = 0;

        public string InitialValue { get; set; } 

        public string Alias { get; set; } = string.Empty;

        public ProcessFieldsType Type { get; set; } = ProcessFieldsType.String;

        public bool Display { get; set; } = true;

        public override string ToString()
        {
            return Name;
        }
    }
}

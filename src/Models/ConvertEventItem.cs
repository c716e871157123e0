/*
 * Holds one convert event entry: the template to use, its Order position and a description.
 */
namespace PD2015.Models
{
    internal class ConvertEventItem
    {
        public int Id { get; set; }

        public int EventId { get; set; }

        public int Order { get; set; }

        public int TemplateId { get; set; }

        public string TemplateName { get; set; }

        public string Description { get; set; }
    }
}

/*
 * Rule event holding a name, two type/value pairs and a Compare string between them, all stored as
 * plain text.
 */
namespace PD2015.Models
{
    public class RuleModel : EventModel
    {
        public string Name { get; set; }
        public string SetRuleType1 { get; set; }
        public string SetRuleValue1 { get; set; }
        public string Compare { get; set; }
        public string SetRuleType2 { get; set; }
        public string SetRuleValue2 { get; set; }
    }
}

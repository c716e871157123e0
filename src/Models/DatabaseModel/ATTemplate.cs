/*
 * Template id and name. ToString yields the name for list display.
 */
namespace PD2015.Models.DatabaseModel
{
    class ATTemplate
    {
        public int Id { get; set; }
        public string Name { get; set; }


        public override string ToString()
        {
            return this.Name;
        }
    }
}

/*
 * Queue event with a database name, signable flag and button labels. When inserted, DbName fills
 * both the name and alias columns.
 */
using System.Collections.Generic;

namespace PD2015.Models
{
    public class Queue : EventModel
    {
        public string DbName { get; set; }
        public bool Signable { get; set; }
        public List<string> Buttons { get; set; }
    }
}

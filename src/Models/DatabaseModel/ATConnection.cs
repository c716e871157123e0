/*
 * Connection record holding default From, Reply-To and description values. ToString returns Name,
 * so list controls display it.
 */
using System;
using PD2015.Enums;

namespace PD2015.Models.DatabaseModel
{
    public class ATConnection
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public ATConnectionType Type { get; set; }
        public string DefaultFrom { get; set; }
        public string DefaultReplyTo { get; set; }
        public string DefaultDescription { get; set; }

        public override string ToString()
        {
            return this.Name;
        }
    }
}

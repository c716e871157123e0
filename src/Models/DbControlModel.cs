/*
 * Database event settings: server, login credentials, database name and SQL command text, all
 * stored as strings.
 */
namespace PD2015.Models
{
    internal class DbControlModel: EventModel
    {
        public string Server { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public string DataBase { get; set; }

        public string SqlCommand { get; set; }

    }
}

/*
 * Connection kinds start at 1, so a default value of 0 matches no named member.
 */
namespace PD2015.Enums
{
    public enum ATConnectionType
    {
        EmailConnection = 1,
        DatabaseConnection = 2,
        FaxConnection = 3,
        WebservicesConnection = 4,
        ActiveDirectoryConnection = 5,
        PrinterConnection = 6,
        ProductionTrackingDatabaseConnection = 7,
        RepositoryDatabaseConnection = 8
    }
}

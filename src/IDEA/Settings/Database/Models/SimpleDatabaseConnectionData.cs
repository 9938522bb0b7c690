/*
 * Immutable connection settings: server, port, database name and credentials.
 */
namespace IDEA.Settings.Database.Models
{
    public record SimpleDatabaseConnectionData(string DatabaseName, string Username, string Password, int Port, string Server, string ServerWithPort);
}

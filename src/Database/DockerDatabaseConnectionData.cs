/*
 * Immutable record that bundles the container, user, password and database names needed for one
 * database connection.
 */
namespace IDEA.CommonModels.Database
{
    public record DockerDatabaseConnectionData(string ContainerName, string Username, string Password, string DatabaseName);
}

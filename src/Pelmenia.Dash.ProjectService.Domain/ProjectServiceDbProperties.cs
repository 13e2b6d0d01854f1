/*
 * Shared settings for the service's tables: no table prefix, schema "project", and the connection
 * string name.
 */
namespace Pelmenia.Dash.ProjectService;

public static class ProjectServiceDbProperties
{
    public static string DbTablePrefix { get; set; } = "";

    public static string DbSchema { get; set; } = "project";

    public const string ConnectionStringName = "ProjectService";
}

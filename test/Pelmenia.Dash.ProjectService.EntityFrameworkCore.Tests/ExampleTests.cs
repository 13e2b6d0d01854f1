/*
 * Runs the example program twice in the same process against a fresh database, passing it the
 * connection string through an environment variable and capturing what it writes to the console.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Pelmenia.Dash.ProjectService.EntityFrameworkCore;

public class ExampleTests
{
    [Fact]
    public async Task Adds_each_company_and_project_and_prints_every_project_with_its_company()
    {
        await using var database = await TestDatabase.CreateAsync();
        var output = new StringWriter();
        var console = Console.Out;
        Environment.SetEnvironmentVariable("ConnectionStrings__ProjectService", database.ConnectionString);
        Console.SetOut(output);
        try
        {
            await Example.Program.Main(new[] { "Acme", "Website relaunch" });
            await Example.Program.Main(new[] { "Globex", "Warehouse app" });
        }
        finally
        {
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("ConnectionStrings__ProjectService", null);
        }

        // Each run prints every stored project, so the first run prints one line and the second
        // prints two; the final empty item is what Split leaves after the last newline.
        Assert.Equal(new[] { "Website relaunch (Acme)", "Website relaunch (Acme)", "Warehouse app (Globex)", "" }, output.ToString().Split(Environment.NewLine));
    }
}

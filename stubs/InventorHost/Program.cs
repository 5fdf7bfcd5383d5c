// Example of the Inventor host's part (stubs/Inventor is the host): `InventorHost <add-in.dll>` loads the add-in
// assembly, creates its add-in server (ApplicationAddInServer, the COM class Inventor registers) and activates it on
// the running application's site for the first time; then deactivates it. Prints the ribbon buttons it added.
using System;
using System.Linq;
using System.Reflection;
using Inventor;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: InventorHost <add-in.dll>");
            return 2;
        }
        var type = Assembly.LoadFrom(args[0]).GetExportedTypes().First(t => typeof(ApplicationAddInServer).IsAssignableFrom(t) && !t.IsAbstract);
        var server = (ApplicationAddInServer)Activator.CreateInstance(type);
        var application = new Application();
        try
        {
            server.Activate(new ApplicationAddInSite(application), true);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"[InventorHost] {type.FullName}.Activate failed: {Describe(ex)}");
            return 1;
        }
        Console.WriteLine($"[InventorHost] {type.FullName} activated; buttons: " +
            string.Join(", ", application.CommandManager.ControlDefinitions.OfType<ButtonDefinition>().Select(b => b.DisplayName)));
        server.Deactivate();
        return 0;
    }

    /// <summary>The failure in one line (a type-load failure by its loader messages).</summary>
    private static string Describe(Exception e) => e is ReflectionTypeLoadException load
        ? load.GetType().Name + ": " + string.Join("; ", load.LoaderExceptions.Select(l => l.Message).Distinct())
        : e.ToString();
}

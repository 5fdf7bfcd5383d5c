// Example of the SOLIDWORKS host's part (stubs/SolidWorks is the host): `SwHost <add-in.dll>` loads the add-in
// assembly, creates its add-in class (ISwAddin) and loads it into the in-memory host with a cookie, as SOLIDWORKS
// does for a registered add-in; then unloads it. Prints what the add-in answered.
using System;
using System.Linq;
using System.Reflection;
using SolidWorks.Interop.swpublished;
using SolidWorks.StandIn;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: SwHost <add-in.dll>");
            return 2;
        }
        var type = Assembly.LoadFrom(args[0]).GetExportedTypes().First(t => typeof(ISwAddin).IsAssignableFrom(t) && !t.IsAbstract);
        var addin = (ISwAddin)Activator.CreateInstance(type);
        var host = new HostApp();
        var connected = host.LoadAddin(addin, 1);
        Console.WriteLine($"[SwHost] {type.FullName}.ConnectToSW returned {connected}");
        if (!connected)
            return 1;
        Console.WriteLine($"[SwHost] task panes: {host.TaskPanes.Count}");
        addin.DisconnectFromSW();
        return 0;
    }
}

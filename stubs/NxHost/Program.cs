// Example of the NX host's part (stubs/NXOpen is the host): `NxHost <add-in.dll> <command>...` loads the add-in
// assembly and calls its static Main(string[]) once per command, as NX does when a toolbar button of the add-in is
// pressed, in the one session. Prints each return code and the messages the add-in showed.
using System;
using System.Linq;
using System.Reflection;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("usage: NxHost <add-in.dll> <command>...");
            return 2;
        }
        var main = Assembly.LoadFrom(args[0]).GetExportedTypes()
            .Select(t => t.GetMethod("Main", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string[]) }, null))
            .First(m => m != null);
        var messages = NXOpen.UI.GetUI().NXMessageBox.Messages;
        var result = 0;
        foreach (var command in args.Skip(1))
        {
            try
            {
                result = Convert.ToInt32(main.Invoke(null, new object[] { new[] { command } }));
                Console.WriteLine($"[NxHost] {main.DeclaringType.FullName}.Main({command}) returned {result}");
            }
            catch (TargetInvocationException ex)
            {
                Console.WriteLine($"[NxHost] {main.DeclaringType.FullName}.Main({command}) failed: {Describe(ex.InnerException)}");
                result = 1;
            }
            foreach (var message in messages)
                Console.WriteLine("[NxHost] message: " + message);
            messages.Clear();
        }
        return result;
    }

    /// <summary>The failure in one line (a type-load failure by its loader messages).</summary>
    private static string Describe(Exception e) => e is ReflectionTypeLoadException load
        ? load.GetType().Name + ": " + string.Join("; ", load.LoaderExceptions.Select(l => l.Message).Distinct())
        : e.ToString();
}

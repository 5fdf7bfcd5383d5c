// Example of the Fusion host's part (stubs/Fusion is the host): `FusionHost <add-in.dll>` loads the add-in assembly
// and calls its static ConnectToFusion, as Fusion does through the add-in's native host library when the add-in
// starts; then its panel command (ExecuteCommand) and DisconnectFromFusion. Prints what each call returned.
using System;
using System.Linq;
using System.Reflection;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: FusionHost <add-in.dll>");
            return 2;
        }
        var type = Assembly.LoadFrom(args[0]).GetType("Melnotro.Designer.Mechatronic.FusionAddIn.MechatronicAddIn", true);
        try
        {
            Console.WriteLine("[FusionHost] ConnectToFusion returned " + type.GetMethod("ConnectToFusion").Invoke(null, null));
        }
        catch (TargetInvocationException ex)
        {
            Console.WriteLine("[FusionHost] ConnectToFusion failed: " + Describe(ex.InnerException));
            return 1;
        }
        type.GetMethod("ExecuteCommand").Invoke(null, null);
        Console.WriteLine("[FusionHost] toolbar tabs: " + Fusion.StandIn.Application.Instance.WorkspaceTabs.Values.Sum(t => t.Count));
        Console.WriteLine("[FusionHost] DisconnectFromFusion returned " + type.GetMethod("DisconnectFromFusion").Invoke(null, null));
        return 0;
    }

    /// <summary>The failure in one line (a type-load failure by its loader messages).</summary>
    private static string Describe(Exception e) => e is ReflectionTypeLoadException load
        ? load.GetType().Name + ": " + string.Join("; ", load.LoaderExceptions.Select(l => l.Message).Distinct())
        : e.ToString();
}

// Plain stand-in (stubs/CreoHost): the Creo session as a console program. It starts the add-in as the host library
// does when Creo loads it, prints what the add-in registered (UI commands, ribbon file), runs the given UI commands
// as their buttons would, and ends the add-in. Run it from the add-in's folder (the host library beside both is
// then one library, one session): CreoHost.exe <add-in.dll> [command ...]
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CreoStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: CreoHost.exe <add-in.dll> [command ...]");
                return 2;
            }

            var path = Path.GetFullPath(args[0]);
            var folder = Path.GetDirectoryName(path);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var candidate = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
            };
            var addin = Assembly.LoadFrom(path);

            int started = CreoSession.StartAddin(addin);
            Console.WriteLine($"[CreoHost] Start returned {started} ({(started == 0 ? "started" : "not started")})");
            foreach (var command in CreoSession.Commands)
                Console.WriteLine($"[CreoHost] command {command.Item1} '{command.Item2}' {command.Item3}");
            Console.WriteLine($"[CreoHost] ribbon file '{CreoSession.RibbonFile}'");
            foreach (var name in args.Skip(1))
                Console.WriteLine($"[CreoHost] command {name} returned {CreoSession.RunCommand(name)}");

            CreoSession.StopAddin(addin);
            return started == 0 ? 0 : 1;
        }
    }
}

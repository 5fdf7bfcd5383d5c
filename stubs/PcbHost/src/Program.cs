// Plain stand-in for the PCB design host (PcbHost): the program. It loads a plug-in assembly, hands
// its factory the host's client, keeps the server module it returns, runs one of its commands on the
// board read from --board, and prints what the plug-in did.
//
//   PcbHost.exe <plug-in.dll> <command> [Name=Value|Name=Value...] [--board <file>] [--ui-feature <name>]...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DXP;

namespace PcbHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var positional = new List<string>();
            var features = new List<string>();
            string boardFile = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--board" && i + 1 < args.Length) boardFile = args[++i];
                else if (args[i] == "--ui-feature" && i + 1 < args.Length) features.Add(args[++i]);
                else positional.Add(args[i]);
            }
            if (positional.Count < 2)
            {
                Console.Error.WriteLine("usage: PcbHost.exe <plug-in.dll> <command> [Name=Value|...] [--board <file>] [--ui-feature <name>]...");
                return 2;
            }
            try
            {
                Run(positional[0], positional[1], positional.Count > 2 ? positional[2] : "", boardFile, features);
                return 0;
            }
            catch (Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                HostLog.Print("failed: " + ex);
                return 1;
            }
        }

        public static void Run(string plugInPath, string command, string parameters, string boardFile, IEnumerable<string> features)
        {
            Board board = boardFile == null ? null : BoardFile.Read(boardFile);
            if (board != null)
                HostLog.Print("board " + board.Get<string>("FileName") + ": " + board.Layers.Count + " layers, " +
                              board.AllPrimitives().Count() + " objects, " + board.Nets.Count + " nets");

            using (var mainWindow = new Form { Text = "PcbHost", ShowInTaskbar = false })
            using (new DialogAnswerer())
            {
                mainWindow.CreateControl();
                var client = new Client(board, features, mainWindow);

                IServerModule module = Load(plugInPath, client);
                client.AddModule(module);
                HostLog.Print("module " + module.GetModuleName() + " loaded from " + Path.GetFileName(plugInPath));

                DateTime started = DateTime.UtcNow.AddSeconds(-1);
                client.Run(module.GetModuleName() + ":" + command, ref parameters, null);
                HostLog.Print("command " + command + " done" + (string.IsNullOrEmpty(parameters) ? "" : ", parameters now " + parameters));

                var folders = new[] { Environment.CurrentDirectory, board == null ? null : Path.GetDirectoryName(board.Get<string>("FileName")) };
                foreach (string file in folders.Where(f => f != null).Select(Path.GetFullPath).Distinct().SelectMany(Directory.GetFiles).OrderBy(f => f))
                    if (File.GetLastWriteTimeUtc(file) >= started)
                        HostLog.Print("file written: " + file + " (" + new FileInfo(file).Length + " bytes)");
            }
        }

        /// <summary>Loads the plug-in and calls CSharpPlugin.PluginFactory.InvokePluginFactory(IClient).</summary>
        public static IServerModule Load(string plugInPath, Client client)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(plugInPath));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string candidate = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
            };
            Assembly assembly = Assembly.LoadFrom(plugInPath);
            Type factoryType = assembly.GetType("CSharpPlugin.PluginFactory", true);
            object factory = Activator.CreateInstance(factoryType);
            object module = factoryType.GetMethod("InvokePluginFactory").Invoke(factory, new[] { client.Proxy });
            return module as IServerModule
                   ?? throw new InvalidOperationException("the plug-in factory returned " + (module?.GetType().FullName ?? "null") + ", not a server module");
        }
    }
}

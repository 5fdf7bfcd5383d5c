// Plain stand-in for the PCB design host (PcbHost): the program. It loads a plug-in assembly, hands
// its factory the host's client, keeps the server module it returns, runs one of its commands on the
// board read from --board, and prints what the plug-in did.
//
//   PcbHost.exe <plug-in.dll> <command> [Name=Value|Name=Value...] [--board <file>] [--ui-feature <name>]... [--file <file>]
//       --file: the file the user chooses in a file dialog
//
// The host's other entries into a plug-in assembly (COM classes in the host; found here by name):
//   PcbHost.exe <plug-in.dll> --output-job "Name=Value|..." [--board <file>] [--out <folder>]
//       the Output Job: Melnotro.OutputJobFactory's settings from the parameter string, its host generates the files
//   PcbHost.exe <plug-in.dll> --layer-stack <stack file>
//       the layer stack editor: LayerStackManagerHost.Run on the |key=value| stack text; prints the result text
//   PcbHost.exe <plug-in.dll> --layer-stack-image <stack file> [--height <pixels>] [--out <folder>]
//       LayerStackManagerHost.GetLayerStackImage: writes <stack file name>.png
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
            string boardFile = null, outputJob = null, stackFile = null, stackImage = null, folder = null;
            int height = 400;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--board" && i + 1 < args.Length) boardFile = args[++i];
                else if (args[i] == "--ui-feature" && i + 1 < args.Length) features.Add(args[++i]);
                else if (args[i] == "--output-job" && i + 1 < args.Length) outputJob = args[++i];
                else if (args[i] == "--layer-stack" && i + 1 < args.Length) stackFile = args[++i];
                else if (args[i] == "--layer-stack-image" && i + 1 < args.Length) stackImage = args[++i];
                else if (args[i] == "--height" && i + 1 < args.Length) height = int.Parse(args[++i]);
                else if (args[i] == "--out" && i + 1 < args.Length) folder = args[++i];
                else if (args[i] == "--file" && i + 1 < args.Length) DialogAnswerer.File = args[++i];
                else positional.Add(args[i]);
            }
            if (positional.Count < ((outputJob ?? stackFile ?? stackImage) == null ? 2 : 1))
            {
                Console.Error.WriteLine("usage: PcbHost.exe <plug-in.dll> <command> [Name=Value|...] [--board <file>] [--ui-feature <name>]... [--file <file>]\n" +
                                        "       PcbHost.exe <plug-in.dll> --output-job \"Name=Value|...\" [--board <file>] [--out <folder>]\n" +
                                        "       PcbHost.exe <plug-in.dll> --layer-stack <stack file>\n" +
                                        "       PcbHost.exe <plug-in.dll> --layer-stack-image <stack file> [--height <pixels>] [--out <folder>]");
                return 2;
            }
            try
            {
                if (outputJob != null) RunOutputJob(positional[0], outputJob, boardFile, folder);
                else if (stackFile != null) return LayerStackManager.Run(positional[0], stackFile) == 1 ? 0 : 1;
                else if (stackImage != null) return LayerStackManager.WriteImage(positional[0], stackImage, height, folder) == 1 ? 0 : 1;
                else Run(positional[0], positional[1], positional.Count > 2 ? positional[2] : "", boardFile, features);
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
            using (var client = new Client(board, features, mainWindow))
            {
                mainWindow.CreateControl();

                IServerModule module = Load(plugInPath, client);
                client.AddModule(module);
                HostLog.Print("module " + module.GetModuleName() + " loaded from " + Path.GetFileName(plugInPath));

                DateTime started = DateTime.UtcNow.AddSeconds(-1);
                client.Run(module.GetModuleName() + ":" + command, ref parameters, null);
                HostLog.Print("command " + command + " done" + (string.IsNullOrEmpty(parameters) ? "" : ", parameters now " + parameters));
                foreach (string edit in board?.Edits() ?? Enumerable.Empty<string>())
                    HostLog.Print(edit);
                Application.DoEvents();
                foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f != mainWindow && f.Visible && !client.GuiManager.IsPanel(f)).ToList())
                    HostLog.Print("window \"" + window.Text + "\" shows: " + string.Join(" | ", GuiManager.Texts(window)));

                var folders = new[] { Environment.CurrentDirectory, board == null ? null : Path.GetDirectoryName(board.Get<string>("FileName")) };
                foreach (string file in folders.Where(f => f != null).Select(Path.GetFullPath).Distinct()
                             .SelectMany(f => Directory.GetFiles(f, "*", f == folders[1] ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)).OrderBy(f => f))
                    if (File.GetLastWriteTimeUtc(file) >= started)
                        HostLog.Print("file written: " + file + " (" + new FileInfo(file).Length + " bytes)");
            }
        }

        /// <summary>
        /// The host's Output Job: Melnotro.OutputJobFactory gets the client, its settings read the job's parameter
        /// string, and its host generates the output for the board (into the folder, or beside the board when none).
        /// </summary>
        public static void RunOutputJob(string plugInPath, string parameters, string boardFile, string folder)
        {
            Board board = boardFile == null ? null : BoardFile.Read(boardFile);
            using (var mainWindow = new Form { Text = "PcbHost", ShowInTaskbar = false })
            using (new DialogAnswerer())
            using (var client = new Client(board, new string[0], mainWindow))
            {
                mainWindow.CreateControl();
                object factory = Activator.CreateInstance(LoadAssembly(plugInPath).GetType("Melnotro.OutputJobFactory", true));
                Call(factory, "Initialize", client.Proxy);
                Call(Call(factory, "CreateSettings"), "ImportFromParameters", parameters);
                HostLog.Print("output job settings: " + parameters);
                object host = Call(factory, "CreateHost");
                Call(host, "Initialize", board?.Proxy, folder == null ? null : Path.GetFullPath(folder), board?.Get<string>("FileName"));
                Call(host, "GenerateOutput");
                for (int i = 0; i < (int)Call(host, "GetOutputFilesCount"); i++)
                {
                    string file = (string)Call(host, "GetOutputFileName", i);
                    HostLog.Print("output job file: " + file + (File.Exists(file) ? " (" + new FileInfo(file).Length + " bytes)" : " (not written)"));
                }
            }
        }

        /// <summary>Calls a COM class's method by name, as the host's late-bound calls do.</summary>
        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method).Invoke(target, args);

        /// <summary>Loads the plug-in and calls CSharpPlugin.PluginFactory.InvokePluginFactory(IClient).</summary>
        public static IServerModule Load(string plugInPath, Client client)
        {
            Assembly assembly = LoadAssembly(plugInPath);
            Type factoryType = assembly.GetType("CSharpPlugin.PluginFactory", true);
            object factory = Activator.CreateInstance(factoryType);
            object module = factoryType.GetMethod("InvokePluginFactory").Invoke(factory, new[] { client.Proxy });
            return module as IServerModule
                   ?? throw new InvalidOperationException("the plug-in factory returned " + (module?.GetType().FullName ?? "null") + ", not a server module");
        }

        /// <summary>Loads a plug-in assembly; the assemblies it references are found beside it.</summary>
        public static Assembly LoadAssembly(string plugInPath)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(plugInPath));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string candidate = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(candidate) ? Assembly.LoadFrom(candidate) : null;
            };
            return Assembly.LoadFrom(plugInPath);
        }
    }
}

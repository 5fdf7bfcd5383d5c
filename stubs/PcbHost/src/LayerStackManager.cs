// Plain stand-in for the PCB design host (PcbHost): the host's side of the layer stack editor, a COM class in the
// host (LayerStackManagerHost, found here by name in the plug-in assembly). The host hands it the board's stack as
// |key=value| text and its main window as owner, and takes back the edited text; it also asks for a stack image.
// The host's callback (drill pairs, impedance) is the stand-in below.
using System;
using System.IO;
using System.Windows.Forms;

namespace PcbHost
{
    public static class LayerStackManager
    {
        public const string HostTypeName = "Melnotro.Designer.LayerStackManager.Hosting.LayerStackManagerHost";
        public const string CallBackTypeName = "Melnotro.Designer.LayerStackManager.Hosting.ILayerStackManagerCallBack";

        /// <summary>Where the editor keeps its window settings, under HKEY_CURRENT_USER.</summary>
        public const string DataRegistryKey = @"Software\PcbHost";

        /// <summary>Runs the editor on the stack file's text; the editor's OK is given as a user would.</summary>
        public static int Run(string plugInPath, string stackFile)
        {
            Type hostType = Program.LoadAssembly(plugInPath).GetType(HostTypeName, true);
            using (var mainWindow = new Form { Text = "PcbHost", ShowInTaskbar = false })
            using (new DialogAnswerer())
            {
                mainWindow.CreateControl();
                var callback = new LayerStackCallBack(hostType.Assembly.GetType(CallBackTypeName, true));
                var args = new object[] { File.ReadAllText(stackFile), mainWindow.Handle.ToInt64(), DataRegistryKey, callback.Proxy, null };
                int status = (int)Program.Call(Activator.CreateInstance(hostType), "Run", args);
                HostLog.Print("layer stack editor returned " + status + (status == 1 ? " (saved)" : status == 0 ? " (cancelled)" : " (error)"));
                HostLog.Print("layer stack: " + args[4]);
                return status;
            }
        }

        /// <summary>Asks for the stack's image of the given height and writes it as &lt;stack file name&gt;.png.</summary>
        public static int WriteImage(string plugInPath, string stackFile, int height, string folder)
        {
            Type hostType = Program.LoadAssembly(plugInPath).GetType(HostTypeName, true);
            using (new DialogAnswerer())
            {
                var args = new object[] { File.ReadAllText(stackFile), height, null };
                int status = (int)Program.Call(Activator.CreateInstance(hostType), "GetLayerStackImage", args);
                if (status != 1)
                {
                    HostLog.Print("layer stack image: none (" + status + ")");
                    return status;
                }
                string file = Path.Combine(Path.GetFullPath(folder ?? Path.GetDirectoryName(Path.GetFullPath(stackFile))),
                    Path.GetFileNameWithoutExtension(stackFile) + ".png");
                File.WriteAllBytes(file, (byte[])args[2]);
                HostLog.Print("file written: " + file + " (" + ((byte[])args[2]).Length + " bytes)");
                return status;
            }
        }
    }

    /// <summary>
    /// The host's callback: the host would open its drill-pair and impedance dialogs for the substack; the stand-in
    /// has neither and reports what it was asked.
    /// </summary>
    public sealed class LayerStackCallBack : HostObject
    {
        private readonly Type callBackType;

        public LayerStackCallBack(Type callBackType) { this.callBackType = callBackType; }

        protected override Type[] Interfaces => new[] { callBackType };

        public void RunDrillPairConfiguration(long modalParentHandle, string stackData, string substackId) =>
            HostLog.Print("drill pair configuration asked for substack " + substackId + " (" + stackData.Length + " characters of stack)");

        public void RunImpedanceCalculation(long modalParentHandle, string stackData, string substackId) =>
            HostLog.Print("impedance calculation asked for substack " + substackId + " (" + stackData.Length + " characters of stack)");
    }
}

/*
 * Gives add-in code static access to a wrapper around the host process's main window handle, and
 * to one shared task pane form.
 */
using Melnotro.Designer.Mechatronic.FusionAddIn.UI;
using System.Diagnostics;
using static Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.Utils;
using HostUtils = Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.Utils;


namespace Melnotro.Designer.Mechatronic.FusionAddIn
{
    public class Fusion360Application
    {
        public static System.Windows.Forms.IWin32Window MainWindow
        {
            get
            {
                var currentProcess = Process.GetCurrentProcess();
                if (currentProcess != null)
                {
                    // MainWindowHandle is zero when the process has no visible main window; the
                    // wrapper is still returned.
                    return new NativeWindowWrapper(currentProcess.MainWindowHandle);
                }
                return null;
            }
        }

        public static TaskpaneForm PullWindow { get; set; }

    }
 }

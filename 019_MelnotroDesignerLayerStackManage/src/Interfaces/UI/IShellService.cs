/*
 * The application shell, with Initialize and Run steps, a hosting configuration, the main window
 * and its size, and the stack explorer height. ExceptionBarrier runs an action inside the shell's
 * exception handling, and RaiseIdle fires the Idle event.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    internal interface IShellService {
        void Initialize();

        HostingConfiguration HostingConfiguration { get; set; }

        void Run();

        Form MainWindow {get;}

        void ExceptionBarrier(Action action);

        void RaiseIdle();

        event EventHandler Idle;

        Size MainWindowSize { get; set; }

        int StackExplorerHeight { set; get; }
    }
}

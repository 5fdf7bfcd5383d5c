/*
 * Exported shell that creates and shows the main WinForms window, either modal over an owner
 * window handle supplied by the host or as the application's main message loop. Its idle logic
 * raises Idle only after a message other than cursor, hit-test or mouse-move messages. It runs
 * actions under an error barrier that undoes the commands they added, and it stores window layout
 * values.
 */
using System;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Interfaces.Composition;
using System.ComponentModel.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Interfaces;
using System.Drawing;
using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(IShellService))]
    internal class ShellService : IShellService
    {
        private MainWindow mainWindow;
        [Import]
        private IComponentCompositionService componentCompositionService;
        [Import]
        private ICommandsService commandsService;

        /// <summary>
        /// Set by WindowProc and cleared by the thread-idle handler, so Idle fires once per burst
        /// of relevant messages.
        /// </summary>
        private bool hasNewMessage = false;
        
        public void Initialize()
        {
        }

        /// <summary>
        /// Ignores cursor, hit-test and mouse-move messages, so pointer motion alone never triggers
        /// Idle. Returning zero without setting handled leaves every message to normal processing.
        /// </summary>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case 0x0020: //WM_SETCURSOR
                case 0x0084: //WM_NCHITTEST
                case 0x00A0: //WM_NCMOUSEMOVE
                case 0x0200: //WM_MOUSEMOVE
                    break;
                default:
                    hasNewMessage = true;
                    break;
            }
            return IntPtr.Zero; // not handled
        }

        private void ComponentDispatcher_ThreadIdle(object sender, EventArgs e)
        {
            if (hasNewMessage)
            {
                RaiseIdle();
                hasNewMessage = false;
            }
        }

        public void RaiseIdle()
        {            
            // The delegate is copied first, so a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler current = Idle;
            if (current != null)
            {
                current(this, EventArgs.Empty);
            }
        }

        public event EventHandler Idle;
        
        #region IShellService Members

        /// <summary>
        /// HostingConfiguration must be set before Run. ExitReason starts as WindowClose, and the
        /// window's imports are composed before Initialize so they are available to it.
        /// </summary>
        public void Run()
        {
            HostingConfiguration.ExitReason = ExitReason.WindowClose;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainWindow = new MainWindow();

            componentCompositionService.SatisfyImportsOnce(mainWindow);
            mainWindow.Initialize();
            if (HostingConfiguration.DataExchangeMode == Interfaces.Hosting.HostDataExchangeMode.Clr)
            {
                // The host's window handle is wrapped only to serve as the dialog owner. The
                // finally releases it so the wrapper does not stay attached to a window it did not
                // create.
                NativeWindow window = new NativeWindow();
                window.AssignHandle(HostingConfiguration.OwnerWindowHandle);
                try
                {
                    mainWindow.ShowDialog(window);
                }
                finally
                {
                    window.ReleaseHandle();
                }
            }
            else
            {
                Application.Run(mainWindow);
            }
        }

        public HostingConfiguration HostingConfiguration { get; set; }

        public Form MainWindow
        {
            get { return this.mainWindow; }
        }

        /// <summary>
        /// Needs Run to have created the window. The undo count is taken before the action runs. On
        /// failure, the error text is shown and one undo is run for each command the action added;
        /// for example, 4 before and 6 after gives two undos. The exception is then swallowed, and
        /// the cursor is restored either way.
        /// </summary>
        public void ExceptionBarrier(Action action)
        {
            int i = commandsService.PossibleUndoCount;
            Cursor c = mainWindow.Cursor;
            mainWindow.Cursor = Cursors.WaitCursor;

            try
            {
                action.Invoke();
            }
            catch (Exception ex)
            {                
                MessageBox.Show(mainWindow, ex.ToString(), "Error While Performing the Action", MessageBoxButtons.OK, MessageBoxIcon.Error);

                int max = commandsService.PossibleUndoCount - i;
                for (int h = 0; h < max; h++)
                {
                    commandsService.Undo();
                }
            }
            finally
            {
                mainWindow.Cursor = c;
            }
        }

        private Size mainWindowSize;
        public Size MainWindowSize
        {
            get
            {
                return mainWindowSize;
            }
            set
            {
                mainWindowSize = value;
            }
        }

        private int stackExplorerHeight;
        public int StackExplorerHeight
        {
            get
            {
                return stackExplorerHeight;
            }
            set
            {
                stackExplorerHeight = value;
            }
        }

        #endregion
    }
}

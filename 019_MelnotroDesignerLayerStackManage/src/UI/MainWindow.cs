/*
 * Hosts the layer stack editor in a Windows Forms window: it loads the stack from the host,
 * handles keyboard shortcuts and a system-menu item, and keeps the window geometry across
 * sessions. Initialize must run after composition fills the Import fields. It applies saved
 * settings, docks the editor control and loads the host's bytes into MasterStack. Location, size
 * and state are written to the settings service only once settingsLoaded is true, so values
 * applied during loading are not written back, and location writes wait for Application.Idle. On
 * close, unsaved changes lead to a prompt whose answer goes back to the host through ExitReason.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System.Drawing;
namespace Melnotro.Designer.LayerStackManager.UI
{
    public class MainWindow : Form
    {
        /// <summary>
        /// WndProc looks for this message to catch the custom item; the MF_ values are InsertMenu
        /// flags for a separator, an index-based position and a plain text item.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int MF_SEPARATOR = 0x800;
        public const int MF_BYPOSITION = 0x400;
        public const int MF_STRING = 0x0;
        /// <summary>
        /// InsertToggleUnitsMenuItem registers this id and WndProc compares WParam against it, so
        /// both must use this same constant.
        /// </summary>
        public const int ToggleUnitsMenuId = 1000;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        private static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags, int wIDNewItem, string lpNewItem);

        [DllImport("user32.dll")]
        private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("user32.dll")]
        private static extern int GetMenuItemCount(IntPtr hWnd);

        /// <summary>
        /// If the exporting executable cannot be loaded, calling this throws DllNotFoundException,
        /// which the F1 branch of OnKeyDown catches.
        /// </summary>
        [DllImport("dxp.exe", EntryPoint = "ClientAPI_GetHelpTopic", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern bool ClientAPI_GetHelpTopic([MarshalAs(UnmanagedType.BStr)] string alias, [MarshalAs(UnmanagedType.BStr)] out string topic);

        /// <summary>
        /// Every Import field is used without a null check, so composition must fill them before
        /// Initialize or any window event runs.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IEditorUiService editorUiService;

        [System.ComponentModel.Composition.Import]
        private Interfaces.Data.ILayerStackDataService layerStackDataService;

        [System.ComponentModel.Composition.Import]
        private IShellService shellService;

        [System.ComponentModel.Composition.Import]
        private ICommandsService commandsService;

        [System.ComponentModel.Composition.Import]
        private IHostDataExchangeService hostDataExchangeService;

        private IEditorUI editorUI;

        /// <summary>
        /// Holds the latest moved-to position until Application_Idle persists it; null means
        /// nothing is waiting.
        /// </summary>
        private Point? savingLocation;

        [System.ComponentModel.Composition.Import]
        private IUiSettingsService uiSettingsService;

        /// <summary>
        /// Stays false until LoadSettings ends, so the geometry being restored is not saved again
        /// as if the user had changed it.
        /// </summary>
        private bool settingsLoaded;

        /// <summary>
        /// Holds the last state that was not Minimized. It starts as Normal, the enum's zero value.
        /// </summary>
        private FormWindowState lastGoodWindowState;

        private System.ComponentModel.IContainer components;

        public MainWindow()
        {
            InitializeComponent();
            // Only when the menu font has this family is the form font set to 8 points of it. With
            // AutoScaleMode.Font, child controls scale from that font.
            if (SystemFonts.MenuFont.FontFamily.Name == "Segoe UI")
            {
                this.Font = new Font(SystemFonts.MenuFont.FontFamily, 8);
            }
        }

        public void Initialize()
        {
            // LoadSettings runs before the editor control is added, so editorUI is still null in
            // any size event it triggers; OnSizeChanged checks for that.
            Application.Idle += Application_Idle;
            LoadSettings();
            editorUI = editorUiService.GetEditorUi();
            Control edUI = (Control)editorUI.UI;
            edUI.Dock = DockStyle.Fill;
            this.Controls.Add(edUI);
            // The MemoryStream is disposed when LoadFromDesigner returns, so the loader must read
            // everything it needs during the call.
            byte[] data = hostDataExchangeService.LoadData(shellService.HostingConfiguration);
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
            {
                editorUI.MasterStack = layerStackDataService.LoadFromDesigner(stream);
            }
            // Start with the first substack selected
            editorUI.SelectedStack = editorUI.MasterStack.FirstFilteredSubstack;
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            // A drag raises many LocationChanged events; this writes only the latest one per idle
            // period. While the window is maximized or minimized the pending point is kept until
            // it is Normal again.
            if (savingLocation.HasValue && WindowState == FormWindowState.Normal)
            {
                uiSettingsService.SetValue("WindowLocation", PointToString(savingLocation.Value));
                savingLocation = null;
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (!settingsLoaded)
            {
                return;
            }
            savingLocation = new Point(Left, Top);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The handle exists by now, which GetSystemMenu needs.
            base.OnLoad(e);
            try
            {
                InsertToggleUnitsMenuItem();
            }
            catch (TypeLoadException)
            {
                // without user32's system menu (Mono) the units toggle stays on Ctrl+Q only
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only when there is something to undo or irreversible changes were
            // made, and only for a close started from the window; other exit reasons close without
            // asking.
            if (commandsService.CanUndo || commandsService.IrreversibleChangesMade)
            {
                if (shellService.HostingConfiguration.ExitReason == ExitReason.WindowClose)
                {
                    var result = MessageBox.Show("Save changes to the layer stack?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // Yes saves and then reports SaveAndClose, No reports Cancel, and Cancel stops
                    // the close while leaving ExitReason unchanged.
                    if (result == DialogResult.Yes)
                    {
                        editorUI.Save();
                        shellService.HostingConfiguration.ExitReason = ExitReason.SaveAndClose;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        shellService.HostingConfiguration.ExitReason = ExitReason.Cancel;
                    }
                }
            }
            base.OnClosing(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview routes keys here before the focused child. Ctrl is tested before Shift,
            // so Ctrl+Shift+Insert copies rather than pastes.
            var modifiersAreDown = (ModifierKeys & Keys.Control) != 0;
            var shiftIsDown = (ModifierKeys & Keys.Shift) != 0;
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (modifiersAreDown && (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert))
            {
                editorUI.CopyToClipboard();
            }
            else if (modifiersAreDown && e.KeyCode == Keys.V)
            {
                editorUI.PasteFromClipboard();
            }
            else if (shiftIsDown && e.KeyCode == Keys.Insert)
            {
                editorUI.PasteFromClipboard();
            }
            else if (modifiersAreDown && e.KeyCode == Keys.Q)
            {
                ToggleDisplayMeasurementSystem();
            }
            else if (modifiersAreDown && e.KeyCode == Keys.Z)
            {
                if (commandsService.CanUndo)
                {
                    commandsService.Undo();
                }
            }
            else if (modifiersAreDown && e.KeyCode == Keys.Y)
            {
                if (commandsService.CanRedo)
                {
                    commandsService.Redo();
                }
            }
            else if (!shiftIsDown && !modifiersAreDown && e.KeyCode == Keys.F1)
            {
                try
                {
                    string help;
                    if (ClientAPI_GetHelpTopic("PCB.Dlg.LayerStackManager", out help))
                    {
                        System.Diagnostics.Process.Start(help);
                    }
                }
                catch (DllNotFoundException)
                {
                    // if dxp.exe is unavailable just ignore help
                }
            }
            // Runs for every key, handled ones included, so KeyDown subscribers still receive
            // them.
            base.OnKeyDown(e);
        }

        private void InsertToggleUnitsMenuItem()
        {
            // With bRevert false this returns the window's own copy of the system menu. The
            // separator goes in at index 5 and the item at index 6, directly under it.
            IntPtr hMenu = GetSystemMenu(this.Handle, false);
            InsertMenu(hMenu, 5, MF_SEPARATOR | MF_BYPOSITION, 0, string.Empty);
            InsertMenu(hMenu, 6, MF_BYPOSITION, ToggleUnitsMenuId, "Toggle Units (mm/mil)\tCtrl+Q");
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                IntPtr wParam = m.WParam;
                // A matching id is handled and not passed on; every other system command goes to
                // default processing.
                int id = wParam.ToInt32();
                if (id == ToggleUnitsMenuId)
                {
                    ToggleDisplayMeasurementSystem();
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private void ToggleDisplayMeasurementSystem()
        {
            // Only Imperial switches to Metric; any other value becomes Imperial.
            if (editorUI.MasterStack.DisplayMeasurementSystem == Interfaces.Data.MeasurementSystem.Imperial)
            {
                editorUI.MasterStack.DisplayMeasurementSystem = Interfaces.Data.MeasurementSystem.Metric;
            }
            else
            {
                editorUI.MasterStack.DisplayMeasurementSystem = Interfaces.Data.MeasurementSystem.Imperial;
            }
        }

        private Size ParseSize(string value)
        {
            // Spaces and tabs are stripped and exactly two comma-separated integers are required,
            // e.g. " 942, 474" becomes "942,474" and then Size(942,474). A wrong count or a
            // non-number throws, and the catch in LoadSettings handles both.
            string[] values = value.Trim().Replace(" ", "").Replace("\t", "").Split(',');
            if (values.Length != 2)
            {
                throw new Exception();
            }
            return new Size(Int32.Parse(values[0]), Int32.Parse(values[1]));
        }

        private Point ParsePoint(string value)
        {
            // Same format as ParseSize; Int32.Parse also takes a leading minus, so "-8,10" gives
            // Point(-8,10).
            string[] values = value.Trim().Replace(" ", "").Replace("\t", "").Split(',');
            if (values.Length != 2)
            {
                throw new Exception();
            }
            return new Point(Int32.Parse(values[0]), Int32.Parse(values[1]));
        }

        string SizeToString(Size size)
        {
            // Writes the comma format, without spaces, that ParseSize and ParsePoint read back.
            return size.Width + "," + size.Height;
        }

        string PointToString(Point point)
        {
            return point.X + "," + point.Y;
        }

        private void LoadSettings()
        {
            // Any exception skips the remaining settings, yet settingsLoaded still becomes true; a
            // bad WindowSize value leaves location and state unapplied.
            try
            {
                string value = uiSettingsService.GetValue("WindowSize") as string;
                if (value != null)
                {
                    Size size = ParseSize(value);
                    shellService.MainWindowSize = size;
                    this.Width = size.Width;
                    this.Height = size.Height;
                }
                else
                {
                    // With no saved size, the shell gets the size set in InitializeComponent.
                    shellService.MainWindowSize = Size;
                }
                string location = uiSettingsService.GetValue("WindowLocation") as string;
                if (location != null)
                {
                    Point point = ParsePoint(location);
                    Rectangle workingArea = Screen.GetWorkingArea(point);
                    // If the saved point is outside the working area, the window is centred in it.
                    // Example: area 0,0,1920,1040 and window 942x474 give x=(1920-942)/2=489 and
                    // y=(1040-474)/2=283.
                    if (!workingArea.Contains(point))
                    {
                        point = new Point(workingArea.Left + (workingArea.Width - this.Width) / 2, workingArea.Top + (workingArea.Height - this.Height) / 2);
                    }
                    this.Left = point.X;
                    this.Top = point.Y;
                }
                else
                {
                    // Replaces the Manual start position set in InitializeComponent; it works only
                    // because this runs before the form is shown.
                    StartPosition = FormStartPosition.CenterScreen;
                }
                value = uiSettingsService.GetValue("WindowState") as string;
                if (value != null)
                {
                    // Reads the enum name that OnSizeChanged stores with ToString.
                    FormWindowState state = (FormWindowState)Enum.Parse(typeof(FormWindowState), value);
                    WindowState = state;
                }
            }
            catch
            {
            }
            settingsLoaded = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!settingsLoaded)
            {
                base.OnSizeChanged(e);
                return;
            }

            // check if we're minimized before doing anything with the window state, so that we can return to the same state upon restoring the main window
            // (e.g. minimize maximized window, and when restoring, maximized window should come back)
            var newWindowState = WindowState;
            // Minimizing before any other state has been recorded saves Normal.
            if (WindowState == FormWindowState.Minimized)
            {
                newWindowState = lastGoodWindowState;
            }
            else
            {
                lastGoodWindowState = WindowState;
            }

            // save the state
            if (settingsLoaded)
            {
                uiSettingsService.SetValue("WindowState", newWindowState.ToString());
            }

            // stop here unless the window is in normal state
            if (WindowState != FormWindowState.Normal)
            {
                base.OnSizeChanged(e);
                return;
            }

            // first save window size
            Size size = Size;

            // if we're now in advanced mode, subtract stack explorer height from the window height
            if (editorUI != null && editorUI.EditorMode == Interfaces.UI.EditorMode.Advanced)
            {
                // The stored height therefore leaves out the stack explorer height in Advanced
                // mode.
                size.Height = size.Height - shellService.StackExplorerHeight;
            }

            // set shell service values and save the settings
            shellService.MainWindowSize = size;
            // Size is written only in Normal state, so a maximized size never overwrites the
            // restored size.
            uiSettingsService.SetValue("WindowSize", SizeToString(size));

            base.OnSizeChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components releases any designer-created components; the docked editor control goes
            // with the form's own control disposal in base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview enables the shortcuts in OnKeyDown, and the Manual start position lets
        /// LoadSettings set Left and Top directly.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(942, 474);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Layer Stack Manager";
            this.ResumeLayout(false);
        }
    }
}

/*
 * The user control that hosts the layer stack editor. It places a stack editor part in the top
 * split panel and a stack explorer part in the bottom panel, both obtained from an imported UI
 * service, and relays selection, buildup, graphics mode and master stack changes between them.
 * Services arrive through MEF [Import] fields, so Initialize has to run after composition and
 * before MasterStack is assigned, because the setter uses the explorer part. Toolbar buttons route
 * undo and redo through the commands service and route stackup files and presets through the data
 * and presets services. OK and Cancel set an exit reason on the hosting configuration before
 * closing the main window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Properties;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// Class that represents main user interface for the whole editor.
    /// </summary>
    internal partial class EditorUI : UserControl, IEditorUI
    {
        #region Fields and Properties

        /// <summary>
        /// Raised while EditorMode reconfigures the split container, so the SplitterMoved handler
        /// ignores those programmatic moves and neither stores nor publishes the intermediate
        /// height.
        /// </summary>
        private bool skipHorizontalContainerSplitterMoved;

        /// <summary>
        /// The service that knows how to create and attach UI parts to this UI.
        /// </summary>
        [Import]
        private ILayerStackUiService layerStackUiService;

        /// <summary>
        /// Used only to invalidate the master stack's layout when its layers layout changes.
        /// </summary>
        [Import]
        private IStackLayoutService stackLayoutService;

        /// <summary>
        /// Buildup changes run through this as commands. Its CanUndoOrRedoChanged event drives the
        /// enabled state of the Undo and Redo buttons.
        /// </summary>
        [Import]
        private ICommandsService commandsService;

        /// <summary>
        /// Hosted in Panel1 and created in Initialize.
        /// </summary>
        private IStackEditorUI stackEditorUI;
        /// <summary>
        /// Hosted in Panel2 and created in Initialize. Before that call it is null.
        /// </summary>
        private IStackExplorerUI stackExplorerUI;
        /// <summary>
        /// Set at the end of LoadSettings, even when reading failed. Until then, splitter moves
        /// still update the shell's height but are not written to settings.
        /// </summary>
        private bool settingsLoaded;
        [Import]
        private IUiSettingsService uiSettingsService;

        /// <summary>
        /// Raised around programmatic SelectedValue assignments, so
        /// BuildupTypeComboBox_SelectedIndexChanged does not prompt the user or issue a command for
        /// changes the code made itself.
        /// </summary>
        private bool skipBuildupTypeComboBoxSelectionChanged;
        /// <summary>
        /// The last buildup that was confirmed or set in code. It becomes OldBuildup on the next
        /// command and is the value restored when the user declines a change.
        /// </summary>
        private BuildupType? oldBuildupType;

        public EditorUI()
        {
            // InitializeComponent runs first so that HorizontalSplitContainer exists when the
            // handler is attached.
            InitializeComponent();

            HorizontalSplitContainer.SplitterMoved += (o, e) =>
                {
                    if (skipHorizontalContainerSplitterMoved)
                        return;
                    // Height of the bottom panel, measured from the splitter to the container's
                    // bottom edge. For example, a container 469 high with the splitter at 267
                    // gives 202.
                    var height = (HorizontalSplitContainer.Height - HorizontalSplitContainer.SplitterDistance);
                    if (settingsLoaded)
                        uiSettingsService.SetValue("StackExplorerPanelHeight",
                                                   height.ToString());
                    // The shell keeps the height even before settings load, because EditorMode
                    // reads it to size the main window.
                    shellService.StackExplorerHeight = height;
                    // When the container can take focus, Panel1 becomes its active control and the
                    // explorer relays its stacks to fit the new panel size.
                    if (HorizontalSplitContainer.CanFocus)
                    {
                        HorizontalSplitContainer.ActiveControl = HorizontalSplitContainer.Panel1;
                        stackExplorerUI.UpdateStacksLayout();
                    }
                };
        }

        /// <summary>
        /// Restores the explorer height from the stored setting, or uses 250 when none is stored,
        /// and records it on the shell. In advanced mode it also applies that height to the
        /// splitter and to the main window. Any exception, such as int.Parse on non-numeric text,
        /// is caught and ignored, so settingsLoaded still becomes true.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                var heightSetting =
                    uiSettingsService.GetValue("StackExplorerPanelHeight") as string;
                if (heightSetting != null)
                {
                    var height = int.Parse(heightSetting);
                    shellService.StackExplorerHeight = height;
                    if (EditorMode == EditorMode.Advanced)
                    {
                        // A height equal to or larger than the container gives a distance of zero
                        // or less, which is not assigned. For example, a container of 469 with a
                        // stored 500 gives -31, and the splitter stays where it is.
                        var splitterDistance = (HorizontalSplitContainer.Height - height);
                        if (splitterDistance > 0)
                            HorizontalSplitContainer.SplitterDistance = splitterDistance;
                        // Window height is the base size plus the explorer height, matching the
                        // advanced branch of EditorMode.
                        shellService.MainWindow.Height = shellService.MainWindowSize.Height + height;
                    }
                }
                else
                {
                    // Fallback explorer height, used when nothing has been stored yet.
                    const int CursorDefaultHeight = 250;
                    shellService.StackExplorerHeight = CursorDefaultHeight;
                    if (EditorMode == EditorMode.Advanced)
                    {
                        var splitterDistance = (HorizontalSplitContainer.Height - CursorDefaultHeight);
                        if (splitterDistance > 0)
                            HorizontalSplitContainer.SplitterDistance = splitterDistance;
                        shellService.MainWindow.Height = shellService.MainWindowSize.Height +
                                                         CursorDefaultHeight;
                    }
                }
            }
            catch
            {
            }
            settingsLoaded = true;
        }

        /// <summary>
        /// The currently selected layer stack buildup mode.
        /// </summary>
        public BuildupType SelectedBuildup
        {
            set
            {
                // Assigning the current value does nothing and raises no event.
                if (SelectedBuildup == value)
                    return;
                skipBuildupTypeComboBoxSelectionChanged = true;
                BuildupTypeComboBox.SelectedValue = value;
                // Keeping this in step means a later user change records this value as its
                // OldBuildup.
                oldBuildupType = value;
                skipBuildupTypeComboBoxSelectionChanged = false;
                // The handler is copied to a local before the null check, so it cannot become null
                // between the check and the call.
                var handle = SelectedBuildupChanged;
                if (handle != null)
                    handle(this, EventArgs.Empty);
            }
            get
            {
                // Casts the combo box value, which holds BuildupType items after
                // InitializeBuildupTypeComboBox has filled it from the enum.
                return (BuildupType) BuildupTypeComboBox.SelectedValue;
            }
        }

        /// <summary>
        /// Handles a user's buildup pick by asking for confirmation. On Yes it issues an undoable
        /// command, and on No it restores the previous selection. Programmatic changes return early
        /// through the guard flag.
        /// </summary>
        private void BuildupTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            shellService.ExceptionBarrier(() =>
                {
                    if (skipBuildupTypeComboBoxSelectionChanged)
                        return;
                    var newBuildupType = SelectedBuildup;
                    // If no previous buildup is recorded, the enum default is passed as
                    // OldBuildup.
                    BuildupType oldType = (oldBuildupType ?? default(BuildupType));
                    if (MessageBox.Show(
                        "Are you sure you want to rebuild your stack-up using \"" +
                        newBuildupType.GetDescriptionForEnum() + "\"?",
                        "Buildup Change", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Both the new and old buildups go into the command, so the commands
                        // service can undo the change.
                        commandsService.Execute(new ChangeBuildupCommand
                            {Buildup = newBuildupType, OldBuildup = oldType, UI = this});
                        oldBuildupType = newBuildupType;
                    }
                    else if (oldBuildupType != null)
                    {
                        // Restoring the previous value under the guard stops this handler from
                        // re-entering and prompting a second time.
                        skipBuildupTypeComboBoxSelectionChanged = true;
                        BuildupTypeComboBox.SelectedValue = oldBuildupType;
                        skipBuildupTypeComboBoxSelectionChanged = false;
                    }
                    else
                    {
                        // With no earlier buildup recorded, the pick is accepted as-is and no
                        // command is issued.
                        oldBuildupType = newBuildupType;
                    }
                    // Raised in every branch, including after a revert, so listeners re-read
                    // SelectedBuildup.
                    var handle = SelectedBuildupChanged;
                    if (handle != null)
                        handle(this, EventArgs.Empty);
                });
        }

        #endregion.

        #region IEditorUI Members

        /// <summary>
        /// Fills the combo box from the BuildupType values and selects Custom under the guard, so
        /// no prompt appears. The selected value also seeds oldBuildupType.
        /// </summary>
        private void InitializeBuildupTypeComboBox()
        {
            skipBuildupTypeComboBoxSelectionChanged = true;
            BuildupTypeComboBox.FillComboBoxFromEnum<BuildupType>();
            BuildupTypeComboBox.SelectedValue = BuildupType.Custom;
            oldBuildupType = (BuildupType)BuildupTypeComboBox.SelectedValue;
            skipBuildupTypeComboBoxSelectionChanged = false;
        }

        /// <summary>
        /// The combo box is filled first so that SelectedBuildup is readable. Next the editor part
        /// goes into Panel1 and the explorer part into Panel2, and each gets a back-reference to
        /// this control. Presets and stored settings come last, after both parts exist.
        /// </summary>
        public void Initialize()
        {
            InitializeBuildupTypeComboBox();
            stackEditorUI = layerStackUiService.GetStackEditorUI();
            stackEditorUI.EditorUI = this;
            var control = (Control) stackEditorUI.UI;
            control.Dock = DockStyle.Fill;
            HorizontalSplitContainer.Panel1.Controls.Add(control);
            // An editor selection feeds SelectedLayers, which pushes it back into both parts. The
            // setter returns early when SetEquals reports that the selection is unchanged.
            stackEditorUI.SelectedLayerChanged += (o, e) => SelectedLayers = stackEditorUI.SelectedLayers;

            stackExplorerUI = layerStackUiService.GetStackExplorerUI();
            stackExplorerUI.EditorUI = this;
            control = (Control) stackExplorerUI.UI;
            control.Dock = DockStyle.Fill;
            HorizontalSplitContainer.Panel2.Controls.Add(control);
            // An explorer selection goes through SetSelectedStack without animation, which updates
            // both parts.
            stackExplorerUI.SelectedStackChanged += (o, e) => SelectedStack = stackExplorerUI.SelectedStack;

            // Both buttons start disabled in the designer, and from here on they follow the
            // commands service.
            commandsService.CanUndoOrRedoChanged += (o, e) =>
                {
                    UndoButton.Enabled = commandsService.CanUndo;
                    RedoButton.Enabled = commandsService.CanRedo;
                };

            InitializePresets();
            LoadSettings();
        }

        public object UI 
        {
            get { return this; }
        }

        private MasterLayerStack masterStack;

        /// <summary>
        /// Moves the LayersLayoutChanged subscription from the old stack to the new one and hands
        /// the new stack to the explorer. It then picks the mode: one substack gives Simple mode
        /// with a buildup derived from the stack's style, and two or more give Advanced. The mode
        /// button is hidden in master-stack editing mode.
        /// </summary>
        public MasterLayerStack MasterStack
        {
            get { return masterStack; }
            set
            {
                if (masterStack == value)
                    return;
                if (masterStack != null)
                    masterStack.LayersLayoutChanged -= MasterStack_LayersLayoutChanged;
                masterStack = value;
                if (masterStack != null)
                    masterStack.LayersLayoutChanged += MasterStack_LayersLayoutChanged;
                stackExplorerUI.MasterStack = masterStack;
                if (masterStack.Substacks.Count == 1)
                {
                    SelectedBuildup = masterStack.Style.GetBuildupFromStyle();
                    EditorMode = EditorMode.Simple;
                }
                else
                {
                    EditorMode = EditorMode.Advanced;
                }
                SwitchModeButton.Visible = !masterStack.MasterStackEditingMode;
            }
        }

        /// <summary>
        /// True when any layer is used by board primitives. It selects the stronger warning shown
        /// before a stackup or preset is loaded.
        /// </summary>
        private bool StackupUsedByPrimitives
        {
            get { return masterStack.Layers.Any(x => x.UsedByBoardPrimitives); }
        }

        private void MasterStack_LayersLayoutChanged(object sender, EventArgs e)
        {
            // The layout is invalidated first, so both parts recompute from a fresh layout.
            stackLayoutService.InvalidateLayout(MasterStack);
            stackEditorUI.UpdateStackLayout();
            stackExplorerUI.UpdateStacksLayout();
        }

        public LayerSubstack SelectedStack
        {
            get { return stackExplorerUI.SelectedStack; }
            set { SetSelectedStack(value, false); }
        }

        private void SetSelectedStack(LayerSubstack value, bool animated)
        {
            // Clearing the stack also clears the layer selection through SelectedLayer, before the
            // parts receive the null stack.
            if (value == null)
                SelectedLayer = null;
            stackExplorerUI.SetSelectedStack(value, animated);
            stackEditorUI.Stack = value;
        }

        /// <summary>
        /// A single-layer view of SelectedLayers. Setting it wraps the value in a one-element
        /// array, or null. Reading it returns the first element, or null when the selection is null
        /// or empty.
        /// </summary>
        public Layer SelectedLayer
        {
            set
            {
                SelectedLayers = (value == null ? null : new[] {value});
            }
            get
            {
                if (selectedLayers != null && selectedLayers.Length > 0)
                    return selectedLayers[0];
                else
                    return null;
            }
        }

        private Layer[] selectedLayers;

        public Layer[] SelectedLayers
        {
            set
            {
                // The early return prevents the parts' selection events from echoing back into
                // this setter endlessly.
                if (selectedLayers.SetEquals(value))
                    return;
                selectedLayers = value;
                stackEditorUI.SelectedLayers = value;
                stackExplorerUI.SelectedLayers = value;
                EventHandler handle = SelectedLayerChanged;
                if (handle != null)
                    handle(this, EventArgs.Empty);
            }
            get { return selectedLayers; }
        }

        /// <summary>
        /// Adds, for each selected layer, the layers the buildup service pairs with it under the
        /// current SelectedBuildup. The HashSet keeps each layer once, so selecting A and its
        /// partner B yields A and B only once each. The result order does not follow the selection,
        /// and a null selection returns null.
        /// </summary>
        public Layer[] GetLairPairs(Layer[] selection)
        {
            if (selection == null)
                return null;
            var result = new HashSet<Layer>(selection);
            foreach (var selectedLayer in selection)
            {
                var pair = buildupService.GetLayerPair(this, SelectedBuildup, selectedLayer);
                foreach (var layer in pair)
                    result.Add(layer);
            }
            return result.ToArray();
        }

        public event EventHandler SelectedLayerChanged;


        [Import]
        private ILayerStackDataService layerStackDataService;
        [Import]
        private IHostDataExchangeService hostDataExchangeService;
        [Import]
        private IShellService shellService;

        /// <summary>
        /// Serializes the master stack in the designer format into memory and returns the bytes.
        /// </summary>
        private byte[] SaveMasterStackAsBytes()
        {
            byte[] data;
            using (var stream = new MemoryStream())
            {
                layerStackDataService.SaveForDesigner(MasterStack, stream);
                data = stream.ToArray();
            }
            return data;
        }

        /// <summary>
        /// Hands the designer-format bytes to the host together with the hosting configuration.
        /// </summary>
        public void Save()
        {
            var data = SaveMasterStackAsBytes();
            hostDataExchangeService.SaveData(shellService.HostingConfiguration, data);
        }


        public IStackEditorUI StackEditorUI
        {
            get { return stackEditorUI; }
        }

        public IStackExplorerUI StackExplorerUI
        {
            get { return stackExplorerUI; }
        }

        private GraphicsViewMode graphicsMode;

        /// <summary>
        /// Pushes the mode to both parts only when it actually changes.
        /// </summary>
        public GraphicsViewMode GraphicsMode
        {
            get { return graphicsMode; }
            set
            {
                if (graphicsMode == value)
                    return;
                graphicsMode = value;
                stackEditorUI.GraphicsMode = value;
                stackExplorerUI.GraphicsMode = value;
            }
        }

        #endregion

        private void UndoButton_Click(object sender, EventArgs e)
        {
            // A click while nothing can be undone does nothing.
            if (commandsService.CanUndo)
                commandsService.Undo();
        }

        private void RedoButton_Click(object sender, EventArgs e)
        {
            if (commandsService.CanRedo)
                commandsService.Redo();
        }

        [Import]
        private IBuildupService buildupService;

        public event EventHandler SelectedBuildupChanged;

        /// <summary>
        /// Saving runs before the exit reason is set and the window closes.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            Save();
            shellService.HostingConfiguration.ExitReason = ExitReason.SaveAndClose;
            shellService.MainWindow.Close();
        }

        /// <summary>
        /// Closes without saving and marks the exit as Cancel.
        /// </summary>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            shellService.HostingConfiguration.ExitReason = ExitReason.Cancel;
            shellService.MainWindow.Close();
        }

        /// <summary>
        /// Suggests a file name from the PCB file name, so "Board.PcbDoc" becomes "Board.stackup",
        /// falling back to "Stackup.stackup". It writes with SaveStackup rather than the designer
        /// format, and FileMode.Create replaces an existing file.
        /// </summary>
        private void SaveStackupButton_Click(object sender, EventArgs e)
        {
            var currentName = "Stackup.stackup";
            if (MasterStack.PcbFileName != null)
            {
                currentName = Path.GetFileNameWithoutExtension(MasterStack.PcbFileName) + ".stackup";
            }
            var dialog = new SaveFileDialog
                             {
                                 AddExtension = true,
                                 Title = "Save Stack-up",
                                 Filter = "Stack-up files|*.stackup",
                                 FileName = currentName
                             };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                shellService.ExceptionBarrier(() =>
                    {
                        using (var stream = new FileStream(dialog.FileName, FileMode.Create))
                        {
                            layerStackDataService.SaveStackup(MasterStack, stream);
                        }
                    });
            }
        }

        private void LoadStackupButton_Click(object sender, EventArgs e)
        {
            // The primitives warning appears only when layers are in use. Declining returns before
            // the file dialog opens.
            if (StackupUsedByPrimitives)
            {
                if (
                    MessageBox.Show(shellService.MainWindow,
                                    "Some layers are used by the board primitives. If you load a stackup from file, these primitives will be removed. Do you want to continue?",
                                    "Load Stackup", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
            }

            var dialog = new OpenFileDialog
                             {
                                 Title = "Load Stack-up",
                                 Filter = "Stack-up files|*.stackup|All files|*.*"
                             };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                shellService.ExceptionBarrier(() => LoadStackup(dialog.FileName));
            }
        }

        /// <summary>
        /// Resets the selection to the first filtered substack with no layer, merges the loaded
        /// stackup into the existing master stack, then selects the first filtered substack again.
        /// Files and presets both load through this.
        /// </summary>
        private void LoadStackup(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                SelectedStack = MasterStack.FirstFilteredSubstack;
                SelectedLayer = null;
                layerStackDataService.MergeStackupIntoExisting(MasterStack,
                                                                    layerStackDataService.LoadStackup(stream));
                SelectedStack = MasterStack.FirstFilteredSubstack;
                // The merge does not run through a command, so the commands service is told
                // irreversible changes were made.
                commandsService.IrreversibleChangesMade = true;
                stackExplorerUI.FitViewAndPerformLayout();
            }
        }

        /// <summary>
        /// Builds the presets menu only while it is empty. An empty preset list adds one
        /// placeholder item with no Click handler. Each preset item carries its StackupPresetInfo
        /// in Tag.
        /// </summary>
        private void InitializePresets()
        {
            if (PresetsContextMenu.Items.Count == 0)
            {
                var presets = stackupPresetsService.GetAvailablePresets();
                if (presets.Length == 0)
                {
                    var item = new ToolStripMenuItem {Text = "<No presets available>"};
                    PresetsContextMenu.Items.Add(item);
                }
                else
                {
                    foreach (var preset in presets)
                    {
                        var menu = new ToolStripMenuItem {Text = preset.Name, Tag = preset};
                        menu.Click += (o, ea) =>
                            {
                                // With layers used by primitives, the stronger warning is owned by
                                // the main window. Otherwise a plain unsaved-data question is
                                // owned by ParentForm.
                                if (StackupUsedByPrimitives)
                                {
                                    if (
                                        MessageBox.Show(shellService.MainWindow,
                                                        "Some layers are used by the board primitives. If you load a preset, these primitives will be removed, and all unsaved data will be lost. Do you want to continue?",
                                                        "Load Stackup", MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning) != DialogResult.Yes)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    if (
                                        MessageBox.Show(ParentForm,
                                                        "Loading a preset will cause all your unsaved data to be lost. Do you want to continue?",
                                                        "Load Preset", MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question) != DialogResult.Yes)
                                    {
                                        return;
                                    }
                                }

                                // The clicked item's Tag gives the preset, whose file name is
                                // resolved to a full path and loaded like a stackup file.
                                var item = (ToolStripMenuItem) o;
                                var stackupPresetInfo = (StackupPresetInfo) item.Tag;
                                shellService.ExceptionBarrier(() =>
                                                                   LoadStackup(stackupPresetsService.GetPresetFullPath(
                                                                       stackupPresetInfo.FileName)));
                            };
                        PresetsContextMenu.Items.Add(menu);
                    }
                }
            }
        }

        [Import]
        private IStackupPresetsService stackupPresetsService;
        private EditorMode editorMode;

        /// <summary>
        /// While the guard is raised, Simple mode collapses Panel2 and restores the base window
        /// size. Advanced mode grows the window by StackExplorerHeight and then sets the splitter
        /// to the container Height minus that height, for example 719 - 250 = 469. The finally
        /// block lowers the guard even on an exception, and the editor always relays afterwards.
        /// </summary>
        public EditorMode EditorMode
        {
            set
            {
                if (editorMode == value)
                    return;
                editorMode = value;
                skipHorizontalContainerSplitterMoved = true;
                try
                {
                    if (editorMode == EditorMode.Simple)
                    {
                        SwitchModeButton.Text = "Advanced >>";
                        HorizontalSplitContainer.Panel2Collapsed = true;
                        shellService.MainWindow.Size = shellService.MainWindowSize;
                    }
                    else
                    {
                        SwitchModeButton.Text = "Simple <<";
                        shellService.MainWindow.Size = shellService.MainWindowSize +
                                                       new Size(0, shellService.StackExplorerHeight);
                        HorizontalSplitContainer.SplitterDistance =
                            HorizontalSplitContainer.Height - shellService.StackExplorerHeight;
                        HorizontalSplitContainer.Panel2Collapsed = false;
                        stackExplorerUI.UpdateStacksLayout();
                    }
                }
                finally
                {
                    skipHorizontalContainerSplitterMoved = false;
                }
                stackEditorUI.UpdateStackLayout();
            }
            get { return editorMode; }
        }

        /// <summary>
        /// Toggles between the two modes, and the EditorMode setter updates the button text.
        /// </summary>
        private void SwitchModeButton_Click(object sender, EventArgs e)
        {
            if (EditorMode == EditorMode.Simple)
                EditorMode = EditorMode.Advanced;
            else
                EditorMode = EditorMode.Simple;
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // The toolbar button and the public CopyToClipboard method make the same call on the
            // editor part.
            stackEditorUI.CopyToClipboard(false);
        }

        private void PasteButton_Click(object sender, EventArgs e)
        {
            stackEditorUI.PasteFromClipboard();
        }

        public void CopyToClipboard()
        {
            stackEditorUI.CopyToClipboard(false);
        }

        public void PasteFromClipboard()
        {
            stackEditorUI.PasteFromClipboard();
        }

        /// <summary>
        /// Checked maps to the three-dimensional mode and unchecked to the two-dimensional mode for
        /// both parts.
        /// </summary>
        private void Graphics3DViewCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            GraphicsMode = Graphics3DViewCheckBox.Checked ? GraphicsViewMode.ThreeDimensional : GraphicsViewMode.TwoDimensional;
        }

        /// <summary>
        /// Builds a separate explorer part from the UI service, gives it the current graphics mode
        /// and master stack, and puts its image on the clipboard as a bitmap. The visible explorer
        /// is left untouched, and nothing happens when no stack is selected.
        /// </summary>
        private void CopyImageToClipboardButton_Click(object sender, EventArgs e)
        {
            if (SelectedStack == null)
                return;
            var ui = layerStackUiService.GetStackExplorerUI();
            ui.GraphicsMode = GraphicsMode;
            ui.MasterStack = MasterStack;
            var image = ui.GetClipboardImage();
            var dataObject = new DataObject();
            dataObject.SetData(DataFormats.Bitmap, image);
            Clipboard.SetDataObject(dataObject);
        }
    }
}

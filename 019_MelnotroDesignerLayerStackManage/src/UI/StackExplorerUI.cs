/*
 * Hosts an editor scene that draws a master layer stack's substacks side by side. Next to the
 * scene sits a properties pane for the selected substack, with buttons and a context menu to add,
 * delete and reorder substacks. Initialize must run after the imported services are set: it gets
 * the scene, docks its control in ChartPanel, makes the stack explorer view the scene's root view
 * and wires the selection events. The selection lives in the view, and each change refreshes the
 * pane fields, button states, layout and horizontal scroll before SelectedStackChanged is raised.
 * Edits go through the commands service, and the chart can also be rendered to PNG bytes or to a
 * bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// Implements IStackExplorerUI on a WinForms user control; most members forward to the view
    /// created in Initialize.
    /// </summary>
    internal class StackExplorerUI : UserControl, IStackExplorerUI
    {
        /// <summary>
        /// Imported fields are set by the composition container after construction, so the
        /// constructor cannot use them and Initialize or first show must be the first place they
        /// are read.
        /// </summary>
        [Import] private IEditorSceneService editorSceneService;
        /// <summary>
        /// The scene whose control fills ChartPanel; its GraphicsMode backs the GraphicsMode
        /// property and its MouseDown drives click selection.
        /// </summary>
        private IEditorScene scene;
        /// <summary>
        /// Root view of the scene. It holds the master stack, selection, layer thickness, stack
        /// width and margin that layout and export code read and write.
        /// </summary>
        private IStackExplorerView view;
        [Import] private IEditorViewsService editorViewsService;

        /// <summary>
        /// Set on the first time the control becomes visible, so LoadSettings runs once.
        /// </summary>
        private bool shownFirstTime;
        [Import] private IUiSettingsService uiSettingsService;
        /// <summary>
        /// Stays false until LoadSettings finishes. Splitter moves made before then, including the
        /// restore itself, are therefore not written back to the settings.
        /// </summary>
        private bool settingsLoaded;
        [Import] private IStackLayoutService stackLayoutService;

        public StackExplorerUI()
        {
            InitializeComponent();

            // Any resize of the chart area refits layer thickness, stack width and padding to the
            // new height.
            ChartPanel.SizeChanged += (o, e) => UpdateViewLayout();

            // Saves the splitter position as a string under StacksChartWidth, the same key
            // LoadSettings parses back.
            VerticalSplitContainer.SplitterMoved += (o, e) =>
                                                        {
                                                            if (settingsLoaded)
                                                            {
                                                                uiSettingsService.SetValue("StacksChartWidth",
                                                                                           VerticalSplitContainer.
                                                                                               SplitterDistance.
                                                                                               ToString());
                                                            }
                                                            // Sets Panel1 as the split container's active
                                                            // control after a drag, moving focus off the
                                                            // splitter bar.
                                                            if (VerticalSplitContainer.CanFocus)
                                                            {
                                                                VerticalSplitContainer.ActiveControl =
                                                                    VerticalSplitContainer.Panel1;
                                                            }
                                                        };
        }

        /// <summary>
        /// Must be called once before any member that reads view or scene, since both fields stay
        /// null until here.
        /// </summary>
        public void Initialize()
        {
            scene = editorSceneService.GetScene();
            // Click selection: a hit on a layer selects its parent stack and a hit on a stack
            // selects that stack. Any other hit leaves the selection as it is. The handler reads
            // view only when it runs, so assigning view further down is fine.
            scene.MouseDown += (o, e) =>
            {
                var hitContext = view.HitTest(e.Location);
                var layerView = hitContext as LayerView;

                if (layerView != null)
                {
                    // The layer view's parent is its stack view, whose Stack becomes the
                    // selection.
                    SelectedStack = ((StackView)layerView.Parent).Stack;
                }
                else
                {
                    var stackView = hitContext as StackView;
                    if (stackView != null)
                    {
                        SelectedStack = stackView.Stack;
                    }
                }
            };
           
            // The scene's drawing surface is a Control filling ChartPanel, so ChartPanel's size is
            // the drawing area that UpdateViewLayout fits to.
            var sceneControl = (Control) scene.Scene;
            sceneControl.Dock = DockStyle.Fill;
            ChartPanel.Controls.Add(sceneControl);

            view = editorViewsService.GetStackExplorerView(scene);
            // Order matters here. Enabled state and layout are refreshed first, so
            // EnsureStackVisible scrolls using the freshly computed StackWidth. Outside listeners
            // of SelectedStackChanged are notified last, after the pane shows the new stack.
            view.SelectedStackChanged += (o, e) =>
                                             {
                                                 UpdateEnabledState();
                                                 UpdateViewLayout();

                                                 if (SelectedStack != null)
                                                 {
                                                     StackNameTextBox.Text = SelectedStack.Name;
                                                     IsFlexCheckBox.Checked = SelectedStack.IsFlex;
                                                     IsServiceCheckBox.Checked = SelectedStack.IsService;
                                                     // In use is true for any substack that is not a
                                                     // board-region stack, or when the stack or any of
                                                     // its editable-layer contexts is used by board
                                                     // primitives. For example, a board-region stack with
                                                     // one used layer context shows as in use.
                                                     StackInUseCheckBox.Checked = SelectedStack.SubstackType != LayerSubstackType.BoardRegionLayerStack
                                                                                  ||
                                                                                  SelectedStack.UsedByBoardPrimitives
                                                                                  ||
                                                                                  MasterStack.EditableLayers.Any(x => SelectedStack.GetLayerContext(x).UsedByBoardPrimitives);
                                                     StackNameTextBox.Enabled = true;
                                                     IsFlexCheckBox.Enabled = true;
                                                     IsServiceCheckBox.Enabled = true;
                                                     EnsureStackVisible(SelectedStack);
                                                 }
                                                 else
                                                 {
                                                     // With no selection the pane fields are cleared and
                                                     // disabled, and the scroll index returns to the
                                                     // first stack.
                                                     StackNameTextBox.Text = null;
                                                     IsFlexCheckBox.Checked = false;
                                                     IsServiceCheckBox.Checked = false;
                                                     StackInUseCheckBox.Checked = false;
                                                     StackNameTextBox.Enabled = false;
                                                     IsFlexCheckBox.Enabled = false;
                                                     IsServiceCheckBox.Enabled = false;
                                                     chartScrollIndex = 0;
                                                 }

                                                 if (SelectedStackChanged != null)
                                                 {
                                                     SelectedStackChanged(this, EventArgs.Empty);
                                                 }
                                             };
            // Making the view the root lets the scene draw it and hit-test clicks against it.
            scene.RootView = view;

            InitializeFilterComboBox();
        }

        private void InitializeFilterComboBox()
        {
            // Fills the combo with the SubstackFilterMode values and starts on All. Its change
            // handler returns early while MasterStack is still unset.
            ComboBoxUtilities.FillComboBoxFromEnum<SubstackFilterMode>(StackFilterComboBox);
            StackFilterComboBox.SelectedValue = SubstackFilterMode.All;
        }

        private void StackFilterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MasterStack == null) return;
            // After the filter changes, the layout is rebuilt and the first stack the filter
            // leaves visible is selected, because the old selection may now be hidden.
            MasterStack.SubstackFilter = (SubstackFilterMode) StackFilterComboBox.SelectedValue;
            UpdateStacksLayout();
            SelectedStack = MasterStack.FirstFilteredSubstack;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Settings are read on first show rather than in the constructor, because
            // uiSettingsService is not yet imported during construction.
            if (Visible && !shownFirstTime)
            {
                LoadSettings();
                shownFirstTime = true;
            }
        }

        private void LoadSettings()
        {
            // A missing, non-numeric or out-of-range stored width leaves the splitter where it is.
            // settingsLoaded is still set, so later moves are saved.
            try
            {
                var chartWidth = uiSettingsService.GetValue("StacksChartWidth") as string;
                if (chartWidth != null)
                {
                    int width = int.Parse(chartWidth);
                    VerticalSplitContainer.SplitterDistance = width;
                }
            }
            catch
            {}

            settingsLoaded = true;
        }
        
        /// <summary>
        /// Fits the chart to ChartPanel's height. It picks the largest layer thickness whose
        /// content fits, derives the stack width from the height, centres the content vertically
        /// and shifts it left by the scroll offset.
        /// </summary>
        private void UpdateViewLayout()
        {
            if (MasterStack == null) return;
            int viewHeight = ChartPanel.Height;
            // Skipped while the panel has zero or negative height, so thickness is never fitted to
            // a non-positive space.
            if (viewHeight <= 0) return;
            // In 3-D mode the layer depth from the layout service is taken off the height, so the
            // stacks fit in what remains.
            if (GraphicsMode == GraphicsViewMode.ThreeDimensional) viewHeight -= stackLayoutService.LayoutDimensions.LayerDepth;
            view.LayerThickness = view.GetLayerThicknessToFitHeight(viewHeight);

            int viewContent;
            // The starting thickness is only an estimate. Each pass drops one unit and re-measures
            // until the preferred height fits or the thickness reaches zero. The cached size is
            // cleared first because it would otherwise still reflect the previous thickness.
            while (true)
            {
                view.InvalidatePreferredSize();
                viewContent = view.PreferredSize.Height;
                if (viewContent <= viewHeight || view.LayerThickness <= 0) break;
                view.LayerThickness--;
            }
            // Stack width is two thirds of the height, with the view's minimum as a floor. For
            // viewHeight 300 it is 300 - 100 = 200. Integer division makes 301 give 301 - 100 =
            // 201.
            view.StackWidth = Math.Max(view.GetMinimumStackWidth(), viewHeight - viewHeight/3);
            // Leftover height is split evenly above and below; for viewHeight 300 and content 260
            // the top padding is 20. If the thickness hit zero and the content still overflows,
            // the padding comes out negative.
            var extraHeight = viewHeight - viewContent;
            var topPadding = extraHeight / 2;
            // A negative left margin of chartScrollIndex stack widths scrolls the chart. Index 2
            // with width 200 shifts the content 400 pixels left.
            view.Margin = new Padding(-chartScrollIndex * view.StackWidth, topPadding, 2, 0);
            // Scroll button visibility depends on the new StackWidth and content width, so it is
            // computed after them.
            UpdateScrollButtons();             
            ChartPanel.Refresh();
        }

        #region IStackExplorerUI Members

        public object UI
        {
            get { return this; }
        }

        public LayerSubstack SelectedStack
        {
            get { return view.SelectedStack; }
            // Returns early when the stack is already selected; otherwise it selects without
            // animation through SetSelectedStack.
            set
            {
                if (SelectedStack == value) return;
                SetSelectedStack(value, false);
            }
        }

        /// <summary>
        /// Raised at the end of the view's SelectedStackChanged handler, once the pane and layout
        /// show the new selection.
        /// </summary>
        public event EventHandler SelectedStackChanged;

        public Layer SelectedLayer
        {
            get { return view.SelectedLayer; }
            set 
            {
                if (view.SelectedLayer == value) return;
                view.SelectedLayer = value;
            }
        }

        public Layer[] SelectedLayers
        {
            get { return view.SelectedLayers; }
            set { view.SelectedLayers = value; }
        }

        public void UpdateStacksLayout()
        {
            // The view rebuilds its stacks first. Only then can the thickness and width be
            // refitted and the move and delete buttons judged against the new order.
            view.UpdateStacksLayout();
            UpdateViewLayout();
            UpdateEnabledState();
        }

        public GraphicsViewMode GraphicsMode
        {
            get { return scene.GraphicsMode; }
            set 
            {
                // The mode decides whether layer depth is reserved from the height, so layout is
                // redone on every change.
                scene.GraphicsMode = value;
                UpdateViewLayout();
            }
        }

        private bool hideControls;
        public bool HideControls
        {
            get { return hideControls; }
            set 
            {
                if (hideControls == value) return;
                hideControls = value;
            }
        }

        public bool ImageExportMode
        {
            get { return view.ImageExportMode; }
            set { view.ImageExportMode = value; }
        }

        public MasterLayerStack MasterStack
        {
            get { return view.MasterStack; }
            set
            { 
                // Assigning a master stack refits the layout at once, so thickness and width match
                // its layer count.
                view.MasterStack = value;
                UpdateViewLayout();
            }
        }

        /// <summary>
        /// Lets callers ask for animation; the SelectedStack setter calls it with animated false.
        /// </summary>
        public void SetSelectedStack(LayerSubstack value, bool animated)
        {
            view.SetSelectedStack(value, animated);
        }

        public void BringSelectedStackIntoView(bool animated)
        {
        }

        public void FitViewAndPerformLayout()
        {}
        #endregion

        private void AddStackButton_Click(object sender, EventArgs e)
        {
            AddStack();
        }

        /// <summary>
        /// Creates a board-region substack named by the appearance service and adds it through a
        /// command inside the shell's exception barrier. Under the Service filter the new stack is
        /// flagged as a service stack to match the filter.
        /// </summary>
        private void AddStack()
        {
            shellService.ExceptionBarrier(() =>
                {
                    var stack = new LayerSubstack {SubstackType = LayerSubstackType.BoardRegionLayerStack};
                    if (MasterStack.SubstackFilter == SubstackFilterMode.Service)
                        stack.IsService = true;
                    stack.Name = stackupAppearanceService.GetNewStackName(MasterStack, stack);
                    // Inserts right after the selected stack, or at the end with no selection.
                    // With A, B, C and B selected, the index is 1 + 1 = 2.
                    var index = SelectedStack != null ? MasterStack.Substacks.IndexOf(SelectedStack) + 1 : MasterStack.Substacks.Count;
                    commandsService.Execute(new AddOrRemoveStackCommand { Add = true, Index = index, MasterStack = MasterStack, Stack = stack, UI = EditorUI});
                });
            
        }

        private void DeleteStackButton_Click(object sender, EventArgs e)
        {
            DeleteStack();
        }

        /// <summary>
        /// Removes the selected stack at its index in the full Substacks list, not the filtered
        /// one. Nothing happens when no stack is selected.
        /// </summary>
        private void DeleteStack()
        {
            shellService.ExceptionBarrier(() =>
                                              {
                                                  var selectedStack = SelectedStack;
                                                  if (selectedStack == null) return;
                                                  var index = MasterStack.Substacks.IndexOf(selectedStack);
                                                  commandsService.Execute(new AddOrRemoveStackCommand
                                                                              {Index = index, Add = false, MasterStack = MasterStack, Stack = selectedStack, UI = EditorUI});
                                              });
        }

        /// <summary>
        /// Move buttons are judged by position in the filtered list, so the first visible stack
        /// cannot move left even if hidden stacks come before it. Delete needs more than one
        /// substack and a board-region stack that neither it nor any of its layer contexts has used
        /// by board primitives. With no selection the controls keep their previous state.
        /// </summary>
        private void UpdateEnabledState()
        {
            if (SelectedStack == null) return;
            var masterStack = SelectedStack.MasterStack;
            var index = masterStack.FilteredSubstacks.IndexOf(SelectedStack);
            MoveStackRightButton.Enabled = MoveStackRightContextMenuItem.Enabled = SelectedStack != null && index < masterStack.FilteredSubstacks.Count - 1;
            MoveStackLeftButton.Enabled = MoveStackLeftContextMenuItem.Enabled = SelectedStack != null && index > 0;
            DeleteStackButton.Enabled = DeleteStackContextMenuItem.Enabled = masterStack.Substacks.Count > 1 && SelectedStack.SubstackType == LayerSubstackType.BoardRegionLayerStack && !SelectedStack.UsedByBoardPrimitives && !MasterStack.Layers.Any(x => SelectedStack.GetLayerContext(x).UsedByBoardPrimitives);
        }

        /// <summary>
        /// Passed as UI to the add and remove commands.
        /// </summary>
        public IEditorUI EditorUI { get; set; }

        /// <summary>
        /// Commits the typed name as a Name property command once the text box passes validation on
        /// losing focus.
        /// </summary>
        private void StackNameTextBox_Validated(object sender, EventArgs e)
        {
            commandsService.Execute(new ChangeStackPropertyCommand
                                        {
                                            PropertyName = "Name", Stack = SelectedStack,
                                            PropertyValue = StackNameTextBox.Text
                                        });
        }

        /// <summary>
        /// Warns before applying when the new flag conflicts with the filter; &amp;&amp; binds
        /// tighter than ||, so the test is checked-under-NonService or unchecked-under-Service. The
        /// flag is then applied, the layout rebuilt and the first stack the filter still shows is
        /// selected.
        /// </summary>
        private void IsServiceCheckBox_Click(object sender, EventArgs e)
        {
            if (IsServiceCheckBox.Checked && MasterStack.SubstackFilter == SubstackFilterMode.NonService || 
                !IsServiceCheckBox.Checked && MasterStack.SubstackFilter == SubstackFilterMode.Service)
            {
                MessageBox.Show(shellService.MainWindow, 
                    "Your current stack filter will cause this stack to be hidden. Change the filter to display the stack.",
                    "Stack Filter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            commandsService.Execute(new ChangeStackPropertyCommand
                                        {
                                            PropertyName = "IsService", Stack = SelectedStack,
                                            PropertyValue = IsServiceCheckBox.Checked
                                        });
            UpdateStacksLayout();
            SelectedStack = MasterStack.FirstFilteredSubstack;
        }

        private void IsFlexCheckBox_Click(object sender, EventArgs e)
        {
            commandsService.Execute(new ChangeStackPropertyCommand
                                        {
                                            PropertyName = "IsFlex", Stack = SelectedStack,
                                            PropertyValue = IsFlexCheckBox.Checked
                                        });
        }

        private void StackNameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the properties panel, which makes the text box validate and
            // commit the name.
            if (e.KeyCode == Keys.Return)
            {
                StackPropertiesPanel.Focus();
            }
        }

        private void StackPropertiesPanel_Click(object sender, EventArgs e)
        {
            // Clicking empty pane space takes focus from the name box, so a pending name edit is
            // committed.
            StackPropertiesPanel.Focus();
        }

        private void MoveStackLeftButton_Click(object sender, EventArgs e)
        {
            MoveStackLeft();
        }

        /// <summary>
        /// Buttons are re-evaluated after the move because the stack's place in the filtered list
        /// has changed.
        /// </summary>
        private void MoveStackLeft()
        {
            shellService.ExceptionBarrier(() =>
                                              {
                                                  if (SelectedStack == null) return;
                                                  commandsService.Execute(new MoveStackCommand
                                                                              {Stack = SelectedStack, Left = true});
                                                  UpdateEnabledState();
                                              });
        }

        private void MoveStackRightButton_Click(object sender, EventArgs e)
        {
            MoveStackRight();
        }

        private void MoveStackRight()
        {
            shellService.ExceptionBarrier(() =>
                                              {
                                                  if (SelectedStack == null) return;
                                                  commandsService.Execute(new MoveStackCommand
                                                                              {Stack = SelectedStack, Left = false});
                                                  UpdateEnabledState();
                                              });
        }

        private bool ChartNeedsLeftScroll
        {
            // Left scroll is possible whenever at least one stack width is scrolled off.
            get { return chartScrollIndex > 0; }
        }

        private bool ChartNeedsRightScroll
        {
            get
            {
                var contentSize = view.PreferredSize;
                // Width still to the right of the scrolled-off part. Content 1000, StackWidth 200
                // and index 2 leave 600, which needs scrolling on a 500-wide panel but not on a
                // 600-wide one.
                var hr = contentSize.Width - chartScrollIndex*view.StackWidth;
                return hr > ChartPanel.Width;
            }
        }
        
        [Import] private IShellService shellService;
        [Import] private IStackupAppearanceService stackupAppearanceService;
        [Import] private ICommandsService commandsService;

        private void UpdateScrollButtons()
        {
            ScrollChartLeftButton.Visible = ChartNeedsLeftScroll;           
            ScrollChartRightButton.Visible = ChartNeedsRightScroll;
            // Showing or hiding the docked scroll buttons changes the width left for ChartPanel,
            // so Panel1 is laid out again.
            VerticalSplitContainer.Panel1.PerformLayout();
            VerticalSplitContainer.Panel1.Refresh();
        }

        /// <summary>
        /// Number of whole stack widths scrolled off the left. The scroll buttons and
        /// EnsureStackVisible change it, and clearing the selection resets it to 0.
        /// </summary>
        private int chartScrollIndex;

        private void ScrollChartLeftButton_Click(object sender, EventArgs e)
        {
            // The guard keeps the index from dropping below zero.
            if (!ChartNeedsLeftScroll) return;
            chartScrollIndex--;
            UpdateViewLayout();
        }

        private void ScrollChartRightButton_Click(object sender, EventArgs e)
        {
            if (!ChartNeedsRightScroll) return;
            chartScrollIndex++;
            UpdateViewLayout();
        }

        /// <summary>
        /// Steps the scroll index one stack width at a time until the stack's edges lie inside the
        /// panel, then relays out only if the index changed. A stack at X 800, 200 wide, on a
        /// 500-wide panel goes from index 0 through 1 and 2 to 3, where it spans 200 to 400.
        /// </summary>
        private void EnsureStackVisible(LayerSubstack stack)
        {
            var stackView = view.GetStackView(stack);
            var stackLeft = -1;
            var stackRight = -1;

            // Skipped when a stack is wider than the panel, since it could never fit.
            if (view.StackWidth > ChartPanel.Width) return;
            var updateChart = false;
            
            while (true)
            {
                stackLeft = stackView.Location.X - chartScrollIndex * view.StackWidth;
                stackRight = stackLeft + stackView.Size.Width;
                if (stackLeft >= 0 && stackRight <= ChartPanel.Width)
                    break;
                updateChart = true;
                if (stackLeft < 0)
                {
                    chartScrollIndex--;
                }
                else
                {
                    chartScrollIndex++;
                }
            }
            if (updateChart)
            {
                UpdateViewLayout();
            }
        }

        private void AddStackContextMenuItem_Click(object sender, EventArgs e)
        {
            AddStack();
        }

        private void DeleteStackContextMenuItem_Click(object sender, EventArgs e)
        {
            DeleteStack();
        }

        private void MoveStackLeftContextMenuItem_Click(object sender, EventArgs e)
        {
            MoveStackLeft();
        }

        private void MoveStackRightContextMenuItem_Click(object sender, EventArgs e)
        {
            MoveStackRight();
        }

        public byte[] GetChartImage(int height)
        {
            // Export mode is set first so the view paints for export before the sizing below is
            // measured.
            view.ImageExportMode = true;
            view.LayerThickness = view.GetLayerThicknessToFitHeight(height);
            // Export stacks use a fixed width of 200 rather than the value derived from the panel
            // height.
            view.StackWidth = 200;
            view.InvalidatePreferredSize();
            // Detaching ChartPanel frees it from Fill docking, so its width can be set to the full
            // content width.
            if (ChartPanel.Parent != null) ChartPanel.Parent.Controls.Remove(ChartPanel);
            ChartPanel.Height = height;
            var width = view.PreferredSize.Width;
            ChartPanel.Width = width;
            // Filling white first means areas the controls leave unpainted come out white instead
            // of transparent.
            var bmp = new Bitmap(width, height);
            using (var gfx = Graphics.FromImage(bmp))
                using(var bg = new SolidBrush(Color.White))
                    gfx.FillRectangle(bg, new Rectangle(new Point(), bmp.Size));
            ControlHelper.DrawToBitmapWithChildren(ChartPanel, bmp, new Rectangle(new Point(), bmp.Size));
            // The PNG bytes are copied out before the stream is disposed.
            using (var stream = new System.IO.MemoryStream())
            {
                bmp.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        public Bitmap GetClipboardImage()
        {
            // Sizes the image from the main window's font: height is font height times twice the
            // editable layer count plus four. With a 13-pixel font and 5 layers that gives 13 * 14
            // = 182 pixels, with stacks 91 wide. The caller owns the returned bitmap.
            view.CopyToClipboardMode = true;
            var fontHeight = shellService.MainWindow.Font.Height;
            var viewHeight = fontHeight* (MasterStack.EditableLayers.Count* 2 + 4);
            view.LayerThickness = view.GetLayerThicknessToFitHeight(viewHeight);
            view.StackWidth = viewHeight/2;

            view.InvalidatePreferredSize();
            if (ChartPanel.Parent != null)
            {
                ChartPanel.Parent.Controls.Remove(ChartPanel);
                // The font is copied only when the panel is detached here, so the image text
                // matches the main window.
                ChartPanel.Font = shellService.MainWindow.Font;
            }
            ChartPanel.Height = viewHeight;
            var width = view.PreferredSize.Width;
            ChartPanel.Width = width;
            var bmp = new Bitmap(width, viewHeight);
            using (var gfx = Graphics.FromImage(bmp))
                using (var bg = new SolidBrush(Color.White))
                    gfx.FillRectangle(bg, new Rectangle(new Point(), bmp.Size));
            ControlHelper.DrawToBitmapWithChildren(ChartPanel, bmp, new Rectangle(new Point(), bmp.Size));
            return bmp;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that owns the context menu made in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            VerticalSplitContainer = new SplitContainer();
            ChartPanel = new Panel();
            StacksContextMenu = new ContextMenuStrip(components);
            AddStackContextMenuItem = new ToolStripMenuItem();
            DeleteStackContextMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            MoveStackLeftContextMenuItem = new ToolStripMenuItem();
            MoveStackRightContextMenuItem = new ToolStripMenuItem();
            ScrollChartRightButton = new Button();
            ScrollChartLeftButton = new Button();
            ChartCaptionPanel = new Panel();
            ChartCaptionLabel = new Label();
            ChartControlsPanel = new Panel();
            StackFilterComboBox = new ComboBox();
            MoveStackRightButton = new Button();
            MoveStackLeftButton = new Button();
            DeleteStackButton = new Button();
            AddStackButton = new Button();
            panel1 = new Panel();
            StackPropertiesPanel = new Panel();
            IsServiceCheckBox = new CheckBox();
            StackNameLabel = new Label();
            StackInUseCheckBox = new CheckBox();
            StackNameTextBox = new TextBox();
            IsFlexCheckBox = new CheckBox();
            StackPropertiesCaptionPanel = new Panel();
            StackPropertiesCaptionLabel = new Label();
            TopBorderPanel = new Panel();
            ((ISupportInitialize) (VerticalSplitContainer)).BeginInit();
            VerticalSplitContainer.Panel1.SuspendLayout();
            VerticalSplitContainer.Panel2.SuspendLayout();
            VerticalSplitContainer.SuspendLayout();
            StacksContextMenu.SuspendLayout();
            ChartCaptionPanel.SuspendLayout();
            ChartControlsPanel.SuspendLayout();
            StackPropertiesPanel.SuspendLayout();
            StackPropertiesCaptionPanel.SuspendLayout();
            SuspendLayout();
            // 
            // VerticalSplitContainer
            // 
            VerticalSplitContainer.Dock = DockStyle.Fill;
            VerticalSplitContainer.Location = new Point(0, 0);
            VerticalSplitContainer.Name = "VerticalSplitContainer";
            // 
            // VerticalSplitContainer.Panel1
            // 
            VerticalSplitContainer.Panel1.Controls.Add(ChartPanel);
            VerticalSplitContainer.Panel1.Controls.Add(ScrollChartRightButton);
            VerticalSplitContainer.Panel1.Controls.Add(ScrollChartLeftButton);
            VerticalSplitContainer.Panel1.Controls.Add(ChartCaptionPanel);
            VerticalSplitContainer.Panel1.Controls.Add(ChartControlsPanel);
            VerticalSplitContainer.Panel1.Controls.Add(panel1);
            // 
            // VerticalSplitContainer.Panel2
            // 
            VerticalSplitContainer.Panel2.Controls.Add(StackPropertiesPanel);
            VerticalSplitContainer.Panel2.Controls.Add(StackPropertiesCaptionPanel);
            VerticalSplitContainer.Size = new Size(948, 324);
            VerticalSplitContainer.SplitterDistance = 632;
            VerticalSplitContainer.TabIndex = 0;
            // 
            // ChartPanel
            // 
            ChartPanel.ContextMenuStrip = StacksContextMenu;
            ChartPanel.Dock = DockStyle.Fill;
            ChartPanel.Location = new Point(21, 25);
            ChartPanel.Name = "ChartPanel";
            ChartPanel.Size = new Size(589, 265);
            ChartPanel.TabIndex = 2;
            // 
            // StacksContextMenu
            // 
            StacksContextMenu.Items.AddRange(new ToolStripItem[]{AddStackContextMenuItem, DeleteStackContextMenuItem, toolStripSeparator1, MoveStackLeftContextMenuItem, MoveStackRightContextMenuItem});
            StacksContextMenu.Name = "StacksContextMenu";
            StacksContextMenu.Size = new Size(139, 98);
            // 
            // AddStackContextMenuItem
            // 
            AddStackContextMenuItem.Name = "AddStackContextMenuItem";
            AddStackContextMenuItem.Size = new Size(138, 22);
            AddStackContextMenuItem.Text = "Add Stack";
            AddStackContextMenuItem.Click += AddStackContextMenuItem_Click;
            // 
            // DeleteStackContextMenuItem
            // 
            DeleteStackContextMenuItem.Name = "DeleteStackContextMenuItem";
            DeleteStackContextMenuItem.Size = new Size(138, 22);
            DeleteStackContextMenuItem.Text = "Delete Stack";
            DeleteStackContextMenuItem.Click += DeleteStackContextMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(135, 6);
            // 
            // MoveStackLeftContextMenuItem
            // 
            MoveStackLeftContextMenuItem.Name = "MoveStackLeftContextMenuItem";
            MoveStackLeftContextMenuItem.Size = new Size(138, 22);
            MoveStackLeftContextMenuItem.Text = "Move Left";
            MoveStackLeftContextMenuItem.Click += MoveStackLeftContextMenuItem_Click;
            // 
            // MoveStackRightContextMenuItem
            // 
            MoveStackRightContextMenuItem.Name = "MoveStackRightContextMenuItem";
            MoveStackRightContextMenuItem.Size = new Size(138, 22);
            MoveStackRightContextMenuItem.Text = "Move Right";
            MoveStackRightContextMenuItem.Click += MoveStackRightContextMenuItem_Click;
            // 
            // ScrollChartRightButton
            // 
            ScrollChartRightButton.Dock = DockStyle.Right;
            ScrollChartRightButton.FlatAppearance.BorderColor = SystemColors.Control;
            ScrollChartRightButton.FlatAppearance.BorderSize = 0;
            ScrollChartRightButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
            ScrollChartRightButton.FlatStyle = FlatStyle.Flat;
            ScrollChartRightButton.Location = new Point(610, 25);
            ScrollChartRightButton.Name = "ScrollChartRightButton";
            ScrollChartRightButton.Size = new Size(21, 265);
            ScrollChartRightButton.TabIndex = 3;
            ScrollChartRightButton.Text = ">";
            ScrollChartRightButton.UseVisualStyleBackColor = true;
            ScrollChartRightButton.Click += ScrollChartRightButton_Click;
            // 
            // ScrollChartLeftButton
            // 
            ScrollChartLeftButton.Dock = DockStyle.Left;
            ScrollChartLeftButton.FlatAppearance.BorderSize = 0;
            ScrollChartLeftButton.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
            ScrollChartLeftButton.FlatStyle = FlatStyle.Flat;
            ScrollChartLeftButton.Location = new Point(0, 25);
            ScrollChartLeftButton.Name = "ScrollChartLeftButton";
            ScrollChartLeftButton.Size = new Size(21, 265);
            ScrollChartLeftButton.TabIndex = 1;
            ScrollChartLeftButton.Text = "<";
            ScrollChartLeftButton.UseVisualStyleBackColor = true;
            ScrollChartLeftButton.Click += ScrollChartLeftButton_Click;
            // 
            // ChartCaptionPanel
            // 
            ChartCaptionPanel.BackColor = SystemColors.ControlLight;
            ChartCaptionPanel.Controls.Add(ChartCaptionLabel);
            ChartCaptionPanel.Dock = DockStyle.Top;
            ChartCaptionPanel.Location = new Point(0, 0);
            ChartCaptionPanel.Name = "ChartCaptionPanel";
            ChartCaptionPanel.Size = new Size(631, 25);
            ChartCaptionPanel.TabIndex = 0;
            // 
            // ChartCaptionLabel
            // 
            ChartCaptionLabel.AutoSize = true;
            ChartCaptionLabel.Location = new Point(10, 7);
            ChartCaptionLabel.Name = "ChartCaptionLabel";
            ChartCaptionLabel.Size = new Size(39, 13);
            ChartCaptionLabel.TabIndex = 0;
            ChartCaptionLabel.Text = "Layout";
            // 
            // ChartControlsPanel
            // 
            ChartControlsPanel.Controls.Add(StackFilterComboBox);
            ChartControlsPanel.Controls.Add(MoveStackRightButton);
            ChartControlsPanel.Controls.Add(MoveStackLeftButton);
            ChartControlsPanel.Controls.Add(DeleteStackButton);
            ChartControlsPanel.Controls.Add(AddStackButton);
            ChartControlsPanel.Dock = DockStyle.Bottom;
            ChartControlsPanel.Location = new Point(0, 290);
            ChartControlsPanel.Name = "ChartControlsPanel";
            ChartControlsPanel.Size = new Size(631, 34);
            ChartControlsPanel.TabIndex = 1;
            // 
            // StackFilterComboBox
            // 
            StackFilterComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            StackFilterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            StackFilterComboBox.FormattingEnabled = true;
            StackFilterComboBox.Location = new Point(292, 7);
            StackFilterComboBox.Name = "StackFilterComboBox";
            StackFilterComboBox.Size = new Size(155, 21);
            StackFilterComboBox.TabIndex = 4;
            StackFilterComboBox.SelectedIndexChanged += StackFilterComboBox_SelectedIndexChanged;
            StackFilterComboBox.Visible = false;
            // 
            // MoveStackRightButton
            // 
            MoveStackRightButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            MoveStackRightButton.Location = new Point(545, 6);
            MoveStackRightButton.Name = "MoveStackRightButton";
            MoveStackRightButton.Size = new Size(75, 23);
            MoveStackRightButton.TabIndex = 3;
            MoveStackRightButton.Text = "Move Right";
            MoveStackRightButton.UseVisualStyleBackColor = true;
            MoveStackRightButton.Click += MoveStackRightButton_Click;
            // 
            // MoveStackLeftButton
            // 
            MoveStackLeftButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            MoveStackLeftButton.Location = new Point(464, 6);
            MoveStackLeftButton.Name = "MoveStackLeftButton";
            MoveStackLeftButton.Size = new Size(75, 23);
            MoveStackLeftButton.TabIndex = 2;
            MoveStackLeftButton.Text = "Move Left";
            MoveStackLeftButton.UseVisualStyleBackColor = true;
            MoveStackLeftButton.Click += MoveStackLeftButton_Click;
            // 
            // DeleteStackButton
            // 
            DeleteStackButton.Location = new Point(109, 6);
            DeleteStackButton.Name = "DeleteStackButton";
            DeleteStackButton.Size = new Size(91, 23);
            DeleteStackButton.TabIndex = 1;
            DeleteStackButton.Text = "Delete Stack";
            DeleteStackButton.UseVisualStyleBackColor = true;
            DeleteStackButton.Click += DeleteStackButton_Click;
            // 
            // AddStackButton
            // 
            AddStackButton.Location = new Point(16, 6);
            AddStackButton.Name = "AddStackButton";
            AddStackButton.Size = new Size(87, 23);
            AddStackButton.TabIndex = 0;
            AddStackButton.Text = "Add Stack";
            AddStackButton.UseVisualStyleBackColor = true;
            AddStackButton.Click += AddStackButton_Click;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlDarkDark;
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(631, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1, 324);
            panel1.TabIndex = 9;
            // 
            // StackPropertiesPanel
            // 
            StackPropertiesPanel.Controls.Add(IsServiceCheckBox);
            StackPropertiesPanel.Controls.Add(StackNameLabel);
            StackPropertiesPanel.Controls.Add(StackInUseCheckBox);
            StackPropertiesPanel.Controls.Add(StackNameTextBox);
            StackPropertiesPanel.Controls.Add(IsFlexCheckBox);
            StackPropertiesPanel.Dock = DockStyle.Fill;
            StackPropertiesPanel.Location = new Point(0, 25);
            StackPropertiesPanel.Name = "StackPropertiesPanel";
            StackPropertiesPanel.Size = new Size(312, 299);
            StackPropertiesPanel.TabIndex = 1;
            StackPropertiesPanel.Click += StackPropertiesPanel_Click;
            // 
            // IsServiceCheckBox
            // 
            IsServiceCheckBox.AutoSize = true;
            IsServiceCheckBox.Location = new Point(15, 124);
            IsServiceCheckBox.Name = "IsServiceCheckBox";
            IsServiceCheckBox.Size = new Size(71, 17);
            IsServiceCheckBox.TabIndex = 3;
            IsServiceCheckBox.Text = "Managed";
            IsServiceCheckBox.UseVisualStyleBackColor = true;
            IsServiceCheckBox.Click += IsServiceCheckBox_Click;
            IsServiceCheckBox.Visible = false;
            // 
            // StackNameLabel
            // 
            StackNameLabel.AutoSize = true;
            StackNameLabel.Location = new Point(12, 13);
            StackNameLabel.Name = "StackNameLabel";
            StackNameLabel.Size = new Size(38, 13);
            StackNameLabel.TabIndex = 0;
            StackNameLabel.Text = "Name:";
            // 
            // StackInUseCheckBox
            // 
            StackInUseCheckBox.AutoSize = true;
            StackInUseCheckBox.Enabled = false;
            StackInUseCheckBox.Location = new Point(15, 100);
            StackInUseCheckBox.Name = "StackInUseCheckBox";
            StackInUseCheckBox.Size = new Size(88, 17);
            StackInUseCheckBox.TabIndex = 2;
            StackInUseCheckBox.Text = "Stack In Use";
            StackInUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // StackNameTextBox
            // 
            StackNameTextBox.AcceptsReturn = true;
            StackNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            StackNameTextBox.Location = new Point(15, 34);
            StackNameTextBox.Name = "StackNameTextBox";
            StackNameTextBox.Size = new Size(283, 20);
            StackNameTextBox.TabIndex = 0;
            StackNameTextBox.KeyDown += StackNameTextBox_KeyDown;
            StackNameTextBox.Validated += StackNameTextBox_Validated;
            // 
            // IsFlexCheckBox
            // 
            IsFlexCheckBox.AutoSize = true;
            IsFlexCheckBox.Location = new Point(15, 76);
            IsFlexCheckBox.Name = "IsFlexCheckBox";
            IsFlexCheckBox.Size = new Size(45, 17);
            IsFlexCheckBox.TabIndex = 1;
            IsFlexCheckBox.Text = "Flex";
            IsFlexCheckBox.UseVisualStyleBackColor = true;
            IsFlexCheckBox.Click += IsFlexCheckBox_Click;
            // 
            // StackPropertiesCaptionPanel
            // 
            StackPropertiesCaptionPanel.BackColor = SystemColors.ControlLight;
            StackPropertiesCaptionPanel.Controls.Add(StackPropertiesCaptionLabel);
            StackPropertiesCaptionPanel.Dock = DockStyle.Top;
            StackPropertiesCaptionPanel.Location = new Point(0, 0);
            StackPropertiesCaptionPanel.Name = "StackPropertiesCaptionPanel";
            StackPropertiesCaptionPanel.Size = new Size(312, 25);
            StackPropertiesCaptionPanel.TabIndex = 0;
            // 
            // StackPropertiesCaptionLabel
            // 
            StackPropertiesCaptionLabel.AutoSize = true;
            StackPropertiesCaptionLabel.Location = new Point(13, 7);
            StackPropertiesCaptionLabel.Name = "StackPropertiesCaptionLabel";
            StackPropertiesCaptionLabel.Size = new Size(85, 13);
            StackPropertiesCaptionLabel.TabIndex = 0;
            StackPropertiesCaptionLabel.Text = "Stack Properties";
            // 
            // TopBorderPanel
            // 
            TopBorderPanel.BorderStyle = BorderStyle.FixedSingle;
            TopBorderPanel.Dock = DockStyle.Top;
            TopBorderPanel.Location = new Point(0, 0);
            TopBorderPanel.Name = "TopBorderPanel";
            TopBorderPanel.Size = new Size(948, 1);
            TopBorderPanel.TabIndex = 1;
            // 
            // StackExplorerUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(TopBorderPanel);
            Controls.Add(VerticalSplitContainer);
            Name = "StackExplorerUI";
            Size = new Size(948, 324);
            VerticalSplitContainer.Panel1.ResumeLayout(false);
            VerticalSplitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize) (VerticalSplitContainer)).EndInit();
            VerticalSplitContainer.ResumeLayout(false);
            StacksContextMenu.ResumeLayout(false);
            ChartCaptionPanel.ResumeLayout(false);
            ChartCaptionPanel.PerformLayout();
            ChartControlsPanel.ResumeLayout(false);
            StackPropertiesPanel.ResumeLayout(false);
            StackPropertiesPanel.PerformLayout();
            StackPropertiesCaptionPanel.ResumeLayout(false);
            StackPropertiesCaptionPanel.PerformLayout();
            ResumeLayout(false);
        }

        private SplitContainer VerticalSplitContainer;
        private Panel TopBorderPanel;
        /// <summary>
        /// Hosts the scene control. Its size drives UpdateViewLayout, and both image methods detach
        /// and resize it.
        /// </summary>
        private Panel ChartPanel;
        private Panel ChartControlsPanel;
        private Button DeleteStackButton;
        private Button AddStackButton;
        private TextBox StackNameTextBox;
        private Label StackNameLabel;
        private CheckBox IsFlexCheckBox;
        /// <summary>
        /// Display only: disabled in the designer and set only from the selection handler.
        /// </summary>
        private CheckBox StackInUseCheckBox;
        private Panel StackPropertiesPanel;
        private Button MoveStackRightButton;
        private Button MoveStackLeftButton;
        private Panel StackPropertiesCaptionPanel;
        private Label StackPropertiesCaptionLabel;
        private Panel ChartCaptionPanel;
        private Label ChartCaptionLabel;
        /// <summary>
        /// Docked at the right and left of the chart; UpdateScrollButtons shows each one only when
        /// scrolling that way is possible.
        /// </summary>
        private Button ScrollChartRightButton;
        private Button ScrollChartLeftButton;
        private Panel panel1;
        private ContextMenuStrip StacksContextMenu;
        private ToolStripMenuItem AddStackContextMenuItem;
        private ToolStripMenuItem DeleteStackContextMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem MoveStackLeftContextMenuItem;
        private ToolStripMenuItem MoveStackRightContextMenuItem;

        #endregion

        #endregion

        /// <summary>
        /// Hidden in the designer, but the selection handler still fills and enables it, and its
        /// click handler checks it against the filter.
        /// </summary>
        private CheckBox IsServiceCheckBox;
        /// <summary>
        /// Hidden in the designer. InitializeFilterComboBox fills it, and a change writes
        /// MasterStack.SubstackFilter and reselects.
        /// </summary>
        private ComboBox StackFilterComboBox;
    }
}

/*
 * Edits one layer substack through a WinForms control that pairs a chart scene on the left of a
 * split container with a grid of the master stack's editable layers on the right. The stack view
 * is the one store of selection: chart clicks, grid selection and the SelectedLayers property all
 * pass through it. Flags (skipGridSelectionChanged, skipCellValueChanged,
 * skipSetSelectedLayerRows, freezeLayersGridUpdate) suppress the echo events that programmatic
 * grid updates would otherwise raise. Cell edits, pastes, enable toggles, moves, adds and deletes
 * become commands or buildup service calls. The services arrive by MEF [Import], so Initialize
 * must run after composition and before Stack or EditorUI drive any update, since those paths use
 * view, scene and EditorUI.
 */
using Melnotro.Designer.LayerStackManager.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using RectangleF = System.Drawing.RectangleF;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// Implements IStackEditorUI; the UI property hands out the control itself so the host can
    /// place it in its own layout.
    /// </summary>
    internal class StackEditorUI : UserControl, IStackEditorUI
    {
        #region Constructor

        /// <summary>
        /// Builds the child controls, turns on grid double buffering and hooks splitter moves, so
        /// the chart width is saved and focus is kept when the splitter is dragged or double
        /// clicked.
        /// </summary>
        public StackEditorUI()
        {
            InitializeComponent();
            MakeLayersGridDoubleBuffered();
            VerticalSplitContainer.SplitterMoved += (o, e) =>
                {
                    // settingsLoaded is false until LoadSettings finishes, so splitter moves
                    // raised while loading, including any raised by LoadSettings assigning
                    // SplitterDistance, are not written back to the settings store.
                    if (settingsLoaded)
                    {
                        // Stored as a plain string under this key; LoadSettings reads the same key
                        // and parses it with int.Parse.
                        uiSettingsService.SetValue("LayersChartWidth", VerticalSplitContainer.SplitterDistance.ToString());
                    }
                    // This code fixes issue with grid and chart losing focus after the splitter movement.
                    // The problem is reproducible when you double click the splitter, so the split container resizes
                    // the left panel to its inscribe size.
                    if (VerticalSplitContainer.CanFocus)
                    {
                        VerticalSplitContainer.ActiveControl = LayersGrid;
                    }
                };
        }

        /// <summary>
        /// DoubleBuffered is a protected Control property, so it is reached by reflection with
        /// NonPublic | Instance flags; buffering reduces flicker when the grid repaints during
        /// rebuilds and highlight changes.
        /// </summary>
        private void MakeLayersGridDoubleBuffered()
        {
            var type = LayersGrid.GetType();
            PropertyInfo prop = type.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            prop.SetValue(LayersGrid, true, null);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Maps each layer shown in the grid to its row. It is cleared and refilled by
        /// UpdateLayersGrid and read by Layer_PropertyChanged, SetSelectedLayerRows,
        /// CopyToClipboard and PasteFromClipboard; a layer without a row here is skipped when
        /// selecting rows.
        /// </summary>
        private Dictionary<Layer, DataGridViewRow> rowsByLayers = new Dictionary<Layer, DataGridViewRow>();

        /// <summary>
        /// One-time setup after imports are satisfied. Order matters: the scene is fetched and its
        /// control docked into ChartPanel, the stack view is built for that scene and becomes its
        /// RootView, and only then are saved settings applied. The mouse handler uses view, which
        /// is assigned later in this method but before any click can arrive.
        /// </summary>
        public void Initialize()
        {
            scene = editorSceneService.GetScene();
            scene.MouseDown += (o, e) =>
                {
                    // Hit-testing the root view finds the element under the pointer; only a
                    // LayerView hit changes selection, and focus goes back to the grid in every
                    // case so keyboard editing and shortcuts keep working after a chart click.
                    var viewUnderPointer = view.HitTest(e.Location);
                    if (viewUnderPointer is LayerView)
                    {
                        var lv = (LayerView)viewUnderPointer;
                        OnLayerViewMouseDown(lv.Layer, e.Button);
                    }
                    LayersGrid.Focus();
                };
            var sceneControl = (Control)scene.Scene;
            sceneControl.Dock = DockStyle.Fill;
            ChartPanel.Controls.Add(sceneControl);
            view = editorViewsService.GetStackView(scene);
            // Raised whatever changed the view's selection; it re-raises SelectedLayerChanged
            // outward, refreshes the delete controls, then mirrors the selection into the grid
            // rows and redraws the row and column highlight band.
            view.SelectedLayerChanged += (o, e) =>
                {
                    if (SelectedLayerChanged != null)
                    {
                        SelectedLayerChanged(this, EventArgs.Empty);
                    }
                    UpdateDeleteControls();
                    SetSelectedLayerRows(SelectedLayers);
                    UpdateGridSelectionHighlight();
                };
            // Layer bands in the chart use the grid row height so each band lines up with its row
            // beside it.
            view.LayerThickness = LayersGrid.RowTemplate.Height;
            scene.RootView = view;
            LoadSettings();
        }

        /// <summary>
        /// Restores the splitter width. A missing value leaves the design-time distance; a
        /// non-numeric value or one the split container rejects throws and is swallowed, so the
        /// default stays. Example: a stored "300" sets SplitterDistance to 300. settingsLoaded is
        /// set after the attempt whether or not it succeeded.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                var widthValue = uiSettingsService.GetValue("LayersChartWidth") as string;
                if (widthValue != null)
                {
                    var width = int.Parse(widthValue);
                    VerticalSplitContainer.SplitterDistance = width;
                }
            }
            catch
            {
            }
            settingsLoaded = true;
        }

        #endregion

        #region LayerView Event Handling

        /// <summary>
        /// Applies one chart click to the selection. A right click on an already selected layer
        /// returns early so a multi-selection survives for the context menu. Ctrl toggles the
        /// clicked layer in or out; Shift toggles the range between the selection edge and the
        /// clicked layer; a plain click selects just that layer.
        /// </summary>
        private void OnLayerViewMouseDown(Layer layer, MouseButtons button)
        {
            var layerView = view.GetLayerView(layer);
            if (button == MouseButtons.Right && layerView.IsSelected)
            {
                return;
            }
            var isControlPressed = (Control.ModifierKeys & Keys.Control) != 0;
            var isShiftPressed = (Control.ModifierKeys & Keys.Shift) != 0;
            if (isControlPressed)
            {
                // SelectedLayers is null when nothing is selected, so an empty array stands in
                // before the toggle.
                var selection = new List<Layer>(SelectedLayers ?? new Layer[0]);
                if (selection.Contains(layerView.Layer))
                {
                    selection.Remove(layerView.Layer);
                }
                else
                {
                    selection.Add(layerView.Layer);
                }
                SelectedLayers = selection.ToArray();
            }
            else if (isShiftPressed && SelectedLayer != null)
            {
                var selection = new List<Layer>(SelectedLayers);
                var layers = Stack.EnabledLayers;
                Layer currentLayer = layerView.Layer;
                int currentIndex = Array.IndexOf(layers, currentLayer);
                // The anchor is found by chart position (view Y). Indices come from EnabledLayers,
                // so both orders must agree for the range to be contiguous.
                // A selected layer disabled in this stack has no view and is left out.
                var shown = SelectedLayers.Where(x => layers.Contains(x)).OrderBy(x => view.GetLayerView(x).Location.Y).ToList();
                var first = shown.FirstOrDefault();
                var last = shown.LastOrDefault();
                // Picks the selection edge to extend from: the top one when the click is at or
                // above it, otherwise the bottom one. Example: enabled layers A..E, selection
                // {B,C}, Shift-click on E (index 4): first=B at 1, 4<=1 fails so limit=C at 2,
                // then startIndex=3, endIndex=4 and D and E are added. Shift-click on A (0):
                // limit=B, startIndex=endIndex=0, A is added.
                var limit = currentIndex <= Array.IndexOf(layers, first) ? first : last;
                int limitIndex = Array.IndexOf(layers, limit);
                int startIndex;
                int endIndex;
                // The limit layer itself is left out of the range (limitIndex + 1 or limitIndex -
                // 1) so the already selected edge is not toggled off.
                if (currentIndex >= limitIndex)
                {
                    startIndex = limitIndex + 1;
                    endIndex = currentIndex;
                }
                else
                {
                    startIndex = currentIndex;
                    endIndex = limitIndex - 1;
                }
                // Each layer in the range is toggled, not just added, so a layer already selected
                // inside the range becomes unselected.
                for (int i = startIndex; i <= endIndex; i++)
                {
                    var layer1 = layers[i];
                    if (selection.Contains(layer1))
                    {
                        selection.Remove(layer1);
                    }
                    else
                    {
                        selection.Add(layer1);
                    }
                }
                SelectedLayers = selection.ToArray();
            }
            else
            {
                // Goes through the SelectedLayer setter, which does nothing when the layer already
                // is the view's selected layer.
                SelectedLayer = layerView.Layer;
            }
        }

        /// <summary>
        /// Column headers carry the length unit of the master stack's display measurement system;
        /// with no stack the headers keep their last text.
        /// </summary>
        private void UpdateMeasurementSystem()
        {
            if (Stack == null)
            {
                return;
            }
            var measurementSystem = Stack.MasterStack.DisplayMeasurementSystem;
            var unit = QuantitiesUtility.GetLengthUnit(measurementSystem);
            ThicknessColumn.HeaderText = string.Format("Thickness ({0})", unit);
            PullbackColumn.HeaderText = string.Format("Pullback ({0})", unit);
        }

        private void UpdateChartPosition()
        {
            // Top margin is header height minus 2 minus the grid's vertical scroll offset, so the
            // chart scrolls with the rows. Example: a 24 px header scrolled by 40 px gives 24 - 2
            // - 40 = -18, moving the chart up with the grid; sides get 5 px.
            view.Margin = new Padding(5, LayersGrid.Columns[0].HeaderCell.Size.Height - 2 - LayersGrid.VerticalScrollingOffset, 5, 0);
        }

        #endregion

        #region Properties

        [Import]
        private IEditorSceneService editorSceneService;

        private IEditorScene scene;
        private IStackView view;

        [Import]
        private IEditorViewsService editorViewsService;

        [Import]
        private IUiSettingsService uiSettingsService;
        /// <summary>
        /// Gate for saving the splitter width; see LoadSettings.
        /// </summary>
        private bool settingsLoaded;

        /// <summary>
        /// Backing field for EditorUI; most updates and commands read EditorUI without a null
        /// check, so it has to be set before Stack and before user interaction.
        /// </summary>
        private IEditorUI editorUI;

        /// <summary>
        /// Moves the SelectedBuildupChanged subscription from the old editor to the new one, so
        /// only the current editor drives the add-layer menu; assigning the same instance returns
        /// early and avoids a second subscription.
        /// </summary>
        public IEditorUI EditorUI
        {
            get
            {
                return editorUI;
            }
            set
            {
                if (editorUI == value)
                {
                    return;
                }
                if (editorUI != null)
                {
                    editorUI.SelectedBuildupChanged -= EditorUI_SelectedBuildupChanged;
                }
                editorUI = value;
                if (editorUI != null)
                {
                    editorUI.SelectedBuildupChanged += EditorUI_SelectedBuildupChanged;
                }
                UpdateAddLayersControls();
            }
        }

        private void EditorUI_SelectedBuildupChanged(object sender, EventArgs e)
        {
            UpdateAddLayersControls();
        }

        /// <summary>
        /// Dielectric layers can be added by hand only in the Custom buildup; this sets visibility,
        /// while UpdateEnabledState sets whether the item is enabled.
        /// </summary>
        private void UpdateAddLayersControls()
        {
            AddDielectricMenuItem.Visible = EditorUI.SelectedBuildup == BuildupType.Custom;
        }

        public object UI
        {
            get { return this; }
        }

        /// <summary>
        /// Backing field for Stack; the view and every grid refresh read the substack through the
        /// property.
        /// </summary>
        private LayerSubstack stack;

        /// <summary>
        /// Switches the edited substack. The measurement-system subscription follows the master
        /// stack, and the view receives the stack before the refreshes, since grid rows, headers,
        /// buttons and total thickness all read from Stack and the view. SelectedStackChanged fires
        /// last, after the UI is consistent. Requires Initialize to have run, as view is used
        /// directly.
        /// </summary>
        public LayerSubstack Stack
        {
            get
            {
                return stack;
            }
            set
            {
                if (stack == value)
                {
                    return;
                }
                if (stack != null)
                {
                    stack.MasterStack.DisplayMeasurementSystemChanged -= MasterStack_DisplayMeasurementSystemChanged;
                }
                stack = value;
                if (stack != null)
                {
                    stack.MasterStack.DisplayMeasurementSystemChanged += MasterStack_DisplayMeasurementSystemChanged;
                }
                view.Stack = stack;
                UpdateEnabledState();
                UpdateMeasurementSystem();
                UpdateLayersGrid();
                UpdateDeleteControls();
                UpdateTotalStackThickness();
                if (SelectedStackChanged != null)
                {
                    SelectedStackChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// A change of display units reformats headers and total thickness, then rebuilds the grid
        /// so every thickness and pullback cell shows the new unit.
        /// </summary>
        private void MasterStack_DisplayMeasurementSystemChanged(object sender, EventArgs e)
        {
            UpdateMeasurementSystem();
            UpdateTotalStackThickness();
            UpdateLayersGrid();
        }

        /// <summary>
        /// Fills one cell's item list, not the column's, with one entry per enum value: description
        /// text for display and the boxed enum value as the value. Because ValueMember is "Value",
        /// cell.Value can be set to the enum itself. Filling per cell lets other rows of the same
        /// column hold plain text cells.
        /// </summary>
        private void PopulateCellItemsFromEnum<TEnum>(DataGridViewComboBoxCell cell)
        {
            var values = Enum.GetValues(typeof(TEnum));
            cell.DisplayMember = "DisplayName";
            cell.ValueMember = "Value";
            foreach (var item in values)
            {
                GridComboBoxItem comboboxItem = new GridComboBoxItem
                {
                    DisplayName = DataFormattingUtility.GetDescriptionForEnum((TEnum)item),
                    Value = item
                };
                cell.Items.Add(comboboxItem);
            }
        }

        /// <summary>
        /// Full rebuild of the grid from the master stack's editable layers. Skipped while
        /// freezeLayersGridUpdate is set, as add and delete call it once at the end. Clearing and
        /// adding rows raises cell-value and selection events, so both skip flags are set first.
        /// The scroll position is captured before clearing and restored only when
        /// maintainGridScrollOffset is set.
        /// </summary>
        private void UpdateLayersGrid()
        {
            if (freezeLayersGridUpdate)
            {
                return;
            }
            skipCellValueChanged = true;
            skipGridSelectionChanged = true;
            LayersGrid.SuspendLayout();
            ControlHelper.SuspendDrawing(LayersGrid);
            var firstRowIndex = LayersGrid.FirstDisplayedScrollingRowIndex;
            try
            {
                LayersGrid.Rows.Clear();
                // Handlers come off every previously shown layer before the map is emptied, so
                // each layer carries at most one subscription and a layer no longer in the stack
                // stops calling Layer_PropertyChanged, whose dictionary lookup needs the layer to
                // be mapped.
                foreach (var layer in rowsByLayers.Keys)
                {
                    layer.PropertyChanged -= Layer_PropertyChanged;
                }
                rowsByLayers.Clear();
                // With no stack the grid stays empty; the finally block still resets the flags and
                // resumes drawing.
                if (Stack == null)
                {
                    return;
                }
                stackLayoutService.GetLayoutData(Stack.MasterStack);
                int rowIndex = 0;
                // The per-substack enable check box is offered only in Advanced editor mode.
                IsEnabledColumn.Visible = EditorUI.EditorMode == EditorMode.Advanced;
                // Rows follow the master stack's EditableLayers order, so layers disabled in this
                // substack still get a row; the check box shows the substack's enabled flag for
                // each.
                foreach (var layer in Stack.MasterStack.EditableLayers)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // The layer is kept in Tag so selected cells can be mapped back to layers in
                    // GetSelectedLayersFromGridSelection.
                    row.Tag = layer;
                    row.CreateCells(LayersGrid);
                    row.Cells[IsEnabledColumn.Index].Value = Stack.GetLayerContext(layer).IsEnabled;
                    row.Cells[LayerNameColumn.Index].Value = layer.Name;
                    row.Cells[LayerTypeColumn.Index].Value = DataFormattingUtility.GetDescriptionForEnum(layer.LayerType);
                    // Material column: dielectric layers get a combo listing DielectricType values
                    // with the current type chosen; electrical layers and all others get read-only
                    // text cells instead.
                    if (layer is DielectricLayer)
                    {
                        var cell = (DataGridViewComboBoxCell)row.Cells[MaterialColumn.Index];
                        PopulateCellItemsFromEnum<DielectricType>(cell);
                        cell.Value = ((DielectricLayer)layer).DielectricType;
                    }
                    else if (layer is ElectricalLayer)
                    {
                        // Only dielectric layers get a combo box. Other layer types get a fixed
                        // read-only text cell in this column instead of an empty list.
                        // Removed then inserted: Mono's cell indexer setter inserts instead of replacing.
                        row.Cells.RemoveAt(MaterialColumn.Index);
                        row.Cells.Insert(MaterialColumn.Index, new DataGridViewTextBoxCell());
                        row.Cells[MaterialColumn.Index].Value = "Copper";
                        row.Cells[MaterialColumn.Index].ReadOnly = true;
                    }
                    else
                    {
                        row.Cells.RemoveAt(MaterialColumn.Index);
                        row.Cells.Insert(MaterialColumn.Index, new DataGridViewTextBoxCell());
                        row.Cells[MaterialColumn.Index].ReadOnly = true;
                    }
                    // Thickness is shown and editable only for dielectric and electrical layers,
                    // formatted in display units by GetLayerThickness; other rows get a read-only
                    // empty cell.
                    if (layer is DielectricLayer || layer is ElectricalLayer)
                    {
                        row.Cells[ThicknessColumn.Index].Value = GetLayerThickness(layer);
                    }
                    else
                    {
                        row.Cells[ThicknessColumn.Index].ReadOnly = true;
                    }
                    if (layer is DielectricLayer)
                    {
                        row.Cells[DielectricMaterialColumn.Index].Value = ((DielectricLayer)layer).Material;
                    }
                    else
                    {
                        row.Cells[DielectricMaterialColumn.Index].ReadOnly = true;
                    }
                    if (layer is DielectricLayer)
                    {
                        // Invariant culture keeps a dot as the decimal sign whatever the locale,
                        // matching the invariant parsing in GetCellValueChangeCommitCommand and
                        // the '.' allowed by the key filter.
                        row.Cells[DielectricConstantColumn.Index].Value = ((DielectricLayer)layer).DielectricConstant.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        row.Cells[DielectricConstantColumn.Index].ReadOnly = true;
                    }
                    // Pullback applies only to internal planes and is converted from coordinates
                    // to display units.
                    if (layer is InternalPlaneLayer)
                    {
                        row.Cells[PullbackColumn.Index].Value = GetLayerPullback(layer);
                    }
                    else
                    {
                        row.Cells[PullbackColumn.Index].ReadOnly = true;
                    }
                    // Orientation offers a combo of component placements only on signal layers;
                    // every other row gets a read-only text cell.
                    if (layer is SignalLayer)
                    {
                        var cell = (DataGridViewComboBoxCell)row.Cells[OrientationColumn.Index];
                        PopulateCellItemsFromEnum<LayerComponentsPlacement>(cell);
                        cell.Value = ((SignalLayer)layer).ComponentsPlacement;
                    }
                    else
                    {
                        row.Cells.RemoveAt(OrientationColumn.Index);
                        row.Cells.Insert(OrientationColumn.Index, new DataGridViewTextBoxCell());
                        row.Cells[OrientationColumn.Index].ReadOnly = true;
                    }
                    // The row enters the grid and the map before the layer is subscribed, so a
                    // property change never finds the layer unmapped.
                    LayersGrid.Rows.Add(row);
                    rowsByLayers.Add(layer, row);
                    layer.PropertyChanged += Layer_PropertyChanged;
                    rowIndex++;
                }
                // Rows.Clear dropped the cell selection, so the view's current selection is
                // applied to the new rows.
                SetSelectedLayerRows(SelectedLayers);
                // Set only around the enable toggle, so switching a layer on or off keeps the grid
                // where the user was looking.
                if (maintainGridScrollOffset)
                {
                    LayersGrid.FirstDisplayedScrollingRowIndex = firstRowIndex;
                }
            }
            finally
            {
                // Flags are reset and drawing resumed even when Stack is null or a row fails; the
                // chart margin is recomputed because the header height and scroll offset may have
                // changed with the new rows.
                skipGridSelectionChanged = false;
                skipCellValueChanged = false;
                LayersGrid.ResumeLayout();
                ControlHelper.ResumeDrawing(LayersGrid);
                UpdateChartPosition();
                LayersGrid.Focus();
            }
        }

        /// <summary>
        /// Patches the one affected cell instead of rebuilding the grid. skipCellValueChanged stops
        /// the write from being taken as a user edit that would issue another command. The casts
        /// rely on each property name belonging to that layer type; names not listed leave the grid
        /// as it is.
        /// </summary>
        private void Layer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var layer = (Layer)sender;
            var row = rowsByLayers[layer];
            skipCellValueChanged = true;
            try
            {
                if (e.PropertyName == "Name")
                {
                    row.Cells[LayerNameColumn.Index].Value = layer.Name;
                }
                else if (e.PropertyName == "DielectricType")
                {
                    row.Cells[MaterialColumn.Index].Value = ((DielectricLayer)layer).DielectricType;
                }
                else if (e.PropertyName == "Thickness" || e.PropertyName == "CopperThickness")
                {
                    row.Cells[ThicknessColumn.Index].Value = GetLayerThickness(layer);
                    // Any thickness change also changes the stack total, so the label is
                    // recomputed here.
                    UpdateTotalStackThickness();
                }
                else if (e.PropertyName == "Material")
                {
                    row.Cells[DielectricMaterialColumn.Index].Value = ((DielectricLayer)layer).Material;
                }
                else if (e.PropertyName == "DielectricConstant")
                {
                    row.Cells[DielectricConstantColumn.Index].Value = ((DielectricLayer)layer).DielectricConstant.ToString(CultureInfo.InvariantCulture);
                }
                else if (e.PropertyName == "PullbackDistance")
                {
                    row.Cells[PullbackColumn.Index].Value = GetLayerPullback(layer);
                }
                else if (e.PropertyName == "ComponentsPlacement")
                {
                    row.Cells[OrientationColumn.Index].Value = ((SignalLayer)layer).ComponentsPlacement;                    
                }
            }
            finally
            {
                skipCellValueChanged = false;
            }
        }

        /// <summary>
        /// The stack thickness comes from the calculations service in coordinates and is converted
        /// to a quantity in the display measurement system before formatting; the label is cleared
        /// when there is no stack.
        /// </summary>
        private void UpdateTotalStackThickness()
        {
            if (Stack != null)
            {
                var thickness = stackCalculationsService.GetStackThickness(Stack);
                var distance = QuantitiesUtility.GetQuantityFromCoord(thickness, Stack.MasterStack.DisplayMeasurementSystem);
                TotalStackThicknessLabel.Text = string.Format("Total Thickness: {0}", distance.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                TotalStackThicknessLabel.Text = null;
            }
        }

        /// <summary>
        /// Returns the layer thickness as display-unit text, or an empty string for layers without
        /// one. Paste compares clipboard tokens with this exact string to skip unchanged cells.
        /// </summary>
        private string GetLayerThickness(Layer layer)
        {
            if (!(layer is DielectricLayer || layer is ElectricalLayer))
            {
                return "";
            }
            var coord = stackCalculationsService.GetLayerThickness(layer);
            return QuantitiesUtility.CoordToLength(coord, layer.MasterStack.DisplayMeasurementSystem).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same pattern for pullback: display-unit text for internal planes, empty for every other
        /// layer type.
        /// </summary>
        private string GetLayerPullback(Layer layer)
        {
            if (!(layer is InternalPlaneLayer))
            {
                return "";
            }
            return QuantitiesUtility.CoordToLength(((InternalPlaneLayer)layer).PullbackDistance, layer.MasterStack.DisplayMeasurementSystem).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Maps a column and layer type to a layer property and the value to store, returning null
        /// when the column does not apply to that layer or a numeric column got non-numeric text,
        /// so callers just skip that layer. Example: "0.2" in the thickness column of a dielectric
        /// parses to 0.2, LengthToCoord turns it into coordinates, and the command sets Thickness;
        /// an electrical layer gets CopperThickness instead.
        /// </summary>
        private ICommand GetCellValueChangeCommitCommand(DataGridViewColumn column, Layer layer, object value)
        {
            string propertyName = null;
            bool valueIsNumber = false;
            double valueAsNumber;
            // NumberStyles.Float with invariant culture accepts a sign, a dot decimal and an
            // exponent but no thousands separator, so "1,5" is not a number here and numeric
            // columns return null for it.
            if (value != null && double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out valueAsNumber))
            {
                valueIsNumber = true;
            }
            if (column == LayerNameColumn)
            {
                propertyName = "Name";
            }
            else if (column == MaterialColumn)
            {
                if (layer is DielectricLayer)
                {
                    propertyName = "DielectricType";
                }
            }
            else if (column == ThicknessColumn)
            {
                if (layer is DielectricLayer)
                {
                    propertyName = "Thickness";
                }
                else if (layer is ElectricalLayer)
                {
                    propertyName = "CopperThickness";
                }
                if (propertyName != null)
                {
                    if (!valueIsNumber)
                    {
                        return null;
                    }
                    value = QuantitiesUtility.LengthToCoord(double.Parse(value.ToString(), CultureInfo.InvariantCulture), layer.MasterStack.DisplayMeasurementSystem);
                }
            }
            else if (column == DielectricMaterialColumn)
            {
                if (layer is DielectricLayer)
                {
                    propertyName = "Material";
                }
            }
            else if (column == DielectricConstantColumn)
            {
                if (layer is DielectricLayer)
                {
                    if (!valueIsNumber)
                    {
                        return null;
                    }
                    propertyName = "DielectricConstant";
                    value = double.Parse(value.ToString(), CultureInfo.InvariantCulture);
                }
            }
            else if (column == PullbackColumn)
            {
                if (layer is InternalPlaneLayer)
                {
                    propertyName = "PullbackDistance";
                    if (!valueIsNumber)
                    {
                        return null;
                    }
                    value = QuantitiesUtility.LengthToCoord(double.Parse(value.ToString(), CultureInfo.InvariantCulture), layer.MasterStack.DisplayMeasurementSystem);
                }
            }
            else if (column == OrientationColumn)
            {
                if (layer is SignalLayer)
                {
                    propertyName = "ComponentsPlacement";
                }
            }
            // One ChangeLayerPropertyCommand per layer; callers gather these into a
            // CompositeCommand so one edit runs as a single execution.
            if (propertyName != null)
            {
                return new ChangeLayerPropertyCommand()
                    {
                        Layer = layer,
                        PropertyName = propertyName,
                        PropertyValue = value
                    };
            }
            return null;
        }

        #endregion

        #region Layers Grid Event Handling

        /// <summary>
        /// Commits a grid edit to every selected layer, not only the layer whose row was edited.
        /// Header events (row -1) and programmatic writes (skipCellValueChanged) are ignored.
        /// </summary>
        private void LayersGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (skipCellValueChanged)
            {
                return;
            }
            if (e.RowIndex == -1)
            {
                return;
            }
            var row = LayersGrid.Rows[e.RowIndex];
            // The value is read back from the edited cell; for the check box column it is cast to
            // bool.
            object value = row.Cells[e.ColumnIndex].Value;
            var column = LayersGrid.Columns[e.ColumnIndex];
            if (column == IsEnabledColumn)
            {
                // One enable or disable command per selected layer, grouped in one composite so
                // the change executes as a unit.
                var commands = new List<ICommand>();
                foreach (var layer in SelectedLayers)
                {
                    var command = new EnableOrDisableLayerCommand()
                    {
                        Substack = Stack,
                        Layer = layer,
                        Enable = (bool)value
                    };
                    commands.Add(command);
                }
                // Held only while the composite runs, so any grid rebuild it causes restores the
                // scroll position.
                maintainGridScrollOffset = true;
                commandsService.Execute(new CompositeCommand()
                {
                    MasterStack = Stack.MasterStack,
                    Commands = commands.ToArray()
                });
                maintainGridScrollOffset = false;
            }
            else
            {
                // Layers to which the column does not apply, or that got a non-number in a numeric
                // column, yield null and are left out of the composite.
                var commands = new List<ICommand>();
                foreach (var layer in SelectedLayers)
                {
                    var command = GetCellValueChangeCommitCommand(column, layer, value);
                    if (command != null)
                    {
                        commands.Add(command);
                    }
                }
                commandsService.Execute(new CompositeCommand()
                {
                    MasterStack = Stack.MasterStack,
                    Commands = commands.ToArray()
                });
            }
        }

        #endregion

        #region IStackEditorUI Implementation

        [Import]
        private IStackLayoutService stackLayoutService;

        [Import]
        private IStackCalculationsService stackCalculationsService;
        /// <summary>
        /// Set around the enable-toggle command so UpdateLayersGrid keeps the first displayed row.
        /// </summary>
        private bool maintainGridScrollOffset;

        [Import]
        private ICommandsService commandsService;
        /// <summary>
        /// Set while code writes cell values, so LayersGrid_CellValueChanged ignores writes that
        /// did not come from the user.
        /// </summary>
        private bool skipCellValueChanged;

        public event EventHandler SelectedStackChanged;
        /// <summary>
        /// Selection lives in the view; the setter returns early when the layer is already
        /// selected, so the view's change event is not raised for nothing.
        /// </summary>
        public Layer SelectedLayer
        {
            get
            {
                return view.SelectedLayer;
            }
            set
            {
                if (view.SelectedLayer == value)
                {
                    return;
                }
                view.SelectedLayer = value;
            }
        }

        /// <summary>
        /// Reads and writes the view's selection. The setter also refreshes the move and add
        /// controls at once, since the view's change handler refreshes only delete controls and
        /// grid rows.
        /// </summary>
        public Layer[] SelectedLayers
        {
            get
            {
                return view.SelectedLayers;
            }
            set
            {
                view.SelectedLayers = value;
                UpdateEnabledState();
            }
        }
        /// <summary>
        /// Set while a selection made in the grid is pushed into the view, so the view's change
        /// event does not rewrite the grid selection the user is making.
        /// </summary>
        private bool skipSetSelectedLayerRows;

        /// <summary>
        /// Makes the grid selection match a layer list. It returns early when the grid already
        /// selects the same layers in the same order; since the grid side is in stack order, a list
        /// in another order is rewritten. Otherwise every selected cell is cleared, the current
        /// cell moves to the first layer's row, and the name cell of each mapped layer is selected;
        /// null leaves the grid with no selection.
        /// </summary>
        private void SetSelectedLayerRows(Layer[] layers)
        {
            if (skipSetSelectedLayerRows)
            {
                return;
            }
            if (layers != null && GetSelectedLayersFromGridSelection().SequenceEqual(layers))
            {
                return;
            }
            skipGridSelectionChanged = true;
            try
            {
                foreach (DataGridViewCell cell in LayersGrid.SelectedCells)
                {
                    cell.Selected = false;
                }
                if (layers != null)
                {
                    if (rowsByLayers.ContainsKey(layers[0]))
                    {
                        // Cells[1] is the name column, given the column order set in
                        // InitializeComponent, where the enable check box is at index 0.
                        LayersGrid.CurrentCell = rowsByLayers[layers[0]].Cells[1];
                    }
                    foreach (var layer in layers)
                    {
                        if (rowsByLayers.ContainsKey(layer))
                        {
                            rowsByLayers[layer].Cells[LayerNameColumn.Index].Selected = true;
                        }
                    }
                }
            }
            finally
            {
                skipGridSelectionChanged = false;
            }
        }

        /// <summary>
        /// Runs once the control is loaded and the header has its real height, so the chart margin
        /// is computed from actual sizes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateChartPosition();
        }

        /// <summary>
        /// Refreshes everything after a change to the stack layout: the view lays out first, then
        /// the grid is rebuilt, and the delete controls, total thickness and move and add controls
        /// follow.
        /// </summary>
        public void UpdateStackLayout()
        {
            view.UpdateStackLayout();
            UpdateLayersGrid();
            UpdateDeleteControls();
            UpdateTotalStackThickness();
            UpdateEnabledState();
        }

        public event EventHandler SelectedLayerChanged;

        /// <summary>
        /// Passes straight through to the scene's graphics mode.
        /// </summary>
        public GraphicsViewMode GraphicsMode
        {
            get
            {
                return scene.GraphicsMode;
            }
            set
            {
                scene.GraphicsMode = value;
            }
        }

        private bool hideControls;

        public bool HideControls
        {
            get
            {
                return hideControls;
            }
            set
            {
                if (hideControls == value)
                {
                    return;
                }
                hideControls = value;
            }
        }

        #endregion

        /// <summary>
        /// Only vertical scrolling moves rows up and down, so only it needs the chart margin
        /// recomputed.
        /// </summary>
        private void LayersGrid_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                UpdateChartPosition();
            }
        }

        /// <summary>
        /// Turns the grid's cell selection into layers. Several cells can share a row, so rows are
        /// deduplicated through a set; the result is sorted by EditableLayers index, giving stack
        /// order whatever order cells were picked in. Example: cells in rows of layers at indices
        /// 5, 2 and 5 give [layer 2, layer 5].
        /// </summary>
        private Layer[] GetSelectedLayersFromGridSelection()
        {
            var layers = new List<Layer>();
            var seen = new HashSet<Layer>();
            foreach (DataGridViewCell cell in LayersGrid.SelectedCells)
            {
                var layer = cell.OwningRow.Tag as Layer;
                if (layer == null || seen.Contains(layer))
                {
                    continue;
                }
                layers.Add(layer);
                seen.Add(layer);
            }
            layers.Sort((a, b) => Stack.MasterStack.EditableLayers.IndexOf(a).CompareTo(Stack.MasterStack.EditableLayers.IndexOf(b)));
            return layers.ToArray();
        }
        /// <summary>
        /// Set while code changes grid selection, so LayersGrid_SelectionChanged does not push that
        /// change back into the view.
        /// </summary>
        private bool skipGridSelectionChanged;

        /// <summary>
        /// Pushes a user's grid selection into the view. The highlight band is redrawn first; an
        /// empty selection clears the view's selection; otherwise skipSetSelectedLayerRows keeps
        /// the view's change event from rewriting the grid selection being made.
        /// </summary>
        private void LayersGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (skipGridSelectionChanged)
            {
                return;
            }
            UpdateGridSelectionHighlight();
            var layers = GetSelectedLayersFromGridSelection();
            if (layers.Length == 0)
            {
                SelectedLayers = null;
                return;
            }
            skipSetSelectedLayerRows = true;
            SelectedLayers = layers;
            skipSetSelectedLayerRows = false;
        }

        /// <summary>
        /// Double click starts editing the clicked cell; the check box column is left out because
        /// clicks there toggle it through CellContentClick. For combo cells F4 is sent so the
        /// drop-down opens right away.
        /// </summary>
        private void LayersGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.ColumnIndex == IsEnabledColumn.Index)
            {
                return;
            }
            LayersGrid.CurrentCell = LayersGrid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            LayersGrid.BeginEdit(true);
            if (LayersGrid.CurrentCell.EditType == typeof(DataGridViewComboBoxEditingControl))
            {
                SendKeys.Send("{F4}");
            }
        }

        /// <summary>
        /// Combo choices commit as soon as they become dirty, so CellValueChanged fires and the
        /// command runs without the user leaving the cell; text cells commit on the grid's normal
        /// end of editing.
        /// </summary>
        private void LayersGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (LayersGrid.CurrentCell.EditType == typeof(DataGridViewComboBoxEditingControl))
            {
                LayersGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The grid reuses its editing controls across cells, so the key filter is removed first
        /// and added back only for numeric columns; this keeps one handler at most and none on the
        /// name or material text.
        /// </summary>
        private void LayersGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= NumericCell_KeyPress;
            var column = LayersGrid.CurrentCell.OwningColumn;
            if (column == ThicknessColumn ||
                column == DielectricConstantColumn ||
                column == PullbackColumn)
            {
                var textBox = e.Control as TextBox;
                if (textBox != null)
                {                    
                    textBox.KeyPress += NumericCell_KeyPress;
                }
            }
        }

        /// <summary>
        /// Lets through digits, '.', '-' and control characters such as Backspace, and blocks every
        /// other key. Position is not checked, so text like "1-2" can still be typed;
        /// GetCellValueChangeCommitCommand returns null for such text and the edit is not applied.
        /// </summary>
        private void NumericCell_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
                && e.KeyChar != '.'
                && e.KeyChar != '-'
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        #region Commands

        /// <summary>
        /// Moves the selection up through the command service inside the shell's exception barrier.
        /// GetLairPairs turns the selected layers into the list the move command takes, and the
        /// move buttons are re-evaluated since the new positions change what can move.
        /// </summary>
        private void MoveLayerUp()
        {
            shellService.ExceptionBarrier(() =>
                {
                    if (SelectedLayers == null)
                    {
                        return;
                    }
                    var layers = EditorUI.GetLairPairs(SelectedLayers);
                    commandsService.Execute(new MoveLayerCommand()
                    {
                        Layers = layers,
                        Up = true,
                        Buildup = EditorUI.SelectedBuildup
                    });
                    UpdateEnabledState();
                });
        }

        /// <summary>
        /// Same as MoveLayerUp with Up = false.
        /// </summary>
        private void MoveLayerDown()
        {
            shellService.ExceptionBarrier(() =>
                {
                    if (SelectedLayers == null)
                    {
                        return;
                    }
                    var layers = EditorUI.GetLairPairs(SelectedLayers);
                    commandsService.Execute(new MoveLayerCommand()
                    {
                        Layers = layers,
                        Up = false,
                        Buildup = EditorUI.SelectedBuildup
                    });
                    UpdateEnabledState();
                });
        }

        private void MoveLayerUpButton_Click(object sender, EventArgs e)
        {
            MoveLayerUp();
        }

        private void MoveLayerDownButton_Click(object sender, EventArgs e)
        {
            MoveLayerDown();
        }

        /// <summary>
        /// Sets which add and move commands are enabled. Move buttons and their context items share
        /// one value through chained assignment, and the buildup service decides each case for the
        /// selected buildup. With no stack only the dielectric item is touched and the method
        /// returns; the dielectric item has no CanAddLayers check here.
        /// </summary>
        private void UpdateEnabledState()
        {
            AddDielectricMenuItem.Enabled = Stack != null;
            if (Stack == null)
            {
                return;
            }
            var master = Stack.MasterStack;
            var layerPairs = EditorUI.GetLairPairs(SelectedLayers);
            // A null selection disables moving without asking the service.
            MoveLayerDownButton.Enabled = MoveLayerDownContextMenuItem.Enabled = SelectedLayers != null && buildupService.CanMoveLayers(EditorUI, EditorUI.SelectedBuildup, layerPairs, false);
            MoveLayerUpButton.Enabled = MoveLayerUpContextMenuItem.Enabled = SelectedLayers != null && buildupService.CanMoveLayers(EditorUI, EditorUI.SelectedBuildup, layerPairs, true);
            AddLayerMenuItem.Enabled = buildupService.CanAddLayers(new AddLayersConfiguration
            {
                MasterStack = Stack.MasterStack,
                UI = EditorUI,
                LayerType = LayerType.Signal,
                Buildup = EditorUI.SelectedBuildup
            });
            AddInternalPlaneMenuItem.Enabled = buildupService.CanAddLayers(new AddLayersConfiguration
            {
                MasterStack = Stack.MasterStack,
                UI = EditorUI,
                LayerType = LayerType.InternalPlane,
                Buildup = EditorUI.SelectedBuildup
            });
            AddOverlaysMenuItem.Enabled = buildupService.CanAddLayers(new AddLayersConfiguration
            {
                MasterStack = Stack.MasterStack,
                UI = EditorUI,
                LayerType = LayerType.Overlay,
                Buildup = EditorUI.SelectedBuildup
            });
        }

        /// <summary>
        /// Adds a signal layer. freezeLayersGridUpdate stops UpdateLayersGrid from running during
        /// AddLayers, and the finally clears the flag and rebuilds once, even if AddLayers throws.
        /// The three handlers below follow the same steps with a different LayerType.
        /// </summary>
        private void AddLayerMenuItem_Click(object sender, EventArgs e)
        {
            if (Stack == null)
            {
                return;
            }
            shellService.ExceptionBarrier(() =>
                {
                    freezeLayersGridUpdate = true;
                    try
                    {
                        buildupService.AddLayers(new AddLayersConfiguration
                        {
                            MasterStack = Stack.MasterStack,
                            Buildup = EditorUI.SelectedBuildup,
                            LayerType = LayerType.Signal,
                            UI = EditorUI
                        });
                    }
                    finally
                    {
                        freezeLayersGridUpdate = false;
                        UpdateLayersGrid();
                    }
                });
        }

        private void AddDielectricMenuItem_Click(object sender, EventArgs e)
        {
            if (Stack == null)
            {
                return;
            }
            shellService.ExceptionBarrier(() =>
                {
                    freezeLayersGridUpdate = true;
                    try
                    {
                        buildupService.AddLayers(new AddLayersConfiguration
                        {
                            MasterStack = Stack.MasterStack,
                            Buildup = EditorUI.SelectedBuildup,
                            LayerType = LayerType.Dielectric,
                            UI = EditorUI
                        });
                    }
                    finally
                    {
                        freezeLayersGridUpdate = false;
                        UpdateLayersGrid();
                    }
                });
        }

        private void AddInternalPlaneMenuItem_Click(object sender, EventArgs e)
        {
            if (Stack == null)
            {
                return;
            }
            shellService.ExceptionBarrier(() =>
                {
                    freezeLayersGridUpdate = true;
                    try
                    {
                        buildupService.AddLayers(new AddLayersConfiguration
                        {
                            MasterStack = Stack.MasterStack,
                            Buildup = EditorUI.SelectedBuildup,
                            LayerType = LayerType.InternalPlane,
                            UI = EditorUI
                        });
                    }
                    finally
                    {
                        freezeLayersGridUpdate = false;
                        UpdateLayersGrid();
                    }
                });
        }

        private void AddOverlaysMenuItem_Click(object sender, EventArgs e)
        {
            if (Stack == null)
            {
                return;
            }
            shellService.ExceptionBarrier(() =>
                {
                    freezeLayersGridUpdate = true;
                    try
                    {
                        buildupService.AddLayers(new AddLayersConfiguration
                        {
                            MasterStack = Stack.MasterStack,
                            Buildup = EditorUI.SelectedBuildup,
                            LayerType = LayerType.Overlay,
                            UI = EditorUI
                        });
                    }
                    finally
                    {
                        freezeLayersGridUpdate = false;
                        UpdateLayersGrid();
                    }
                });
        }

        /// <summary>
        /// Button and context menu item share DeleteLayer.
        /// </summary>
        private void DeleteLayerButton_Click(object sender, EventArgs e)
        {
            DeleteLayer();
        }

        /// <summary>
        /// True only when the user answers Yes; the dialog is owned by the shell's main window.
        /// </summary>
        private bool ShowInternalPlaneDeletionConfirmation()
        {
            if (MessageBox.Show(shellService.MainWindow, "If you delete an internal plane layer, all of its primitives will be removed also. Do you want to continue?", "Delete Layer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The delete button and its menu item share one value: disabled without a stack, otherwise
        /// the buildup service's answer for the current selection as layer pairs.
        /// </summary>
        private void UpdateDeleteControls()
        {
            var layers = EditorUI.GetLairPairs(SelectedLayers);
            var canDelete = Stack != null;
            if (canDelete)
            {
                canDelete = buildupService.CanDeleteLayers(new DeleteLayersConfiguration()
                {
                    MasterStack = Stack.MasterStack,
                    Buildup = EditorUI.SelectedBuildup,
                    Layers = layers,
                    UI = EditorUI
                });
            }
            DeleteLayerButton.Enabled = DeleteLayerContextMenuItem.Enabled = canDelete;
        }

        /// <summary>
        /// Deletes the selection as layer pairs. At most one warning is shown: layers used by board
        /// primitives take precedence over the internal-plane warning because of the else-if.
        /// Answering No returns before deletion, and the finally still unfreezes and rebuilds the
        /// grid.
        /// </summary>
        private void DeleteLayer()
        {
            shellService.ExceptionBarrier(() =>
                {
                    freezeLayersGridUpdate = true;
                    try
                    {
                        var layers = EditorUI.GetLairPairs(SelectedLayers);
                        if (layers.Any(x => x.UsedByBoardPrimitives))
                        {
                            if (MessageBox.Show(shellService.MainWindow, "Selected layers are used by the board primitives. Do you want to continue?", "Delete Layer", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                return;
                            }
                        }

                        else if (layers.Any(x => x.LayerType == LayerType.InternalPlane))
                        {
                            if (!ShowInternalPlaneDeletionConfirmation())
                            {
                                return;
                            }
                        }

                        buildupService.DeleteLayers(new DeleteLayersConfiguration()
                        {
                            MasterStack = Stack.MasterStack,
                            Buildup = EditorUI.SelectedBuildup,
                            Layers = layers,
                            UI = EditorUI
                        });
                    }
                    finally
                    {
                        freezeLayersGridUpdate = false;
                        UpdateLayersGrid();
                    }
                });
        }

        /// <summary>
        /// A check box click changes the cell but does not commit it; BeginInvoke posts the commit
        /// until the click has finished, so the new checked state is committed and CellValueChanged
        /// fires.
        /// </summary>
        private void LayersGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == IsEnabledColumn.Index)
            {
                this.BeginInvoke((Action)(() =>
                {
                        LayersGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }));
            }
        }
        #endregion

        /// <summary>
        /// Copies the selection as tab-separated text and as CSV. Columns are the union of columns
        /// holding a selected cell, in grid order, without the enable column; each selected layer
        /// gives one line with values from all those columns, in SelectedLayers order. withHeader
        /// adds the header texts as a first line.
        /// </summary>
        public void CopyToClipboard(bool withHeader = false)
        {
            if (SelectedLayers == null)
            {
                return;
            }
            var lines = new StringBuilder();
            var linesAsCsv = new StringBuilder();
            var columns = new List<DataGridViewColumn>();
            // Several selected cells share a column, so duplicates are dropped before sorting by
            // index.
            foreach (DataGridViewCell cell in LayersGrid.SelectedCells)
            {
                if (!columns.Contains(cell.OwningColumn))
                {
                    columns.Add(cell.OwningColumn);
                }
            }
            columns.Sort((a, b) => a.Index.CompareTo(b.Index));
            if (withHeader)
            {
                foreach (var column in columns)
                {
                    if (column == IsEnabledColumn)
                    {
                        continue;
                    }
                    var cellValue = column.HeaderText;
                    lines.Append(cellValue);
                    linesAsCsv.Append(cellValue);
                    if (column.Index < LayersGrid.Columns.Count - 1)
                    {
                        lines.Append("\t");
                        linesAsCsv.Append(",");
                    }
                }
                lines.Append("\n");
                linesAsCsv.Append("\n");
            }

            for (int i = 0; i < SelectedLayers.Length; i++)
            {
                var layer = SelectedLayers[i];
                var row = rowsByLayers[layer];
                int j = 0;
                foreach (var column in columns)
                {
                    if (column == IsEnabledColumn)
                    {
                        continue;
                    }
                    var cell = row.Cells[column.Index];
                    var cellValue = cell.Value == null ? "" : cell.Value.ToString();
                    lines.Append(cellValue);
                    linesAsCsv.Append(cellValue);
                    if (column.Index < LayersGrid.Columns.Count && j < columns.Count - 1)
                    {
                        lines.Append("\t");
                        linesAsCsv.Append(",");
                    }
                    j++;
                }
                // Lines are separated by "\n", with none after the last.
                if (i < SelectedLayers.Length - 1)
                {
                    lines.Append("\n");
                    linesAsCsv.Append("\n");
                }
            }
            // Both forms go into one DataObject: plain text, and UTF-8 bytes in a stream under the
            // CSV format. Passing true keeps the data on the clipboard after the application
            // exits.
            DataObject data = new DataObject();
            data.SetText(lines.ToString());
            byte[] byteArrayForCsv = Encoding.UTF8.GetBytes(linesAsCsv.ToString());
            var memoryStreamForCsv = new MemoryStream(byteArrayForCsv);
            data.SetData(DataFormats.CommaSeparatedValue, memoryStreamForCsv);
            Clipboard.SetDataObject(data, true);
        }

        /// <summary>
        /// Pastes tab-separated rows into the selected layers from the current cell's column
        /// onward. A first line equal to the grid headers is skipped. Only name, thickness,
        /// dielectric material, dielectric constant and pullback are written; values equal to the
        /// current ones are skipped, and all changes run as one composite command. A row-count or
        /// column-count mismatch throws FormatException, shown as a message box.
        /// </summary>
        public void PasteFromClipboard()
        {
            if (Stack == null)
            {
                return;
            }
            try
            {
                var text = Clipboard.GetText();
                // TrimEnd('\r') handles CRLF line ends, and blank lines are dropped so a trailing
                // newline adds no row.
                var rows = text.Split('\n').Select(x => x.TrimEnd('\r')).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
                int firstColumnIndex = LayersGrid.CurrentCell.ColumnIndex;
                var columnCount = 0;
                if (rows.Length == 0)
                {
                    return;
                }
                if (SelectedLayers == null)
                {
                    return;
                }
                // Used as 0 or 1: the row offset for counting data rows and the index the paste
                // loop starts from.
                var headerRowPresent = 1;
                var headers = rows[0].Split('\t');
                int i = 0;
                foreach (DataGridViewColumn column in LayersGrid.Columns)
                {
                    if (column == IsEnabledColumn)
                    {
                        continue;
                    }
                    var header = column.HeaderText;
                    if (headers[i] != header)
                    {
                        headerRowPresent = 0;
                        break;
                    }
                    i++;
                }
                var rowCount = rows.Length - headerRowPresent;
                // One selected layer and several rows extends the selection downward through
                // EditableLayers. Example: layer at index 3, 4 data rows and 10 layers selects
                // indices 3 to 6; a layer at index 8 reaches only 8 and 9, so the count check then
                // throws.
                if (SelectedLayers.Length == 1 && rowCount > 1)
                {
                    var layers = new List<Layer>();
                    int startIndex = Stack.MasterStack.EditableLayers.IndexOf(SelectedLayers[0]);
                    for (int i1 = startIndex; i1 < Math.Min(Stack.MasterStack.EditableLayers.Count, startIndex + rowCount); i1++)
                    {
                        layers.Add(Stack.MasterStack.EditableLayers[i1]);
                    }
                    SelectedLayers = layers.ToArray();
                }
                if (SelectedLayers.Length != rowCount)
                {
                    throw new FormatException("Incorrect row count.");
                }
                var commands = new List<ICommand>();
                for (int i2 = headerRowPresent; i2 < rows.Length; i2++)
                {
                    var row = rows[i2];
                    var tokens = row.Split('\t');
                    columnCount = tokens.Length;
                    // Each token maps to column firstColumnIndex + k. The row must have no more
                    // tokens than the columns from the current cell to the end. Example: with the
                    // 9 grid columns and pasting from column 1, a row may hold at most 8 tokens.
                    if (tokens.Length > LayersGrid.Columns.Count - firstColumnIndex)
                    {
                        throw new FormatException("Incorrect column count.");
                    }
                    // Data row k goes to the k-th layer of SelectedLayers.
                    var layer = SelectedLayers[i2 - headerRowPresent];
                    if (firstColumnIndex <= LayerNameColumn.Index && LayerNameColumn.Index < firstColumnIndex + tokens.Length && layer.Name != tokens[LayerNameColumn.Index - 1])
                    {
                        var command = GetCellValueChangeCommitCommand(LayerNameColumn, layer, tokens[LayerNameColumn.Index - firstColumnIndex]);
                        if (command != null)
                        {
                            commands.Add(command);
                        }
                    }
                    // FormatException thrown while handling one numeric cell is swallowed so that
                    // cell is skipped and the rest of the paste goes on.
                    try
                    {
                        if (firstColumnIndex <= ThicknessColumn.Index && ThicknessColumn.Index < firstColumnIndex + tokens.Length && GetLayerThickness(layer) != tokens[ThicknessColumn.Index - firstColumnIndex])
                        {
                            var command = GetCellValueChangeCommitCommand(ThicknessColumn, layer, tokens[ThicknessColumn.Index - firstColumnIndex]);
                            if (command != null)
                            {
                                commands.Add(command);
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // ignore
                    }
                    // Material text applies only to dielectric layers and is taken as is when it
                    // differs from the current material.
                    if (firstColumnIndex <= DielectricMaterialColumn.Index && DielectricMaterialColumn.Index < firstColumnIndex + tokens.Length && layer is DielectricLayer && ((DielectricLayer)layer).Material != tokens[DielectricMaterialColumn.Index - firstColumnIndex])
                    {
                        var command = GetCellValueChangeCommitCommand(DielectricMaterialColumn, layer, tokens[DielectricMaterialColumn.Index - firstColumnIndex]);
                        if (command != null)
                        {
                            commands.Add(command);
                        }
                    }
                    try
                    {
                        if (firstColumnIndex <= DielectricConstantColumn.Index && DielectricConstantColumn.Index < firstColumnIndex + tokens.Length && layer is DielectricLayer)
                        {
                            // The current constant is formatted with invariant culture, as in the
                            // grid cell, so an unchanged value pasted back compares equal and is
                            // skipped.
                            if (((DielectricLayer)layer).DielectricConstant.ToString(CultureInfo.InvariantCulture) != tokens[DielectricConstantColumn.Index - firstColumnIndex])
                            {
                                var command = GetCellValueChangeCommitCommand(DielectricConstantColumn, layer, tokens[DielectricConstantColumn.Index - firstColumnIndex]);
                                if (command != null)
                                {
                                    commands.Add(command);
                                }
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // ignore
                    }
                    try
                    {
                        if (firstColumnIndex <= PullbackColumn.Index && PullbackColumn.Index < firstColumnIndex + tokens.Length && layer is InternalPlaneLayer)
                        {
                            if (((InternalPlaneLayer)layer).PullbackDistance.ToString(CultureInfo.InvariantCulture) != tokens[PullbackColumn.Index - firstColumnIndex])
                            {
                                var command = GetCellValueChangeCommitCommand(PullbackColumn, layer, tokens[PullbackColumn.Index - firstColumnIndex]);
                                if (command != null)
                                {
                                    commands.Add(command);
                                }
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // ignore
                    }
                }
                // Nothing runs when every pasted value matched the current one.
                if (commands.Count > 0)
                {
                    commandsService.Execute(new CompositeCommand
                    {
                        MasterStack = Stack.MasterStack,
                        Commands = commands.ToArray()
                    });
                }
                // Selects the pasted block: on each selected layer's row, cells from
                // firstColumnIndex over columnCount columns, with columnCount taken from the last
                // data row's token count; other cells on those rows are deselected.
                foreach (var layer in SelectedLayers)
                {
                    var row = rowsByLayers[layer];
                    foreach (DataGridViewColumn column in LayersGrid.Columns)
                    {
                        var cell = row.Cells[column.Index];
                        if (column.Index >= firstColumnIndex && column.Index < firstColumnIndex + columnCount)
                        {
                            cell.Selected = true;
                        }
                        else
                        {
                            cell.Selected = false;
                        }
                    }
                }
            }
            catch (FormatException e)
            {
                MessageBox.Show(ParentForm, "Bad clipboard data format: " + e.Message, "Paste Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DeleteLayerContextMenuItem_Click(object sender, EventArgs e)
        {
            DeleteLayer();
        }

        private void MoveLayerUpContextMenuItem_Click(object sender, EventArgs e)
        {
            MoveLayerUp();
        }

        private void MoveLayerDownContextMenuItem_Click(object sender, EventArgs e)
        {
            MoveLayerDown();
        }

        private void CopyContextMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void PasteContextMenuItem_Click(object sender, EventArgs e)
        {
            PasteFromClipboard();
        }

        /// <summary>
        /// The current-cell frame is drawn in CellPainting, so the whole grid is invalidated to
        /// erase the old frame and draw the new one.
        /// </summary>
        private void LayersGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            LayersGrid.Invalidate();
        }

        private void LayersGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            LayersGrid.Invalidate();
        }

        /// <summary>
        /// Paints the current cell normally, then a dotted orange frame inside its bounds, and sets
        /// Handled so default painting does not cover the frame. The pen is disposed in finally.
        /// </summary>
        private void LayersGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (LayersGrid.CurrentCell == null)
            {
                return;
            }
            if (e.ColumnIndex == LayersGrid.CurrentCell.ColumnIndex && e.RowIndex == LayersGrid.CurrentCell.RowIndex)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                var pen = new Pen(Color.Orange, 1)
                              {
                                  DashStyle =
                                      System.Drawing.Drawing2D.DashStyle.Dot
                              };
                try
                {
                    var rect = e.CellBounds;
                    rect.Width -= 2;
                    rect.Height -= 2;
                    e.Graphics.DrawRectangle(pen, rect);
                }
                finally
                {
                    if (pen != null)
                        pen.Dispose();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rows and columns highlighted by the last call, so the next call can reset exactly those
        /// cells; null before the first call.
        /// </summary>
        private HashSet<DataGridViewRow> selectedRows;
        private HashSet<DataGridViewColumn> selectedColumns;

        /// <summary>
        /// Draws a band behind the selection: each unselected cell sharing a row or a column with a
        /// selected cell gets the band color, after the previous band is reset to the default back
        /// color. Example: one selected cell at row 2 in the thickness column tints all of row 2
        /// and all of the thickness column except that cell. Drawing is suspended throughout to
        /// avoid flicker.
        /// </summary>
        private void UpdateGridSelectionHighlight()
        {
            ControlHelper.SuspendDrawing(LayersGrid);
            try
            {
                var defaultBackColor = LayersGrid.DefaultCellStyle.BackColor;
                var headerBackColor = ColorTranslator.FromHtml("#E8E8E8");
                if (selectedRows != null)
                {
                    foreach (var row in LayersGrid.Rows.Cast<DataGridViewRow>())
                    {
                        foreach (var col in selectedColumns)
                        {
                            var cell = row.Cells[col.Index];
                            if (!cell.Selected)
                            {
                                cell.Style.BackColor = defaultBackColor;
                            }
                        }
                    }
                    foreach (var col in LayersGrid.Columns.Cast<DataGridViewColumn>())
                    {
                        foreach (var row in selectedRows)
                        {
                            var cell = row.Cells[col.Index];
                            if (!cell.Selected)
                            {
                                cell.Style.BackColor = defaultBackColor;
                            }
                        }
                    }
                }
                selectedRows = new HashSet<DataGridViewRow>();
                selectedColumns = new HashSet<DataGridViewColumn>();
                foreach (DataGridViewCell cell in LayersGrid.SelectedCells)
                {
                    selectedRows.Add(cell.OwningRow);
                    selectedColumns.Add(cell.OwningColumn);
                }
                foreach (var row in LayersGrid.Rows.Cast<DataGridViewRow>())
                {
                    foreach (var col in selectedColumns)
                    {
                        var cell = row.Cells[col.Index];
                        if (!cell.Selected)
                        {
                            cell.Style.BackColor = headerBackColor;
                        }
                    }
                }
                foreach (var col in LayersGrid.Columns.Cast<DataGridViewColumn>())
                {
                    foreach (var row in selectedRows)
                    {
                        var cell = row.Cells[col.Index];
                        if (!cell.Selected)
                        {
                            cell.Style.BackColor = headerBackColor;
                        }
                    }
                }
            }
            finally
            {
                ControlHelper.ResumeDrawing(LayersGrid);
            }
        }

        private void CopyWithHeaderContextMenuMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard(true);
        }

        [Import]
        private ILayerStackDataService layerStackDataService;

        [Import]
        private IHostDataExchangeService hostDataExchangeService;

        [Import]
        private IShellService shellService;

        [Import]
        private IBuildupService buildupService;
        /// <summary>
        /// Set during add and delete so UpdateLayersGrid does nothing until the operation ends and
        /// rebuilds once.
        /// </summary>
        private bool freezeLayersGridUpdate;

        /// <summary>
        /// Writes the master stack to a memory stream in the designer format and copies the bytes
        /// out before the stream is disposed.
        /// </summary>
        private byte[] SaveMasterStackAsBytes()
        {
            byte[] data;
            using (var memoryStream = new MemoryStream())
            {
                layerStackDataService.SaveForDesigner(Stack.MasterStack, memoryStream);
                data = memoryStream.ToArray();
            }
            return data;
        }

        /// <summary>
        /// Opens the host's drill-pairs dialog only when the host gave a callback and a stack is
        /// being edited; it passes the serialized master stack, this substack's Id and the main
        /// window handle as Int64 so the host can parent its dialog.
        /// </summary>
        private void DrillPairsButton_Click(object sender, EventArgs e)
        {
            if (shellService.HostingConfiguration.Callback == null || Stack == null)
            {
                return;
            }
            var dataAsBytes = SaveMasterStackAsBytes();
            hostDataExchangeService.OpenDrillPairsConfigurationDialog(shellService.HostingConfiguration, dataAsBytes, Stack.Id, shellService.MainWindow.Handle.ToInt64());
        }

        /// <summary>
        /// The components container owns the context menus created with it, so disposing it frees
        /// them along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The column order fixes the indexes used elsewhere, with the enable
        /// column at 0 and name at 1. Panel1 is fixed so the chart keeps its width when the control
        /// resizes, and the grid's built-in clipboard copy is disabled so copying goes through
        /// CopyToClipboard.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.VerticalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ChartPanel = new System.Windows.Forms.Panel();
            this.LayersContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddLayerContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddLayerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddInternalPlaneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDielectricMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddOverlaysMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteLayerContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MoveLayerUpContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveLayerDownContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyWithHeaderContextMenuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChartBottomPanel = new System.Windows.Forms.Panel();
            this.TotalStackThicknessLabel = new System.Windows.Forms.Label();
            this.LayersGrid = new StackDataGridView();
            this.IsEnabledColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LayerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayerTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ThicknessColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DielectricMaterialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DielectricConstantColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PullbackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrientationColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GridBottomPanel = new System.Windows.Forms.Panel();
            this.DrillPairsButton = new System.Windows.Forms.Button();
            this.DeleteLayerButton = new System.Windows.Forms.Button();
            this.AddLayerDropDownButton = new Melnotro.Designer.LayerStackManager.UI.DropDownButton();
            this.MoveLayerDownButton = new System.Windows.Forms.Button();
            this.MoveLayerUpButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalSplitContainer)).BeginInit();
            this.VerticalSplitContainer.Panel1.SuspendLayout();
            this.VerticalSplitContainer.Panel2.SuspendLayout();
            this.VerticalSplitContainer.SuspendLayout();
            this.LayersContextMenu.SuspendLayout();
            this.AddLayerContextMenu.SuspendLayout();
            this.ChartBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LayersGrid)).BeginInit();
            this.GridBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // VerticalSplitContainer
            // 
            this.VerticalSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.VerticalSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.VerticalSplitContainer.Name = "VerticalSplitContainer";
            // 
            // VerticalSplitContainer.Panel1
            // 
            this.VerticalSplitContainer.Panel1.Controls.Add(this.ChartPanel);
            this.VerticalSplitContainer.Panel1.Controls.Add(this.ChartBottomPanel);
            // 
            // VerticalSplitContainer.Panel2
            // 
            this.VerticalSplitContainer.Panel2.Controls.Add(this.LayersGrid);
            this.VerticalSplitContainer.Panel2.Controls.Add(this.GridBottomPanel);
            this.VerticalSplitContainer.Size = new System.Drawing.Size(951, 518);
            this.VerticalSplitContainer.SplitterDistance = 238;
            this.VerticalSplitContainer.TabIndex = 0;
            // 
            // ChartPanel
            // 
            this.ChartPanel.ContextMenuStrip = this.LayersContextMenu;
            this.ChartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartPanel.Location = new System.Drawing.Point(0, 0);
            this.ChartPanel.Name = "ChartPanel";
            this.ChartPanel.Size = new System.Drawing.Size(238, 475);
            this.ChartPanel.TabIndex = 0;
            // 
            // LayersContextMenu
            // 
            this.LayersContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddLayerContextMenuItem,
            this.DeleteLayerContextMenuItem,
            this.toolStripSeparator1,
            this.MoveLayerUpContextMenuItem,
            this.MoveLayerDownContextMenuItem,
            this.toolStripSeparator2,
            this.CopyContextMenuItem,
            this.CopyWithHeaderContextMenuMenuItem,
            this.PasteContextMenuItem});
            this.LayersContextMenu.Name = "LayersContextMenu";
            this.LayersContextMenu.Size = new System.Drawing.Size(172, 170);
            // 
            // AddLayerContextMenuItem
            // 
            this.AddLayerContextMenuItem.DropDown = this.AddLayerContextMenu;
            this.AddLayerContextMenuItem.Name = "AddLayerContextMenuItem";
            this.AddLayerContextMenuItem.Size = new System.Drawing.Size(171, 22);
            this.AddLayerContextMenuItem.Text = "Add Layer";
            // 
            // AddLayerContextMenu
            // 
            this.AddLayerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddLayerMenuItem,
            this.AddInternalPlaneMenuItem,
            this.AddDielectricMenuItem,
            this.AddOverlaysMenuItem});
            this.AddLayerContextMenu.Name = "AddLayerContextMenu";
            this.AddLayerContextMenu.OwnerItem = this.AddLayerContextMenuItem;
            this.AddLayerContextMenu.Size = new System.Drawing.Size(172, 92);
            // 
            // AddLayerMenuItem
            // 
            this.AddLayerMenuItem.Name = "AddLayerMenuItem";
            this.AddLayerMenuItem.Size = new System.Drawing.Size(171, 22);
            this.AddLayerMenuItem.Text = "Add Layer";
            this.AddLayerMenuItem.Click += new System.EventHandler(this.AddLayerMenuItem_Click);
            // 
            // AddInternalPlaneMenuItem
            // 
            this.AddInternalPlaneMenuItem.Name = "AddInternalPlaneMenuItem";
            this.AddInternalPlaneMenuItem.Size = new System.Drawing.Size(171, 22);
            this.AddInternalPlaneMenuItem.Text = "Add Internal Plane";
            this.AddInternalPlaneMenuItem.Click += new System.EventHandler(this.AddInternalPlaneMenuItem_Click);
            // 
            // AddDielectricMenuItem
            // 
            this.AddDielectricMenuItem.Name = "AddDielectricMenuItem";
            this.AddDielectricMenuItem.Size = new System.Drawing.Size(171, 22);
            this.AddDielectricMenuItem.Text = "Add Dielectric";
            this.AddDielectricMenuItem.Click += new System.EventHandler(this.AddDielectricMenuItem_Click);
            // 
            // AddOverlaysMenuItem
            // 
            this.AddOverlaysMenuItem.Name = "AddOverlaysMenuItem";
            this.AddOverlaysMenuItem.Size = new System.Drawing.Size(171, 22);
            this.AddOverlaysMenuItem.Text = "Add Overlays";
            this.AddOverlaysMenuItem.Click += new System.EventHandler(this.AddOverlaysMenuItem_Click);
            // 
            // DeleteLayerContextMenuItem
            // 
            this.DeleteLayerContextMenuItem.Name = "DeleteLayerContextMenuItem";
            this.DeleteLayerContextMenuItem.Size = new System.Drawing.Size(171, 22);
            this.DeleteLayerContextMenuItem.Text = "Delete Layer";
            this.DeleteLayerContextMenuItem.Click += new System.EventHandler(this.DeleteLayerContextMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // MoveLayerUpContextMenuItem
            // 
            this.MoveLayerUpContextMenuItem.Name = "MoveLayerUpContextMenuItem";
            this.MoveLayerUpContextMenuItem.Size = new System.Drawing.Size(171, 22);
            this.MoveLayerUpContextMenuItem.Text = "Move Layer Up";
            this.MoveLayerUpContextMenuItem.Click += new System.EventHandler(this.MoveLayerUpContextMenuItem_Click);
            // 
            // MoveLayerDownContextMenuItem
            // 
            this.MoveLayerDownContextMenuItem.Name = "MoveLayerDownContextMenuItem";
            this.MoveLayerDownContextMenuItem.Size = new System.Drawing.Size(171, 22);
            this.MoveLayerDownContextMenuItem.Text = "Move Layer Down";
            this.MoveLayerDownContextMenuItem.Click += new System.EventHandler(this.MoveLayerDownContextMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(168, 6);
            // 
            // CopyContextMenuItem
            // 
            this.CopyContextMenuItem.Name = "CopyContextMenuItem";
            this.CopyContextMenuItem.Size = new System.Drawing.Size(171, 22);
            this.CopyContextMenuItem.Text = "Copy";
            this.CopyContextMenuItem.Click += new System.EventHandler(this.CopyContextMenuItem_Click);
            // 
            // CopyWithHeaderContextMenuMenuItem
            // 
            this.CopyWithHeaderContextMenuMenuItem.Name = "CopyWithHeaderContextMenuMenuItem";
            this.CopyWithHeaderContextMenuMenuItem.Size = new System.Drawing.Size(171, 22);
            this.CopyWithHeaderContextMenuMenuItem.Text = "Copy With Header";
            this.CopyWithHeaderContextMenuMenuItem.Click += new System.EventHandler(this.CopyWithHeaderContextMenuMenuItem_Click);
            // 
            // PasteContextMenuItem
            // 
            this.PasteContextMenuItem.Name = "PasteContextMenuItem";
            this.PasteContextMenuItem.Size = new System.Drawing.Size(171, 22);
            this.PasteContextMenuItem.Text = "Paste";
            this.PasteContextMenuItem.Click += new System.EventHandler(this.PasteContextMenuItem_Click);
            // 
            // ChartBottomPanel
            // 
            this.ChartBottomPanel.Controls.Add(this.TotalStackThicknessLabel);
            this.ChartBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ChartBottomPanel.Location = new System.Drawing.Point(0, 475);
            this.ChartBottomPanel.Name = "ChartBottomPanel";
            this.ChartBottomPanel.Size = new System.Drawing.Size(238, 43);
            this.ChartBottomPanel.TabIndex = 1;
            // 
            // TotalStackThicknessLabel
            // 
            this.TotalStackThicknessLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TotalStackThicknessLabel.AutoSize = true;
            this.TotalStackThicknessLabel.Location = new System.Drawing.Point(92, 14);
            this.TotalStackThicknessLabel.Name = "TotalStackThicknessLabel";
            this.TotalStackThicknessLabel.Size = new System.Drawing.Size(86, 13);
            this.TotalStackThicknessLabel.TabIndex = 0;
            this.TotalStackThicknessLabel.Text = "Total Thickness:";
            // 
            // LayersGrid
            // 
            this.LayersGrid.AllowUserToAddRows = false;
            this.LayersGrid.AllowUserToResizeRows = false;
            this.LayersGrid.BackgroundColor = System.Drawing.Color.White;
            this.LayersGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LayersGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.LayersGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LayersGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsEnabledColumn,
            this.LayerNameColumn,
            this.LayerTypeColumn,
            this.MaterialColumn,
            this.ThicknessColumn,
            this.DielectricMaterialColumn,
            this.DielectricConstantColumn,
            this.PullbackColumn,
            this.OrientationColumn});
            this.LayersGrid.ContextMenuStrip = this.LayersContextMenu;
            this.LayersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayersGrid.Location = new System.Drawing.Point(0, 0);
            this.LayersGrid.Name = "LayersGrid";
            this.LayersGrid.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.LayersGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.LayersGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.LayersGrid.Size = new System.Drawing.Size(709, 475);
            this.LayersGrid.TabIndex = 0;
            this.LayersGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LayersGrid_CellContentClick);
            this.LayersGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LayersGrid_CellDoubleClick);
            this.LayersGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.LayersGrid_CellEnter);
            this.LayersGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.LayersGrid_CellLeave);
            this.LayersGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.LayersGrid_CellPainting);
            this.LayersGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.LayersGrid_CellValueChanged);
            this.LayersGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.LayersGrid_CurrentCellDirtyStateChanged);
            this.LayersGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.LayersGrid_EditingControlShowing);
            this.LayersGrid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LayersGrid_Scroll);
            this.LayersGrid.SelectionChanged += new System.EventHandler(this.LayersGrid_SelectionChanged);
            // 
            // IsEnabledColumn
            // 
            this.IsEnabledColumn.Frozen = true;
            this.IsEnabledColumn.HeaderText = "";
            this.IsEnabledColumn.Name = "IsEnabledColumn";
            this.IsEnabledColumn.Width = 26;
            // 
            // LayerNameColumn
            // 
            this.LayerNameColumn.Frozen = true;
            this.LayerNameColumn.HeaderText = "Layer Name";
            this.LayerNameColumn.Name = "LayerNameColumn";
            this.LayerNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LayerTypeColumn
            // 
            this.LayerTypeColumn.HeaderText = "Type";
            this.LayerTypeColumn.Name = "LayerTypeColumn";
            this.LayerTypeColumn.ReadOnly = true;
            this.LayerTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MaterialColumn
            // 
            this.MaterialColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.MaterialColumn.DisplayStyleForCurrentCellOnly = true;
            this.MaterialColumn.HeaderText = "Material";
            this.MaterialColumn.Name = "MaterialColumn";
            this.MaterialColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ThicknessColumn
            // 
            this.ThicknessColumn.HeaderText = "Thickness";
            this.ThicknessColumn.Name = "ThicknessColumn";
            this.ThicknessColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DielectricMaterialColumn
            // 
            this.DielectricMaterialColumn.HeaderText = "Dielectric Material";
            this.DielectricMaterialColumn.Name = "DielectricMaterialColumn";
            this.DielectricMaterialColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DielectricConstantColumn
            // 
            this.DielectricConstantColumn.HeaderText = "Dielectric Constant";
            this.DielectricConstantColumn.Name = "DielectricConstantColumn";
            this.DielectricConstantColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PullbackColumn
            // 
            this.PullbackColumn.HeaderText = "Pullback";
            this.PullbackColumn.Name = "PullbackColumn";
            this.PullbackColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OrientationColumn
            // 
            this.OrientationColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.OrientationColumn.DisplayStyleForCurrentCellOnly = true;
            this.OrientationColumn.HeaderText = "Orientation";
            this.OrientationColumn.Name = "OrientationColumn";
            this.OrientationColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // GridBottomPanel
            // 
            this.GridBottomPanel.Controls.Add(this.DrillPairsButton);
            this.GridBottomPanel.Controls.Add(this.DeleteLayerButton);
            this.GridBottomPanel.Controls.Add(this.AddLayerDropDownButton);
            this.GridBottomPanel.Controls.Add(this.MoveLayerDownButton);
            this.GridBottomPanel.Controls.Add(this.MoveLayerUpButton);
            this.GridBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GridBottomPanel.Location = new System.Drawing.Point(0, 475);
            this.GridBottomPanel.Name = "GridBottomPanel";
            this.GridBottomPanel.Size = new System.Drawing.Size(709, 43);
            this.GridBottomPanel.TabIndex = 0;
            // 
            // DrillPairsButton
            // 
            this.DrillPairsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DrillPairsButton.Location = new System.Drawing.Point(621, 9);
            this.DrillPairsButton.Name = "DrillPairsButton";
            this.DrillPairsButton.Size = new System.Drawing.Size(75, 23);
            this.DrillPairsButton.TabIndex = 4;
            this.DrillPairsButton.Text = "Drill Pairs...";
            this.DrillPairsButton.UseVisualStyleBackColor = true;
            this.DrillPairsButton.Click += new System.EventHandler(this.DrillPairsButton_Click);
            // 
            // DeleteLayerButton
            // 
            this.DeleteLayerButton.AutoSize = true;
            this.DeleteLayerButton.Location = new System.Drawing.Point(111, 9);
            this.DeleteLayerButton.Name = "DeleteLayerButton";
            this.DeleteLayerButton.Size = new System.Drawing.Size(94, 23);
            this.DeleteLayerButton.TabIndex = 1;
            this.DeleteLayerButton.Text = "Delete Layer";
            this.DeleteLayerButton.UseVisualStyleBackColor = true;
            this.DeleteLayerButton.Click += new System.EventHandler(this.DeleteLayerButton_Click);
            // 
            // AddLayerDropDownButton
            // 
            this.AddLayerDropDownButton.AutoSize = true;
            this.AddLayerDropDownButton.ContextMenuStrip = this.AddLayerContextMenu;
            this.AddLayerDropDownButton.Location = new System.Drawing.Point(10, 9);
            this.AddLayerDropDownButton.Name = "AddLayerDropDownButton";
            this.AddLayerDropDownButton.Size = new System.Drawing.Size(94, 23);
            this.AddLayerDropDownButton.SplitMenuStrip = this.AddLayerContextMenu;
            this.AddLayerDropDownButton.TabIndex = 0;
            this.AddLayerDropDownButton.Text = "Add Layer";
            this.AddLayerDropDownButton.UseVisualStyleBackColor = true;
            // 
            // MoveLayerDownButton
            // 
            this.MoveLayerDownButton.AutoSize = true;
            this.MoveLayerDownButton.Location = new System.Drawing.Point(303, 9);
            this.MoveLayerDownButton.Name = "MoveLayerDownButton";
            this.MoveLayerDownButton.Size = new System.Drawing.Size(75, 23);
            this.MoveLayerDownButton.TabIndex = 3;
            this.MoveLayerDownButton.Text = "Move Down";
            this.MoveLayerDownButton.UseVisualStyleBackColor = true;
            this.MoveLayerDownButton.Click += new System.EventHandler(this.MoveLayerDownButton_Click);
            // 
            // MoveLayerUpButton
            // 
            this.MoveLayerUpButton.AutoSize = true;
            this.MoveLayerUpButton.Location = new System.Drawing.Point(220, 9);
            this.MoveLayerUpButton.Name = "MoveLayerUpButton";
            this.MoveLayerUpButton.Size = new System.Drawing.Size(77, 23);
            this.MoveLayerUpButton.TabIndex = 2;
            this.MoveLayerUpButton.Text = "Move Up";
            this.MoveLayerUpButton.UseVisualStyleBackColor = true;
            this.MoveLayerUpButton.Click += new System.EventHandler(this.MoveLayerUpButton_Click);
            // 
            // StackEditorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.VerticalSplitContainer);
            this.Name = "StackEditorUI";
            this.Size = new System.Drawing.Size(951, 518);
            this.VerticalSplitContainer.Panel1.ResumeLayout(false);
            this.VerticalSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VerticalSplitContainer)).EndInit();
            this.VerticalSplitContainer.ResumeLayout(false);
            this.LayersContextMenu.ResumeLayout(false);
            this.AddLayerContextMenu.ResumeLayout(false);
            this.ChartBottomPanel.ResumeLayout(false);
            this.ChartBottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LayersGrid)).EndInit();
            this.GridBottomPanel.ResumeLayout(false);
            this.GridBottomPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds components that need disposal, such as the context menus.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer VerticalSplitContainer;
        private System.Windows.Forms.Panel ChartPanel;
        private System.Windows.Forms.Panel ChartBottomPanel;
        private System.Windows.Forms.Panel GridBottomPanel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsEnabledColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayerTypeColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn MaterialColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThicknessColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DielectricMaterialColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DielectricConstantColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PullbackColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn OrientationColumn;
        /// <summary>
        /// StackDataGridView is the grid type used here; double buffering is turned on for it in
        /// the constructor.
        /// </summary>
        private StackDataGridView LayersGrid;
        private System.Windows.Forms.Button MoveLayerDownButton;
        private System.Windows.Forms.Button MoveLayerUpButton;
        private System.Windows.Forms.ContextMenuStrip AddLayerContextMenu;
        private System.Windows.Forms.ToolStripMenuItem AddDielectricMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddLayerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddInternalPlaneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddOverlaysMenuItem;
        private Melnotro.Designer.LayerStackManager.UI.DropDownButton AddLayerDropDownButton;
        private System.Windows.Forms.Button DeleteLayerButton;
        private System.Windows.Forms.Label TotalStackThicknessLabel;
        private System.Windows.Forms.Button DrillPairsButton;
        private System.Windows.Forms.ContextMenuStrip LayersContextMenu;
        private System.Windows.Forms.ToolStripMenuItem AddLayerContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteLayerContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MoveLayerUpContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MoveLayerDownContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem CopyContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyWithHeaderContextMenuMenuItem;

        /// <summary>
        /// Item for combo cells. DisplayMember and ValueMember name these properties by string in
        /// PopulateCellItemsFromEnum, so a rename must be matched there.
        /// </summary>
        private class GridComboBoxItem
        {
            public string DisplayName { get; set; }
            public object Value { get; set; }
        }

    }
}

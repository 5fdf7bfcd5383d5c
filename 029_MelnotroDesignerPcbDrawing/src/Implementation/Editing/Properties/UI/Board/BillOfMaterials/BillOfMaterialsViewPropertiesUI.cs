/*
 * Keeps a properties panel for a bill-of-materials view in step with its view model. The panel
 * holds a grid of shown columns (caption, pattern, width), a data-source combo, a variant combo
 * and a set of shared standard controls. Item is set from the view model's Model when an "Items"
 * change arrives, and it drives everything: its setter rewires the document's BOM controller
 * event, hands the document to the standard controls and refills the grid and combos. User edits
 * flow the other way, from grid cells, buttons and combos into view-model properties and methods.
 * A shared counter marks refresh scopes through CounterLogic, and handlers return while it is
 * counting, so changes the panel makes to its own controls are not sent back to the view model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.BillOfMaterials
{
    internal class BillOfMaterialsViewPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// These must equal the Name values the designer gives the three grid columns, because
        /// cells are looked up and edits are dispatched by these strings; renaming a designer
        /// column without changing the constant breaks both.
        /// </summary>
        private const string CaptionColumnName = "captionColumn";
        private const string PatternColumnName = "patternColumn";
        private const string WidthColumnName = "widthColumn";

        #region Fields

        [Import]
        private ICommandsService commandsService;

        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        private BillOfMaterialsView item;
        private StandardBaseControl[] standardBaseControls;

        [Import]
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// Reentrancy guard shared by every refresh method and handler: work is wrapped in a
        /// CounterLogic scope over it, and handlers check IsCounting first and return.
        /// </summary>
        private readonly Counter counter = new Counter();

        #endregion

        public BillOfMaterialsViewPropertiesUI(
            IComponentCompositionService componentCompositionService,
            BillOfMaterialsPropertiesViewModel viewModel) :
            base(componentCompositionService, viewModel)
        {
            // Initialize reads the imported fields commandsService and
            // componentCompositionService, not the constructor argument of the same name, so those
            // imports must already be populated before the constructor returns.
            Initialize();
        }

        /// <summary>
        /// Typed view of the base class's ViewModelProperties; the cast assumes the base was given
        /// the BillOfMaterialsPropertiesViewModel passed to the constructor.
        /// </summary>
        protected BillOfMaterialsPropertiesViewModel ViewModel
        {
            get { return (BillOfMaterialsPropertiesViewModel)ViewModelProperties; }
        }

        private void Initialize()
        {
            using (new CounterLogic(counter))
            {
                InitializeComponent();

                SetAllNavBarGroupsToAutoHeight(navBarControl);

                // Routes document property changes to ActionByDocumentPropertyChanged, which
                // rebuilds the grid and variants on BOM information changes.
                ViewModel.ActionByDocumentPropertyChanged = ActionByDocumentPropertyChanged;
                // Without a UI object the configuration, data filtering, default-columns and pages
                // parts are hidden.
                if (ViewModel.Ui == null)
                {
                    navBarGroup6.Visible = false;
                    navBarGroupDataFilter.Visible = false;
                    buttonFromSetting.Visible = false;
                    navBarGroupPages.Visible = false;
                }

                // GetAllControls walks the whole control tree including this panel, and the filter
                // keeps only StandardBaseControl instances; the array is built once and reused by
                // the Item setter.
                standardBaseControls =
                    GetAllControls(this).Select(c => c as StandardBaseControl).Where(sbc => sbc != null).ToArray();

                foreach (StandardBaseControl sbc in standardBaseControls)
                {
                    // Each standard control gets its own imports and the shared services before
                    // any document is assigned to it.
                    componentCompositionService.SatisfyImportsOnce(sbc);

                    sbc.CommandsService = commandsService;
                    sbc.UnitsConversionsProvider = ViewModel.UnitConversionsProvider;
                }
            }
        }

        /// <summary>
        /// Clearing Item detaches the ShowedComponentsChanged handler from the current document's
        /// BOM controller and gives the standard controls a null Document; when Item is already
        /// null nothing happens.
        /// </summary>
        public void Dispose()
        {
            Item = null;
        }

        #region Routine methods

        /// <summary>
        /// The grid uses CellSelect mode, so SelectedRows is usually empty and the row is normally
        /// found through the first selected cell; null when nothing is selected.
        /// </summary>
        private DataGridViewRow SelectedRow
        {
            get
            {
                DataGridViewRow dataGridViewRow = dataGridViewCaptions.SelectedRows.OfType<DataGridViewRow>().FirstOrDefault();
                if (dataGridViewRow == null)
                {
                    DataGridViewCell dataGridViewCell = dataGridViewCaptions.SelectedCells.OfType<DataGridViewCell>().FirstOrDefault();
                    if (dataGridViewCell != null)
                    {
                        dataGridViewRow = dataGridViewCaptions.Rows[dataGridViewCell.RowIndex];
                    }
                }
                return dataGridViewRow;
            }
        }

        /// <summary>
        /// Same fallback as SelectedRow, resolving the column from the first selected cell.
        /// </summary>
        private DataGridViewColumn SelectedColumn
        {
            get
            {
                DataGridViewColumn dataGridViewColumn = dataGridViewCaptions.SelectedColumns.OfType<DataGridViewColumn>().FirstOrDefault();
                if (dataGridViewColumn == null)
                {
                    DataGridViewCell dataGridViewCell = dataGridViewCaptions.SelectedCells.OfType<DataGridViewCell>().FirstOrDefault();
                    if (dataGridViewCell != null)
                    {
                        dataGridViewColumn = dataGridViewCaptions.Columns[dataGridViewCell.ColumnIndex];
                    }
                }
                return dataGridViewColumn;
            }
        }

        private BomColumnInfo SelectedBomColumnData
        {
            get
            {
                BomColumnInfo bomColumnData = null;

                DataGridViewRow dataGridViewRow = SelectedRow;
                if (dataGridViewRow != null)
                {
                    // Row Tags are set by AddDataGridViewRow to the BomColumnInfo the row shows.
                    bomColumnData = (BomColumnInfo)dataGridViewRow.Tag;
                }

                return bomColumnData;
            }
            // Setting a value moves the current cell to the row whose Tag equals it, keeping
            // the currently selected column. Setting null, having no selected column, or having no
            // matching row all clear the current cell.
            set
            {
                DataGridViewCell dataGridViewCell = null;

                if (value != null)
                {
                    DataGridViewColumn dataGridViewColumn = SelectedColumn;
                    if (dataGridViewColumn != null)
                    {
                        foreach (DataGridViewRow dataGridViewRow in dataGridViewCaptions.Rows.OfType<DataGridViewRow>())
                        {
                            // Compares each row's Tag with the given value using ==; the first
                            // match wins.
                            if ((BomColumnInfo)dataGridViewRow.Tag == value)
                            {
                                dataGridViewCell = dataGridViewRow.Cells[dataGridViewColumn.Name];
                                break;
                            }
                        }
                    }
                }
                dataGridViewCaptions.CurrentCell = dataGridViewCell;
            }
        }

        /// <summary>
        /// Null when no column is selected or its Index is negative, so callers can test one value.
        /// </summary>
        private int? SelectedGridColumn
        {
            get
            {
                int? selectedGridColumn = null;

                DataGridViewColumn dataGridViewColumn = SelectedColumn;
                if (dataGridViewColumn != null && dataGridViewColumn.Index >= 0)
                {
                    selectedGridColumn = dataGridViewColumn.Index;
                }

                return selectedGridColumn;
            }
        }

        /// <summary>
        /// Null when no row is selected or the row has a negative Index; Up, Down and Remove pass
        /// this straight to the view model.
        /// </summary>
        private int? SelectedGridRowIndex
        {
            get
            {
                int? selectedGridRowIndex = null;

                DataGridViewRow dataGridViewRow = SelectedRow;
                if (dataGridViewRow != null && dataGridViewRow.Index >= 0)
                {
                    selectedGridRowIndex = dataGridViewRow.Index;
                }

                return selectedGridRowIndex;
            }
        }

        #endregion

        #region UpdateControls methods

        /// <summary>
        /// Full refresh used when Item changes: grid, then data sources, then variants.
        /// </summary>
        private void UpdateControlsData()
        {
            using (new CounterLogic(counter))
            {
                FillDataGridView();
                FillDataSource();
                FillVariants();
            }
        }

        private void UpdateCurrentVariation()
        {
            using (new CounterLogic(counter))
            {
                variants.SelectedItem = ViewModel.VariantSelection.CurrentVariant;
            }
        }

        /// <summary>
        /// The view model's variant list is rebuilt before it is bound, and the current variant is
        /// reselected afterwards so the combo shows it.
        /// </summary>
        private void FillVariants()
        {
            using (new CounterLogic(counter))
            {
                variants.SuspendLayout();

                ViewModel.VariantSelection.UpdateVariantItems();
                variants.Items = ViewModel.VariantSelection.VariantItems;
                variants.SelectedItem = ViewModel.VariantSelection.CurrentVariant;

                variants.ResumeLayout();
            }
        }

        private void FillDataGridView()
        {
            using (new CounterLogic(counter))
            {
                dataGridViewCaptions.SuspendLayout();

                // Selection is captured before Rows.Clear, since clearing the rows removes the
                // current cell.
                int? columnIndex = SelectedGridColumn;
                int? rowIndex = SelectedGridRowIndex;
                BomColumnInfo columnInfo = SelectedBomColumnData;

                // Snapshot of ShowedColumns; grid row i shows entry i of this array, which the
                // cell-edit handler relies on.
                BomColumnInfo[] bomColumnDatas = Item.ShowedColumns.ToArray();
                dataGridViewCaptions.Rows.Clear();

                foreach (BomColumnInfo bomColumnData in bomColumnDatas)
                {
                    AddDataGridViewRow(bomColumnData);
                }

                if (columnInfo != null)
                {
                    // Row indexes are rebuilt from the entry's position in ShowedColumns, so
                    // reselection follows an equal entry after a reorder, add or remove. The
                    // count starts from BillOfMaterialsView.AllDataSource and is incremented
                    // before each comparison, so the first entry gets AllDataSource + 1. The index
                    // equals the grid row only when that constant is -1; for example, the third
                    // entry then yields row 2.
                    int counter = BillOfMaterialsView.AllDataSource;
                    foreach (BomColumnInfo bomColumnData in bomColumnDatas)
                    {
                        counter = counter + 1;
                        if (bomColumnData == columnInfo)
                        {
                            rowIndex = counter;
                            break;
                        }
                    }
                }

                // Keeps a stale index inside the grid: with five rows and row 4 selected, removing
                // the last entry leaves four rows, so 4 becomes 3.
                if (rowIndex != null && rowIndex >= dataGridViewCaptions.RowCount)
                {
                    rowIndex = dataGridViewCaptions.RowCount - 1;
                }

                // An empty grid gives RowCount - 1 = -1, which fails this test, so no current cell
                // is set; the old column index is reused only when a column was selected.
                if (rowIndex != null && rowIndex >= 0 && columnIndex != null && columnIndex >= 0)
                {
                    DataGridViewCell cell = dataGridViewCaptions.Rows[(int)rowIndex].Cells[(int)columnIndex];
                    dataGridViewCaptions.CurrentCell = cell;
                }

                dataGridViewCaptions.ResumeLayout();
            }
        }

        /// <summary>
        /// Adds one grid row for an entry, storing the entry in Tag and filling the three cells by
        /// column name.
        /// </summary>
        private void AddDataGridViewRow(BomColumnInfo columnInfo)
        {
            using (new CounterLogic(counter))
            {
                int index = dataGridViewCaptions.Rows.Add();
                DataGridViewRow row = dataGridViewCaptions.Rows[index];
                row.Tag = columnInfo;
                row.Cells[CaptionColumnName].Value = columnInfo.Name;
                row.Cells[PatternColumnName].Value = columnInfo.SourcePattern;
                // Width is shown as the view model's formatted dimension string; the cell-edit
                // handler parses it back with the measurement units service.
                row.Cells[WidthColumnName].Value = ViewModel.GetItemDimensionString(columnInfo.Width);
            }
        }

        /// <summary>
        /// Rebinds the data-source combo and selects the presenter whose Id equals Item.DataSource,
        /// falling back to the first presenter when none matches.
        /// </summary>
        private void FillDataSource()
        {
            using (new CounterLogic(counter))
            {
                propertyDataSource.SuspendLayout();

                propertyDataSource.Items = ViewModel.DataSources;

                DataSourcePresenter selectedItem = propertyDataSource.Items.OfType<DataSourcePresenter>().
                    FirstOrDefault(i => i.Id == Item.DataSource);

                if (selectedItem == null)
                {
                    // First() throws when the list holds no DataSourcePresenter, so DataSources
                    // must not be empty here.
                    selectedItem = propertyDataSource.Items.OfType<DataSourcePresenter>().First();
                }

                // Clearing first makes the next assignment differ from the current selection even
                // when the same presenter is chosen again.
                propertyDataSource.SelectedItem = null;
                propertyDataSource.SelectedItem = selectedItem;

                propertyDataSource.ResumeLayout();
            }
        }

        #endregion

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes raised while the panel is refreshing or pushing its own edits are ignored
            // here.
            if (counter.IsCounting)
            {
                return;
            }

            string propertyName = e.PropertyName;
            // A new model only resets Item and the variant list; the Item setter does the full
            // refresh when the model actually changed.
            if (propertyName == "Items")
            {
                Item = ViewModel.Model;
                variants.Items = ViewModel.VariantSelection.VariantItems;
            }

            // Targeted refreshes need both a current item and a model; unknown property names fall
            // through the switch untouched.
            if (Item != null && ViewModel?.Model != null)
            {
                using (new CounterLogic(counter))
                {
                    propertyName = e.PropertyName;
                    switch (propertyName)
                    {
                        case "ShowedColumns":
                            {
                                FillDataGridView();
                                break;
                            }
                        case "DataSource":
                            {
                                FillDataSource();
                                break;
                            }
                        case "CurrentVariation":
                            {
                                UpdateCurrentVariation();
                                break;
                            }
                    }
                }
            }
        }

        #region Properties

        /// <summary>
        /// Changing Item moves the ShowedComponentsChanged subscription from the old document's BOM
        /// controller to the new one, and repoints every standard control; setting the same value
        /// does nothing.
        /// </summary>
        public BillOfMaterialsView Item
        {
            get { return item; }
            private set
            {
                if (item != value)
                {
                    if (item != null)
                    {
                        if (item?.Document?.BomViewController != null)
                        {
                            item.Document.BomViewController.ShowedComponentsChanged -= BomViewControllerShowedComponentsChanged;
                        }
                    }

                    item = value;
                    // Every standard control gets the new document, including null; the title
                    // control is bound to ViewModel.Title and all others to the view model itself.
                    foreach (StandardBaseControl controls in standardBaseControls)
                    {
                        controls.Document = Item?.Document;

                        if (controls is StandardTitleControl)
                        {
                            controls.NotifyObject = ViewModel?.Title;
                        }
                        else
                        {
                            controls.NotifyObject = ViewModel;
                        }
                    }
                    if (item != null)
                    {
                        // Refills grid, data sources and variants for the new item before
                        // subscribing to its controller.
                        UpdateControlsData();
                        if (item?.Document?.BomViewController != null)
                        {
                            item.Document.BomViewController.ShowedComponentsChanged += BomViewControllerShowedComponentsChanged;
                        }
                        // The BOM info group is shown only without a UI object and with a
                        // document; nothing in this class hides it again.
                        if (ViewModel?.Ui == null && item.Document != null)
                        {
                            navBarGroupPreferences.Visible = true;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Depth-first, parent-first enumeration of a control and all its descendants, done with
        /// recursive iterators.
        /// </summary>
        private IEnumerable<Control> GetAllControls(Control parent)
        {
            yield return parent;
            foreach (Control child in parent.Controls.OfType<Control>())
            {
                foreach (Control control in GetAllControls(child))
                {
                    yield return control;
                }
            }
        }

        /// <summary>
        /// Runs as the view model's document-change callback; only "BillOfMaterialsInformation" is
        /// handled, refreshing the grid and variant list.
        /// </summary>
        private void ActionByDocumentPropertyChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (Item != null && ViewModel?.Model != null)
            {
                string propertyName = propertyChangedEventArgs.PropertyName;
                switch (propertyName)
                {
                    case "BillOfMaterialsInformation":
                        {
                            FillDataGridView();
                            FillVariants();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Shown components affect which data sources are offered, so only the data-source combo is
        /// refilled; the arguments are not used.
        /// </summary>
        private void BomViewControllerShowedComponentsChanged(BillOfMaterialsViewController controller,
            IEnumerable<DrawingDocumentPage> pages, IEnumerable<BoardAssemblyView> views)
        {
            if (counter.IsCounting) return;

            if (ViewModel?.Model != null)
            {
                FillDataSource();
            }
        }

        #region Event handlers

        private void DataGridViewCaptionsCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            using (new CounterLogic(counter))
            {
                // Negative indices belong to header cells and are ignored.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DataGridViewColumn column = dataGridViewCaptions.Columns[e.ColumnIndex];

                    DataGridViewRow gridRow = dataGridViewCaptions.Rows[e.RowIndex];
                    DataGridViewCell gridCell = gridRow.Cells[e.ColumnIndex];

                    // The grid row index is used directly as the ShowedColumns index, which holds
                    // because FillDataGridView adds rows in array order and users cannot add or
                    // delete rows.
                    BomColumnInfo[] items = Item.ShowedColumns.ToArray();
                    BomColumnInfo bomColumnInfo = items[gridRow.Index];

                    string value = gridCell.Value as string;

                    // Null or whitespace input is stored as an empty string, for example "   "
                    // becomes "".
                    if (String.IsNullOrWhiteSpace(value))
                    {
                        value = string.Empty;
                    }

                    switch (column.Name)
                    {
                        case CaptionColumnName:
                            {
                                // BomColumnInfo is rebuilt rather than edited in place, keeping
                                // every field except the one whose cell changed.
                                bomColumnInfo = new BomColumnInfo(bomColumnInfo.SourcePattern,
                                    value,
                                    bomColumnInfo.Width, bomColumnInfo.Align, bomColumnInfo.Order, bomColumnInfo.DataType);
                            }
                            break;
                        case PatternColumnName:
                            {
                                bomColumnInfo = new BomColumnInfo(value,
                                    bomColumnInfo.Name,
                                    bomColumnInfo.Width, bomColumnInfo.Align, bomColumnInfo.Order, bomColumnInfo.DataType);
                            }
                            break;
                        case WidthColumnName:
                            {
                                double valueDouble;
                                // The width text is read in the view model's current units and the
                                // parsed length becomes the new Width.
                                measurementUnitsService.TryParseLength(value,
                                    ViewModel.Units, out valueDouble);
                                bomColumnInfo = new BomColumnInfo(bomColumnInfo.SourcePattern,
                                    bomColumnInfo.Name,
                                    valueDouble, bomColumnInfo.Align, bomColumnInfo.Order, bomColumnInfo.DataType);
                            }
                            break;
                    }

                    // The whole array is written back as the new ShowedColumns; any resulting
                    // ShowedColumns notification arrives while counting and is ignored, so the
                    // grid is rebuilt here directly, which also shows the width in formatted form.
                    items[gridRow.Index] = bomColumnInfo;
                    ViewModel.ShowedColumns = items;
                    FillDataGridView();
                }
            }
        }

        private void ButtonCaptionUpClick(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            // The view model receives the selected row index, possibly null; the grid is refreshed
            // through its ShowedColumns change.
            ViewModel.UpColumnItem(SelectedGridRowIndex);
        }

        private void ButtonCaptionDownClick(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            ViewModel.DownColumnItem(SelectedGridRowIndex);
        }

        private void ButtonAddClick(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            BomColumnInfo bomColumnInfo = ViewModel.AddColumnItem();
            // The new entry is selected by value, so this relies on its grid row already existing by
            // the time AddColumnItem returns.
            SelectedBomColumnData = bomColumnInfo;
        }

        private void ButtonRemoveClick(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            // Removes the entry at the selected row index, possibly null; FillDataGridView later
            // clamps the selection to the shorter grid.
            ViewModel.RemoveColumnItem(SelectedGridRowIndex);
        }

        private void ButtonFromSettingClick(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            // Replaces the column list with the view model's defaults.
            ViewModel.ColumnItemsDefaultSettings();
        }

        private void ButtonSettingsClick(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            ViewModel.ShowSettings();
        }

        private void PropertyDataSourceSelectedIndexChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            // SelectedItem is cast and dereferenced, so this relies on the counter guard to skip
            // the temporary null selection set by FillDataSource.
            ViewModel.DataSource = ((DataSourcePresenter)propertyDataSource.SelectedItem).Id;
        }

        private void VariantsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }
            // The selected combo item is written back as a VariantContainer; FillVariants and
            // UpdateCurrentVariation set it inside counter scopes, so only user choices get here.
            ViewModel.VariantSelection.CurrentVariant = (VariantContainer)variants.SelectedItem;
        }

        #endregion

        #region Auto genenrated by IDE

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container; the panel's own Dispose() clears
            // Item separately.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup6;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private StandardLocationControl standardLocationControl1;
        private StandardTitleControl standardTitleControl1;
        private StandardTableStylesControl standardTableStylesControl1;
        private StandardPageControl standardPageControl1;
        /// <summary>
        /// Holds one row per ShowedColumns entry, with the entry in the row's Tag.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewCaptions;
        private System.Windows.Forms.Button buttonCaptionDown;
        private System.Windows.Forms.Button buttonCaptionUp;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer6;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupDataFilter;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn captionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn patternColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn widthColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonFromSetting;
        /// <summary>
        /// Items are DataSourcePresenter objects; the selection is mapped to and from
        /// Item.DataSource by Id.
        /// </summary>
        private PropertyComboBox propertyDataSource;
        private PropertyComboBox variants;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer7;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer8;
        /// <summary>
        /// Hidden by the designer and made visible by the Item setter.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupPreferences;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupPages;
        private BomLogicPreferences bomLogicPreferences;

        #endregion

        /// <summary>
        /// Builds eight nav-bar groups; the position group starts hidden and BOM info starts
        /// hidden. The grid allows single cell selection only and no user row adding or deleting,
        /// which the selection and index logic above depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.standardLocationControl1 = new Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard.StandardLocationControl();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.standardTitleControl1 = new Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard.StandardTitleControl();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.standardTableStylesControl1 = new Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard.StandardTableStylesControl();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.buttonFromSetting = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonCaptionDown = new System.Windows.Forms.Button();
            this.buttonCaptionUp = new System.Windows.Forms.Button();
            this.dataGridViewCaptions = new System.Windows.Forms.DataGridView();
            this.captionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patternColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.widthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navBarGroupControlContainer6 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.navBarGroupControlContainer5 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.propertyDataSource = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.variants = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.navBarGroupControlContainer7 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.bomLogicPreferences = new BomLogicPreferences();
            this.navBarGroupControlContainer8 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.standardPageControl1 = new Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard.StandardPageControl();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupDataFilter = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupPages = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup6 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupPreferences = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.navBarGroupControlContainer3.SuspendLayout();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCaptions)).BeginInit();
            this.navBarGroupControlContainer6.SuspendLayout();
            this.navBarGroupControlContainer5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyDataSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variants.Properties)).BeginInit();
            this.navBarGroupControlContainer7.SuspendLayout();
            this.navBarGroupControlContainer8.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer6);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer5);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer7);
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer8);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2,
            this.navBarGroup3,
            this.navBarGroup4,
            this.navBarGroupDataFilter,
            this.navBarGroupPages,
            this.navBarGroup6,
            this.navBarGroupPreferences});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 395;
            this.navBarControl.Size = new System.Drawing.Size(395, 1200);
            this.navBarControl.TabIndex = 0;
            this.navBarControl.Text = "navBarControl";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Position";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.GroupClientHeight = 65;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.Visible = false;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.standardLocationControl1);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(222, 64);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // standardLocationControl1
            // 
            this.standardLocationControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.standardLocationControl1.Document = null;
            this.standardLocationControl1.Location = new System.Drawing.Point(0, 0);
            this.standardLocationControl1.LocationObject = null;
            this.standardLocationControl1.Name = "standardLocationControl1";
            this.standardLocationControl1.NotifyObject = null;
            this.standardLocationControl1.Size = new System.Drawing.Size(222, 64);
            this.standardLocationControl1.TabIndex = 2;
            this.standardLocationControl1.UnitsConversionsProvider = null;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer2.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer2.Controls.Add(this.standardTitleControl1);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(356, 179);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // standardTitleControl1
            // 
            this.standardTitleControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardTitleControl1.Document = null;
            this.standardTitleControl1.Location = new System.Drawing.Point(0, 0);
            this.standardTitleControl1.Name = "standardTitleControl1";
            this.standardTitleControl1.NotifyObject = null;
            this.standardTitleControl1.Size = new System.Drawing.Size(356, 179);
            this.standardTitleControl1.TabIndex = 0;
            this.standardTitleControl1.TitleObject = null;
            this.standardTitleControl1.UnitsConversionsProvider = null;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer3.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer3.Controls.Add(this.standardTableStylesControl1);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(356, 192);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // standardTableStylesControl1
            // 
            this.standardTableStylesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardTableStylesControl1.Document = null;
            this.standardTableStylesControl1.Location = new System.Drawing.Point(0, 0);
            this.standardTableStylesControl1.Name = "standardTableStylesControl1";
            this.standardTableStylesControl1.NotifyObject = null;
            this.standardTableStylesControl1.Size = new System.Drawing.Size(356, 192);
            this.standardTableStylesControl1.TabIndex = 0;
            this.standardTableStylesControl1.UnitsConversionsProvider = null;
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.buttonFromSetting);
            this.navBarGroupControlContainer4.Controls.Add(this.buttonRemove);
            this.navBarGroupControlContainer4.Controls.Add(this.buttonAdd);
            this.navBarGroupControlContainer4.Controls.Add(this.buttonCaptionDown);
            this.navBarGroupControlContainer4.Controls.Add(this.buttonCaptionUp);
            this.navBarGroupControlContainer4.Controls.Add(this.dataGridViewCaptions);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(356, 286);
            this.navBarGroupControlContainer4.TabIndex = 3;
            // 
            // buttonFromSetting
            // 
            this.buttonFromSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFromSetting.Location = new System.Drawing.Point(265, 260);
            this.buttonFromSetting.Name = "buttonFromSetting";
            this.buttonFromSetting.Size = new System.Drawing.Size(60, 23);
            this.buttonFromSetting.TabIndex = 14;
            this.buttonFromSetting.Text = "Default";
            this.buttonFromSetting.UseVisualStyleBackColor = true;
            this.buttonFromSetting.Click += new System.EventHandler(this.ButtonFromSettingClick);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemove.Location = new System.Drawing.Point(199, 260);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(60, 23);
            this.buttonRemove.TabIndex = 13;
            this.buttonRemove.Text = "Delete";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemoveClick);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAdd.Location = new System.Drawing.Point(1, 260);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(60, 23);
            this.buttonAdd.TabIndex = 12;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAddClick);
            // 
            // buttonCaptionDown
            // 
            this.buttonCaptionDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCaptionDown.Location = new System.Drawing.Point(133, 260);
            this.buttonCaptionDown.Name = "buttonCaptionDown";
            this.buttonCaptionDown.Size = new System.Drawing.Size(60, 23);
            this.buttonCaptionDown.TabIndex = 7;
            this.buttonCaptionDown.Text = "Down";
            this.buttonCaptionDown.UseVisualStyleBackColor = true;
            this.buttonCaptionDown.Click += new System.EventHandler(this.ButtonCaptionDownClick);
            // 
            // buttonCaptionUp
            // 
            this.buttonCaptionUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCaptionUp.Location = new System.Drawing.Point(67, 260);
            this.buttonCaptionUp.Name = "buttonCaptionUp";
            this.buttonCaptionUp.Size = new System.Drawing.Size(60, 23);
            this.buttonCaptionUp.TabIndex = 6;
            this.buttonCaptionUp.Text = "Up";
            this.buttonCaptionUp.UseVisualStyleBackColor = true;
            this.buttonCaptionUp.Click += new System.EventHandler(this.ButtonCaptionUpClick);
            // 
            // dataGridViewCaptions
            // 
            this.dataGridViewCaptions.AllowUserToAddRows = false;
            this.dataGridViewCaptions.AllowUserToDeleteRows = false;
            this.dataGridViewCaptions.AllowUserToResizeRows = false;
            this.dataGridViewCaptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCaptions.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewCaptions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCaptions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.captionColumn,
            this.patternColumn,
            this.widthColumn});
            this.dataGridViewCaptions.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewCaptions.MultiSelect = false;
            this.dataGridViewCaptions.Name = "dataGridViewCaptions";
            this.dataGridViewCaptions.RowHeadersVisible = false;
            this.dataGridViewCaptions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCaptions.Size = new System.Drawing.Size(350, 251);
            this.dataGridViewCaptions.TabIndex = 5;
            this.dataGridViewCaptions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewCaptionsCellValueChanged);
            // 
            // captionColumn
            // 
            this.captionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.captionColumn.HeaderText = "Caption";
            this.captionColumn.Name = "captionColumn";
            this.captionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // patternColumn
            // 
            this.patternColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.patternColumn.HeaderText = "Pattern";
            this.patternColumn.Name = "patternColumn";
            this.patternColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.patternColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // widthColumn
            // 
            this.widthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.widthColumn.HeaderText = "Width";
            this.widthColumn.Name = "widthColumn";
            this.widthColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // navBarGroupControlContainer6
            // 
            this.navBarGroupControlContainer6.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer6.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer6.Controls.Add(this.buttonSettings);
            this.navBarGroupControlContainer6.Name = "navBarGroupControlContainer6";
            this.navBarGroupControlContainer6.Size = new System.Drawing.Size(356, 30);
            this.navBarGroupControlContainer6.TabIndex = 5;
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new System.Drawing.Point(3, 3);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(75, 23);
            this.buttonSettings.TabIndex = 11;
            this.buttonSettings.Text = "BOM Info...";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.ButtonSettingsClick);
            // 
            // navBarGroupControlContainer5
            // 
            this.navBarGroupControlContainer5.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer5.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer5.Controls.Add(this.tableLayoutPanel1);
            this.navBarGroupControlContainer5.Name = "navBarGroupControlContainer5";
            this.navBarGroupControlContainer5.Size = new System.Drawing.Size(356, 61);
            this.navBarGroupControlContainer5.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.propertyDataSource, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.variants, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(356, 56);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Assembly View";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 34);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Variant";
            // 
            // propertyDataSource
            // 
            this.propertyDataSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.propertyDataSource.EnterMoveNextControl = true;
            this.propertyDataSource.Location = new System.Drawing.Point(89, 4);
            this.propertyDataSource.Margin = new System.Windows.Forms.Padding(4);
            this.propertyDataSource.Name = "propertyDataSource";
            this.propertyDataSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.propertyDataSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.propertyDataSource.PropertyName = null;
            this.propertyDataSource.PropertyValue = null;
            this.propertyDataSource.Size = new System.Drawing.Size(263, 20);
            this.propertyDataSource.TabIndex = 6;
            this.propertyDataSource.SelectedIndexChanged += new System.EventHandler(this.PropertyDataSourceSelectedIndexChanged);
            // 
            // variants
            // 
            this.variants.Dock = System.Windows.Forms.DockStyle.Top;
            this.variants.EnterMoveNextControl = true;
            this.variants.Location = new System.Drawing.Point(89, 32);
            this.variants.Margin = new System.Windows.Forms.Padding(4);
            this.variants.Name = "variants";
            this.variants.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.variants.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.variants.PropertyName = null;
            this.variants.PropertyValue = null;
            this.variants.Size = new System.Drawing.Size(263, 20);
            this.variants.TabIndex = 7;
            this.variants.SelectedIndexChanged += new System.EventHandler(this.VariantsSelectedIndexChanged);
            // 
            // navBarGroupControlContainer7
            // 
            this.navBarGroupControlContainer7.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer7.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer7.Controls.Add(this.bomLogicPreferences);
            this.navBarGroupControlContainer7.Name = "navBarGroupControlContainer7";
            this.navBarGroupControlContainer7.Size = new System.Drawing.Size(356, 59);
            this.navBarGroupControlContainer7.TabIndex = 7;
            // 
            // bomLogicPreferences
            // 
            this.bomLogicPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bomLogicPreferences.Document = null;
            this.bomLogicPreferences.Location = new System.Drawing.Point(0, 0);
            this.bomLogicPreferences.Name = "bomLogicPreferences";
            this.bomLogicPreferences.NotifyObject = null;
            this.bomLogicPreferences.Size = new System.Drawing.Size(356, 59);
            this.bomLogicPreferences.TabIndex = 0;
            this.bomLogicPreferences.UnitsConversionsProvider = null;
            // 
            // navBarGroupControlContainer8
            // 
            this.navBarGroupControlContainer8.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer8.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer8.Controls.Add(this.standardPageControl1);
            this.navBarGroupControlContainer8.Name = "navBarGroupControlContainer8";
            this.navBarGroupControlContainer8.Size = new System.Drawing.Size(356, 199);
            this.navBarGroupControlContainer8.TabIndex = 7;
            // 
            // standardPageControl1
            // 
            this.standardPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardPageControl1.Document = null;
            this.standardPageControl1.ItemPageObject = null;
            this.standardPageControl1.Location = new System.Drawing.Point(0, 0);
            this.standardPageControl1.Name = "standardPageControl1";
            this.standardPageControl1.NotifyObject = null;
            this.standardPageControl1.Size = new System.Drawing.Size(356, 199);
            this.standardPageControl1.TabIndex = 0;
            this.standardPageControl1.UnitsConversionsProvider = null;
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Title";
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 180;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.Caption = "Styles";
            this.navBarGroup3.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroup3.Expanded = true;
            this.navBarGroup3.GroupClientHeight = 193;
            this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // navBarGroup4
            // 
            this.navBarGroup4.Caption = "Columns";
            this.navBarGroup4.ControlContainer = this.navBarGroupControlContainer4;
            this.navBarGroup4.Expanded = true;
            this.navBarGroup4.GroupClientHeight = 287;
            this.navBarGroup4.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup4.Name = "navBarGroup4";
            // 
            // navBarGroupDataFilter
            // 
            this.navBarGroupDataFilter.Caption = "Data Filtering";
            this.navBarGroupDataFilter.ControlContainer = this.navBarGroupControlContainer5;
            this.navBarGroupDataFilter.Expanded = true;
            this.navBarGroupDataFilter.GroupClientHeight = 62;
            this.navBarGroupDataFilter.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupDataFilter.Name = "navBarGroupDataFilter";
            // 
            // navBarGroupPages
            // 
            this.navBarGroupPages.Caption = "Pages";
            this.navBarGroupPages.ControlContainer = this.navBarGroupControlContainer8;
            this.navBarGroupPages.Expanded = true;
            this.navBarGroupPages.GroupClientHeight = 200;
            this.navBarGroupPages.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupPages.Name = "navBarGroupPages";
            // 
            // navBarGroup6
            // 
            this.navBarGroup6.Caption = "Configurations";
            this.navBarGroup6.ControlContainer = this.navBarGroupControlContainer6;
            this.navBarGroup6.Expanded = true;
            this.navBarGroup6.GroupClientHeight = 31;
            this.navBarGroup6.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup6.Name = "navBarGroup6";
            // 
            // navBarGroupPreferences
            // 
            this.navBarGroupPreferences.Caption = "BOM Info";
            this.navBarGroupPreferences.ControlContainer = this.navBarGroupControlContainer7;
            this.navBarGroupPreferences.Expanded = true;
            this.navBarGroupPreferences.GroupClientHeight = 60;
            this.navBarGroupPreferences.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupPreferences.Name = "navBarGroupPreferences";
            this.navBarGroupPreferences.Visible = false;
            // 
            // BillOfMaterialsViewPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.MinimumSize = new System.Drawing.Size(221, 0);
            this.Name = "BillOfMaterialsViewPropertiesUI";
            this.Size = new System.Drawing.Size(395, 1200);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCaptions)).EndInit();
            this.navBarGroupControlContainer6.ResumeLayout(false);
            this.navBarGroupControlContainer5.ResumeLayout(false);
            this.navBarGroupControlContainer5.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyDataSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variants.Properties)).EndInit();
            this.navBarGroupControlContainer7.ResumeLayout(false);
            this.navBarGroupControlContainer8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

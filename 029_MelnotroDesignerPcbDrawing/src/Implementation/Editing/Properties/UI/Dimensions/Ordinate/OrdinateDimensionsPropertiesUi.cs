/*
 * Binds an ordinate-dimension properties panel to an OrdinateDimensionPropertiesViewModel, in both
 * directions. Each editor's commit or change handler writes one view model property. When the view
 * model or the document changes, OnViewModelPropertyValuesChanged pushes every value back into the
 * editors. The grid lists one row per DimensionAnchorInfoPresenter, with the presenter kept in the
 * row's Tag; edited cells are written back through SetPresenterValue. Every refresh of the
 * controls runs inside a CounterLogic scope on the shared counter, and each handler returns early
 * while counter.IsCounting, so values set by code are not sent back to the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Dimensions.Ordinate
{
    internal partial class OrdinateDimensionsPropertiesUi : PropertiesUIBase
    {
        /// <summary>
        /// These must match the Name values given to the grid columns in InitializeComponent,
        /// because cells and columns are looked up by these strings.
        /// </summary>
        private const string ValueColumnName = "columnValue";
        private const string ToleranceTypeColumnName = "columnToleranceType";
        private const string PositiveToleranceColumnName = "columnPositiveTolerance";
        private const string NegativeToleranceColumnName = "columnNegativeTolerance";

        /// <summary>
        /// Shared re-entrancy guard: code that fills or refreshes controls opens a CounterLogic
        /// scope on it, and every handler checks IsCounting before touching the view model.
        /// </summary>
        private readonly Counter counter = new Counter();

        /// <summary>
        /// Designer-only constructor; no view model is attached, so none of the fill or refresh
        /// methods are run here.
        /// </summary>
        public OrdinateDimensionsPropertiesUi()
        {
            // For designer
            InitializeComponent();
        }

        public OrdinateDimensionsPropertiesUi(
            IComponentCompositionService componentCompositionService,
            OrdinateDimensionPropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            // The callbacks are wired before Initialize, so document changes are routed to this
            // control from the start.
            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
            viewModel.ActionByDocumentPropertyChanged = ActionDocumentPropertyChanged;
            Initialize();
        }

        /// <summary>
        /// Casts the base class's ViewModelProperties, so it throws if the base was given a
        /// different view model type.
        /// </summary>
        protected OrdinateDimensionPropertiesViewModel ViewModel => (OrdinateDimensionPropertiesViewModel)ViewModelProperties;

        private void Initialize()
        {
            // The whole setup runs inside the guard, so items and values assigned by the fill
            // methods do not fire handlers that would write back into the view model.
            using (new CounterLogic(counter))
            {
                InitializeComponent();
                SetAllNavBarGroupsToAutoHeight(navBarControl);
                // Builds the tolerance-type choices and one empty row per anchor presenter; cell
                // values are filled in later by UpdateOrdinateDimensionsTableRows.
                this.FillOrdinateDimensionsTable();
                this.FillUnitsComboBoxes();
                this.FillPrecisionValueLists();

                // Assign these properties to the line style button edit controls
                // so that our custom view for line styles is working in the drop down.
                dimensionLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
                dimensionLineStyleButtonEdit.ComponentCompositionService = ViewModel.ComponentCompositionService;
                extensionLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
                extensionLineStyleButtonEdit.ComponentCompositionService = ViewModel.ComponentCompositionService;

                // The length boxes and the arrow editor get the same unit provider so their text
                // uses the view model's unit conversions.
                extensionLinesGapTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
                extensionLinesOffsetTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
                arrowStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
                arrowStyleButtonEdit.ComponentCompositionService = ViewModel.ComponentCompositionService;
            }
        }

        private void OrdinateDimensionsTableCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores cell writes made by UpdateDataGridRow and FillTableRows while the table is
            // being refreshed.
            if (counter.IsCounting)
            {
                return;
            }

            // Negative indexes come from header cells, which hold no presenter value.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            var column = this.ordinateDimensionsTable.Columns[e.ColumnIndex];
            var row = this.ordinateDimensionsTable.Rows[e.RowIndex];
            var cell = row.Cells[e.ColumnIndex];
            // Rows are tagged with their presenter in FillTableRows; a row without one is skipped.
            var presenter = row.Tag as DimensionAnchorInfoPresenter;
            if (presenter == null)
            {
                return;
            }

            // The Value column is read-only and has no branch in SetPresenterValue, so only
            // tolerance columns change the presenter.
            this.SetPresenterValue(presenter, column.Name, cell.Value);
        }

        private void OrdinateDimensionsTableCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            // Commits the edit as soon as the cell becomes dirty, so a combo box choice raises
            // CellValueChanged right away rather than only after the user leaves the cell.
            if (this.ordinateDimensionsTable.IsCurrentCellDirty)
            {
                this.ordinateDimensionsTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void OrdinateDimensionsTableCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Double-click is routed through the single-click handler, so both share any click
        /// behaviour.
        /// </summary>
        private void OrdinateDimensionsTableCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.OrdinateDimensionsTableCellClick(sender, e);
        }

        /// <summary>
        /// Converts a committed cell value back into the presenter property that matches the column
        /// name; names not listed below are ignored.
        /// </summary>
        private void SetPresenterValue(
            DimensionAnchorInfoPresenter presenter,
            string columnName,
            object value)
        {
            if (columnName == OrdinateDimensionsPropertiesUi.ToleranceTypeColumnName)
            {
                // Works because FillTableColumns sets the combo column's ValueType to
                // DimensionToleranceType, so the cell holds the enum value itself.
                presenter.ToleranceType = (DimensionToleranceType)value;
            }
            else if (columnName == OrdinateDimensionsPropertiesUi.PositiveToleranceColumnName)
            {
                // Text that does not parse sets the tolerance to 0 rather than keeping the old
                // value.
                if (presenter.ToleranceProvider.TryParseLength((string)value, out double length))
                {
                    presenter.PositiveTolerance = length;
                }
                else
                {
                    presenter.PositiveTolerance = 0;
                }
            }
            else if (columnName == OrdinateDimensionsPropertiesUi.NegativeToleranceColumnName)
            {
                // Same rule as the positive tolerance: for example, typing "abc" gives
                // NegativeTolerance = 0.
                if (presenter.ToleranceProvider.TryParseLength((string)value, out double length))
                {
                    presenter.NegativeTolerance = length;
                }
                else
                {
                    presenter.NegativeTolerance = 0;
                }
            }
        }

        /// <summary>
        /// Callback the view model invokes when a document property changes.
        /// </summary>
        private void ActionDocumentPropertyChanged(DrawingDocument doc, PropertyChangedEventArgs e)
        {
            var propertyName = e.PropertyName;

            // A new measurement system changes which units are offered, so the unit lists are
            // rebuilt and their selections restored before the general refresh.
            if (propertyName == nameof(DrawingDocument.MeasurementSystem))
            {
                this.FillUnitsComboBoxes();
                UpdateUnits();
            }

            // Every document change ends in a full refresh of the editors from the view model.
            this.OnViewModelPropertyValuesChanged(doc, e);
        }

        /// <summary>
        /// Callback for document option changes; both line style editors get the current document
        /// settings each time, whatever property changed.
        /// </summary>
        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            this.extensionLineStyleButtonEdit.LineStyleSettings = this.ViewModel.DocumentLineStyleSettings;
            this.dimensionLineStyleButtonEdit.LineStyleSettings = this.ViewModel.DocumentLineStyleSettings;

            switch (e.PropertyName)
            {
                // Matched against this literal string, so the property name raised by the options
                // must be exactly this text.
                case "LineStyleSettingsPropertyName":
                    {
                        // A style that uses a dash or thickness preset id takes its look from the
                        // document settings, so only then does the editor need a repaint.
                        if (this.ViewModel.ExtensionLineStyle.DashPatternPresetId != null ||
                            this.ViewModel.ExtensionLineStyle.ThicknessPresetId != null)
                        {
                            this.extensionLineStyleButtonEdit.Invalidate();
                        }

                        if (this.ViewModel.DimensionLineStyle.DashPatternPresetId != null ||
                            this.ViewModel.DimensionLineStyle.ThicknessPresetId != null)
                        {
                            this.dimensionLineStyleButtonEdit.Invalidate();
                        }

                        break;
                    }

                // Changing dual units changes the dual unit list, so both lists are refilled and
                // their selections restored.
                case "DualUnits":
                    {
                        FillUnitsComboBoxes();
                        UpdateUnits();
                        break;
                    }
            }

            // Runs for every option change, because the precision item lists are read from the
            // view model again.
            this.FillPrecisionValueLists();
        }

        protected override void OnViewModelPropertyValuesChanged(
            object sender,
            PropertyChangedEventArgs e)
        {
            // Skips refreshes raised while this control is filling its own controls.
            if (counter.IsCounting)
            {
                return;
            }

            // These cases rebuild structure: the item lists and the grid rows. The block below
            // then fills in values for every case.
            switch (e.PropertyName)
            {
                // A new selection of items can change units, precision choices and the anchor
                // list, so all of them are rebuilt.
                case nameof(ViewModel.Items):
                    this.FillUnitsComboBoxes();
                    this.FillPrecisionValueLists();
                    this.FillOrdinateDimensionsTable();
                    break;

                case nameof(ViewModel.DimensionAnchors):
                    this.FillOrdinateDimensionsTable();
                    break;

                case nameof(ViewModel.DimensionAnchorPresenters):
                    this.FillOrdinateDimensionsTable();
                    break;
            }

            // Writes every editor from the view model under the guard, so the Checked, value and
            // style setters below do not echo back through the change handlers.
            using (new CounterLogic(counter))
            {
                // Needs one grid row per current presenter; the cases above rebuild the rows when
                // the presenter list changes.
                this.UpdateOrdinateDimensionsTableRows();
                this.UpdateUnits();

                this.comboValuePrecision.PropertyValue = ViewModel.NumberValuePrecision;
                this.comboDualValuePrecision.PropertyValue = ViewModel.NumberDualValuePrecision;
                this.comboTolerancePrecision.PropertyValue = ViewModel.NumberTolerancePrecision;
                this.comboDualTolerancePrecision.PropertyValue = ViewModel.NumberDualTolerancePrecision;

                // Styles are cloned both ways, so editing inside a control never changes the view
                // model's object in place.
                this.dimensionLineStyleButtonEdit.LineStyle = ViewModel.DimensionLineStyle.Clone();
                this.extensionLineStyleButtonEdit.LineStyle = ViewModel.ExtensionLineStyle.Clone();
                this.extensionLinesGapTextBox.PropertyValue = ViewModel.ExtensionLinesGap;
                this.extensionLinesOffsetTextBox.PropertyValue = ViewModel.ExtensionLinesOffset;
                this.arrowStyleButtonEdit.ArrowStyle = this.ViewModel.ArrowStyle.Clone();

                this.useDocumentFontCheckBox.Checked = ViewModel.UseDocumentFont;
                // The font editor is disabled while the document font is used, so the two settings
                // cannot both be edited.
                this.fontButtonEdit.Enabled = !ViewModel.UseDocumentFont;
                this.fontButtonEdit.FontStyle = ViewModel.FontStyle.Clone();
                // The view model keeps a WPF color; it is converted to System.Drawing for the
                // picker and back again in TextColorPickEditColorChanged.
                this.textColorPickEdit.Color = ViewModel.TextColor.ToDrawingColor();
                this.prefixTextBox.PropertyValue = ViewModel.TextPrefix;
                this.suffixTextBox.PropertyValue = ViewModel.TextSuffix;
            }
        }

        /// <summary>
        /// Restores unit selections and flags from the view model; callers refill the combo items
        /// first so the values can be found in the lists.
        /// </summary>
        private void UpdateUnits()
        {
            this.comboUnits.PropertyValue = ViewModel.PrimaryUnit;
            this.checkShowUnits.Checked = ViewModel.ShowUnitNames;
            this.comboDuals.PropertyValue = ViewModel.DualUnit;
            this.checkShowDualUnits.Checked = ViewModel.ShowDualUnits;
        }

        /// <summary>
        /// These four handlers for the View group's controls are empty; that group is hidden in the
        /// designer.
        /// </summary>
        private void ShowAdditionalTextCheckBoxCheckedChanged(object sender, EventArgs e)
        {
        }

        private void TextPositionComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ArrowPositionPropertyComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void AdditionalTextTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
        }

        private void ShowUnitNamesCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.ShowUnitNames = checkShowUnits.Checked;
        }

        /// <summary>
        /// Unit combos take SelectedItem as a MeasurementSystemPresenter, while the precision
        /// combos below cast PropertyValue to NumberPrecision; the cast throws if the item is of
        /// another type.
        /// </summary>
        private void UnitsComboBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.PrimaryUnit = (MeasurementSystemPresenter)comboUnits.SelectedItem;
        }

        private void CheckShowDualsCheckedChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.ShowDualUnits = checkShowDualUnits.Checked;
        }

        private void ComboDualsPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.DualUnit = (MeasurementSystemPresenter)comboDuals.SelectedItem;
        }

        /// <summary>
        /// Each precision combo writes only its own view model property; the items come from
        /// FillPrecisionValueLists.
        /// </summary>
        private void ValuePrecisionComboBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.NumberValuePrecision = (NumberPrecision)this.comboValuePrecision.PropertyValue;
        }

        private void ComboDualValuePropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.NumberDualValuePrecision = (NumberPrecision)this.comboDualValuePrecision.PropertyValue;
        }

        private void TolerancePrecisionComboBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.NumberTolerancePrecision = (NumberPrecision)this.comboTolerancePrecision.PropertyValue;
        }

        private void ComboDualTolerancePropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.NumberDualTolerancePrecision = (NumberPrecision)this.comboDualTolerancePrecision.PropertyValue;
        }

        private void DimensionLineStyleButtonEditLineStyleChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            // A clone is stored so the editor and the view model do not share one mutable style.
            ViewModel.DimensionLineStyle = dimensionLineStyleButtonEdit.LineStyle.Clone();
        }

        private void ExtensionLineStyleButtonEditLineStyleChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.ExtensionLineStyle = extensionLineStyleButtonEdit.LineStyle.Clone();
        }

        private void ExtensionLinesGapTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            // Both length boxes hand their PropertyValue to the view model as it is; range limits
            // are not set on them (MinValue and MaxValue are null).
            ViewModel.ExtensionLinesGap = extensionLinesGapTextBox.PropertyValue;
        }

        private void ExtensionLinesOffsetTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.ExtensionLinesOffset = extensionLinesOffsetTextBox.PropertyValue;
        }

        private void ArrowStyleButtonEditArrowStyleChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.ArrowStyle = arrowStyleButtonEdit.ArrowStyle.Clone();
        }

        private void UseDocumentFontCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.UseDocumentFont = useDocumentFontCheckBox.Checked;
        }

        private void FontButtonEditFontStyleChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.FontStyle = fontButtonEdit.FontStyle.Clone();
        }

        private void TextColorPickEditColorChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            // Converts back to the WPF color type the view model stores.
            ViewModel.TextColor = textColorPickEdit.Color.ToWpfColor();
        }

        private void PrefixTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.TextPrefix = prefixTextBox.PropertyValue;
        }

        private void SuffixTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (counter.IsCounting)
            {
                return;
            }

            ViewModel.TextSuffix = suffixTextBox.PropertyValue;
        }

        /// <summary>
        /// First selected cell, or null when nothing is selected; with MultiSelect off there is at
        /// most one.
        /// </summary>
        private DataGridViewCell SelectedCell => this.ordinateDimensionsTable.SelectedCells.OfType<DataGridViewCell>().FirstOrDefault();

        /// <summary>
        /// Uses a whole selected column if there is one, otherwise the column of the selected cell,
        /// otherwise null.
        /// </summary>
        private DataGridViewColumn SelectedColumn =>
            this.ordinateDimensionsTable.SelectedColumns.OfType<DataGridViewColumn>().FirstOrDefault() ??
            (this.SelectedCell != null ? this.ordinateDimensionsTable.Columns[this.SelectedCell.ColumnIndex] : null);

        /// <summary>
        /// Same fallback as SelectedColumn, applied to rows.
        /// </summary>
        private DataGridViewRow SelectedRow =>
            this.ordinateDimensionsTable.SelectedRows.OfType<DataGridViewRow>().FirstOrDefault() ??
            (this.SelectedCell != null ? this.ordinateDimensionsTable.Rows[this.SelectedCell.RowIndex] : null);

        /// <summary>
        /// Returns the selected column's Tag as a BomColumn, or null when no column is selected or
        /// its tag is not a BomColumn.
        /// </summary>
        private BomColumn SelectedBomColumn
        {
            get
            {
                var bomColumn = (BomColumn)null;
                var column = this.SelectedColumn;
                if (column != null)
                {
                    bomColumn = column.Tag as BomColumn;
                }

                return bomColumn;
            }
        }

        private void FillOrdinateDimensionsTable()
        {
            using (new CounterLogic(counter))
            {
                // Columns are filled before rows so the tolerance combo already has its items when
                // row values are set.
                this.ordinateDimensionsTable.SuspendLayout();
                this.FillTableColumns();
                this.FillTableRows();
                this.ordinateDimensionsTable.ResumeLayout();
            }
        }

        /// <summary>
        /// Refreshes the tolerance-type combo choices; it returns early if the named column is
        /// missing or is not a combo box column.
        /// </summary>
        private void FillTableColumns()
        {
            var toleranceTypeColumn = this.ordinateDimensionsTable.Columns[OrdinateDimensionsPropertiesUi.ToleranceTypeColumnName] as DataGridViewComboBoxColumn;
            if (toleranceTypeColumn == null)
            {
                return;
            }

            // Clearing first keeps repeated calls from duplicating the choices.
            toleranceTypeColumn.Items.Clear();
            // Setting ValueType makes cell values enum members rather than strings, which the cast
            // in SetPresenterValue depends on.
            toleranceTypeColumn.ValueType = typeof(DimensionToleranceType);
            toleranceTypeColumn.Items.AddRange(ViewModel.DimensionToleranceTypeItems.ToArray());
        }

        private void FillTableRows()
        {
            using (new CounterLogic(counter))
            {
                // Rows are rebuilt from scratch, and each new row's Tag links it to its presenter;
                // the cells stay empty until UpdateDataGridRow fills them.
                this.ordinateDimensionsTable.Rows.Clear();
                foreach (var presenter in ViewModel.DimensionAnchorPresenters)
                {
                    var rowIndex = this.ordinateDimensionsTable.Rows.Add();
                    this.ordinateDimensionsTable.Rows[rowIndex].Tag = presenter;
                }
            }
        }

        private void UpdateOrdinateDimensionsTableRows()
        {
            using (new CounterLogic(counter))
            {
                // Maps each presenter back to its row. ToDictionary throws if two rows share a
                // presenter or a row has a null Tag.
                var existingRows = this.ordinateDimensionsTable.Rows
                    .OfType<DataGridViewRow>()
                    .ToDictionary(row => (DimensionAnchorInfoPresenter)row.Tag, row => row);

                foreach (var anchorPresenter in ViewModel.DimensionAnchorPresenters)
                {
                    // Throws KeyNotFoundException if a presenter has no row, so the presenter list
                    // must not change without FillTableRows running first.
                    var row = existingRows[anchorPresenter];
                    this.UpdateDataGridRow(row, anchorPresenter);
                }
            }
        }

        private void UpdateDataGridRow(
            DataGridViewRow gridRow,
            DimensionAnchorInfoPresenter anchorPresenter)
        {
            var document = ViewModel.Document;
            // Shows the absolute value, for example an anchor Value of -2.5 is shown as the length
            // string for 2.5; the column is read-only.
            gridRow.Cells[ValueColumnName].Value = anchorPresenter.ValueProvider.ToLengthString(Math.Abs(anchorPresenter.Value));
            // Stores the enum itself, which must be one of the combo items set in
            // FillTableColumns.
            gridRow.Cells[ToleranceTypeColumnName].Value = anchorPresenter.ToleranceType;
            // Tolerances are shown through the ToleranceProvider, the same provider
            // SetPresenterValue uses to parse them back.
            gridRow.Cells[PositiveToleranceColumnName].Value = anchorPresenter.ToleranceProvider.ToLengthString(anchorPresenter.PositiveTolerance);
            gridRow.Cells[NegativeToleranceColumnName].Value = anchorPresenter.ToleranceProvider.ToLengthString(anchorPresenter.NegativeTolerance);
        }

        private void FillUnitsComboBoxes()
        {
            // Replaces only the item lists; the selected values are set afterwards by UpdateUnits.
            this.comboUnits.Items = ViewModel.PrimaryUnitItems;
            this.comboDuals.Items = ViewModel.DualUnitItems;
        }

        private void FillPrecisionValueLists()
        {
            // Item lists are replaced only when a document is present; otherwise the old lists
            // stay.
            if (ViewModel?.Model?.Document != null)
            {
                this.comboValuePrecision.Items = ViewModel.PrimaryNominalItems;
                this.comboDualValuePrecision.Items = ViewModel.DualNominalItems;
                this.comboTolerancePrecision.Items = ViewModel.PrimaryToleranceItems;
                this.comboDualTolerancePrecision.Items = ViewModel.DualToleranceItems;
            }

            // Selections need only a model, so they are restored even when the item lists were not
            // replaced.
            if (ViewModel?.Model != null)
            {
                this.comboValuePrecision.PropertyValue = ViewModel.NumberValuePrecision;
                this.comboDualValuePrecision.PropertyValue = ViewModel.NumberDualValuePrecision;
                this.comboTolerancePrecision.PropertyValue = ViewModel.NumberTolerancePrecision;
                this.comboDualTolerancePrecision.PropertyValue = ViewModel.NumberDualTolerancePrecision;
            }
        }
    }
}

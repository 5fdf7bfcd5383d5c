/*
 * Works as a property panel for a table item: editors built by InitializeComponent are filled from
 * a TableItemPropertiesViewModel and write user edits back to it. Initialize sets up the editors,
 * collects the StandardBaseControl children and then subscribes the editor handlers. When the view
 * model reports a change, OnViewModelPropertyValuesChanged copies every view model value into the
 * editors inside a CounterLogic scope on the shared counter. Each editor handler returns early
 * while counter.IsCounting, so programmatic refreshes are not written back as edits. Document
 * option changes arrive through ActionDocumentOptionsChanged and refresh only the font enabling or
 * the thickness preset lists.
 */
#region Header

using System;
using System.Windows;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using DevExpress.XtraEditors;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

#endregion

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Table
{
    internal partial class TableItemPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Shared guard: Initialize and the editor refresh run inside CounterLogic scopes on it,
        /// and every handler below checks IsCounting before touching the view model.
        /// </summary>
        private readonly Counter counter = new Counter();
        /// <summary>
        /// Placeholder font put into the font editor when the view model's font fails IsFontValid;
        /// only its FamilyName and Size are copied.
        /// </summary>
        private readonly FontStyle someUncommonFont = new FontStyle("Algerian", 5.0);
        /// <summary>
        /// Every StandardBaseControl found in this control's tree during Initialize; they get
        /// Document and NotifyObject whenever the view model's Items change.
        /// </summary>
        private StandardBaseControl[] standardBaseControls;
        #region Imports
        /// <summary>
        /// Passed on to each collected StandardBaseControl in Initialize.
        /// </summary>
        [Import]
        private ICommandsService commandsService;
        #endregion

        /// <summary>
        /// Initialize runs here, so the editors exist and are bound before the constructor returns.
        /// </summary>
        public TableItemPropertiesUI(IComponentCompositionService componentCompositionService, TableItemPropertiesViewModel viewModel) 
            : base(componentCompositionService, viewModel)
        {
            Initialize();
        }

        /// <summary>
        /// Looks for a document on ViewModel.Document first, then on ViewModel.Ui; with neither, it
        /// returns an empty array, so the thickness combos end up with no items and no selection.
        /// </summary>
        private LineThicknessPreset[] GetDocumentLineThicknessPresets()
        {
            DrawingDocument drawingDocument = ViewModel.Document ?? ViewModel.Ui?.Document;
            return drawingDocument?.DocumentOptions.LineStyleSettings.ThicknessPresets.ToArray()
                   ?? new LineThicknessPreset[0];
        }

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before anything uses them,
        /// and AttachEvents comes last so the setup steps cannot reach the handlers.
        /// </summary>
        private void Initialize()
        {
            using (new CounterLogic(counter))
            {
                InitializeComponent();
                bindingDataForm.DataSource = ViewModel;

                // The view model calls back here when document options change; see
                // ActionDocumentOptionsChanged.
                ViewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
                SetAllNavBarGroupsToAutoHeight(navBarControl);
                InitializeLengthEditor(cellPropertiesColumnWidthEdit,
                    TableConstants.ColumnMinWidthInPoints, TableConstants.ColumnMaxWidthInPoints);
                InitializeLengthEditor(cellPropertiesPaddingHorizontalEdit,
                    TableConstants.CellMinPaddingInPoints, TableConstants.CellMaxPaddingInPoints);
                InitializeLengthEditor(cellPropertiesPaddingVerticalEdit,
                    TableConstants.CellMinPaddingInPoints, TableConstants.CellMaxPaddingInPoints);
                // GetAllControls also yields this control itself; the cast and null filter keep
                // only StandardBaseControl instances, such as standardTitleControl1.
                standardBaseControls = GetAllControls(this)
                    .Select(c => c as StandardBaseControl)
                    .Where(sbc => sbc != null)
                    .ToArray();
                foreach (var standardBaseControl in standardBaseControls)
                {
                    // Imports are satisfied on each child before its services are set, so each
                    // child ends up with this panel's commands service and unit conversions.
                    ComponentCompositionService.SatisfyImportsOnce(standardBaseControl);
                    standardBaseControl.CommandsService = commandsService;
                    standardBaseControl.UnitsConversionsProvider = ViewModel.UnitConversionsProvider;
                }

                // Tags must be set before events are attached, because the alignment click handler
                // unboxes them.
                InitializeTextAlignmentButtons();
                AttachEvents();
            }
        }

        /// <summary>
        /// Depth-first walk that yields the parent before its children, at any depth; for this
        /// panel it yields the panel, then navBarControl, its containers, and so on.
        /// </summary>
        private IEnumerable<Control> GetAllControls(Control parent)
        {
            yield return parent;
            foreach (Control c in parent.Controls.OfType<Control>())
            {
                foreach (var control in GetAllControls(c))
                {
                    yield return control;
                }
            }
        }

        /// <summary>
        /// Converts a length in points to text in millimeters using the view model's unit
        /// conversions provider.
        /// </summary>
        private string FormatLengthStringInMillimeters(double lengthInPoints)
        {
            return ViewModel.UnitConversionsProvider.ToLengthString(lengthInPoints, MeasurementSystem.Millimeters);
        }

        /// <summary>
        /// The editor's bounds are stored as millimeter strings, converted from the point limits
        /// given by the caller.
        /// </summary>
        private void InitializeLengthEditor(LengthTextBox editor, double minLengthInPoints, double maxLengthInPoints)
        {
            editor.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            editor.MinValue = FormatLengthStringInMillimeters(minLengthInPoints);
            editor.MaxValue = FormatLengthStringInMillimeters(maxLengthInPoints);
        }

        /// <summary>
        /// Each alignment button carries its TextAlignment in Tag; every ToolStripButton in the
        /// strip needs one, since the click handler and UpdateHorizontalTextAlignmentControls unbox
        /// Tag directly.
        /// </summary>
        private void InitializeTextAlignmentButtons()
        {
            cellPropertiesHorizontalAlignmentLeftButton.Tag = TextAlignment.Left;
            cellPropertiesHorizontalAlignmentCenterButton.Tag = TextAlignment.Center;
            cellPropertiesHorizontalAlignmentRightButton.Tag = TextAlignment.Right;
            cellPropertiesHorizontalAlignmentJustifyButton.Tag = TextAlignment.Justify;
        }

        /// <summary>
        /// Typed view of the base class's ViewModelProperties; the cast throws if the base holds
        /// another view model type.
        /// </summary>
        protected TableItemPropertiesViewModel ViewModel
        {
            get { return (TableItemPropertiesViewModel) ViewModelProperties; }
        }

        /// <summary>
        /// Length editors report through PropertyValueChangeCommitted, so the view model sees only
        /// committed values, whereas combos, color pickers, the check box and the font button
        /// report every change.
        /// </summary>
        private void AttachEvents()
        {
            borderLineOuterThicknessEdit.EditValueChanged += OuterLineThicknessChanged;
            borderLineInnerThicknessEdit.EditValueChanged += InnerLineThicknessChanged;
            borderLineStyleOuterColorPicker.ColorChanged += OuterLineColorChanged;
            borderLineStyleInnerColorPicker.ColorChanged += InnerLineColorChanged;

            cellPropertiesColumnWidthEdit.PropertyValueChangeCommitted += CellPropertiesColumnWidthChanged;
            cellPropertiesPaddingHorizontalEdit.PropertyValueChangeCommitted += CellPropertiesPaddingHorizontalChanged;
            cellPropertiesPaddingVerticalEdit.PropertyValueChangeCommitted += CellPropertiesPaddingVerticalChanged;
            cellPropertiesCellBackgroundColorEdit.ColorChanged += ColorEditCellBackgroundColorChanged;
            cellPropertiesTextColorEdit.ColorChanged += ColorEditTextColorChanged;

            cellPropertiesCheckBoxUseDocumentFont.CheckedChanged += CheckBoxUseDocumentFontCheckedChanged;
            cellPropertiesTextFontEdit.FontStyleChanged += FontButtonEdit1FontStyleChanged;

            cellPropertiesHorizontalAlignmentPanel.ItemClicked += OnHorizontalAlignmentChanged;
        }

        /// <summary>
        /// Undoes AttachEvents one for one; called from Dispose.
        /// </summary>
        private void DetachEvents()
        {
            borderLineOuterThicknessEdit.EditValueChanged -= OuterLineThicknessChanged;
            borderLineInnerThicknessEdit.EditValueChanged -= InnerLineThicknessChanged;
            borderLineStyleOuterColorPicker.ColorChanged -= OuterLineColorChanged;
            borderLineStyleInnerColorPicker.ColorChanged -= InnerLineColorChanged;

            cellPropertiesColumnWidthEdit.PropertyValueChangeCommitted -= CellPropertiesColumnWidthChanged;
            cellPropertiesPaddingHorizontalEdit.PropertyValueChangeCommitted -= CellPropertiesPaddingHorizontalChanged;
            cellPropertiesPaddingVerticalEdit.PropertyValueChangeCommitted -= CellPropertiesPaddingVerticalChanged;
            cellPropertiesCellBackgroundColorEdit.ColorChanged -= ColorEditCellBackgroundColorChanged;
            cellPropertiesTextColorEdit.ColorChanged -= ColorEditTextColorChanged;

            cellPropertiesCheckBoxUseDocumentFont.CheckedChanged -= CheckBoxUseDocumentFontCheckedChanged;
            cellPropertiesTextFontEdit.FontStyleChanged -= FontButtonEdit1FontStyleChanged;

            cellPropertiesHorizontalAlignmentPanel.ItemClicked -= OnHorizontalAlignmentChanged;
        }

        /// <summary>
        /// The font editor is enabled only while the view model does not use the document font.
        /// </summary>
        private void UpdateControls()
        {
            var useDocumentFont = ViewModel.UseDocumentFont;
            cellPropertiesTextFontEdit.Enabled = !useDocumentFont;
        }

        /// <summary>
        /// Refreshes every editor from the view model on any property change, not just the one
        /// named in e.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            if (counter.IsCounting)
                return;

            // Only an Items change rebinds the standard controls: the title control is notified
            // through ViewModel.Title and all others through the view model itself.
            if (e.PropertyName == nameof(ViewModel.Items))
            {
                foreach (var c in standardBaseControls)
                {
                    c.Document = ViewModel?.Model?.Document;
                    if (c is StandardTitleControl)
                    {
                        c.NotifyObject = ViewModel?.Title;
                    }
                    else
                    {
                        c.NotifyObject = ViewModel;
                    }
                }
            }

            // Inside this scope the editor events raised by these assignments are ignored by the
            // handlers, so refreshing does not write values back.
            using (new CounterLogic(counter))
            {
                cellPropertiesColumnWidthEdit.PropertyValue = ViewModel.ColumnWidth;
                cellPropertiesCellBackgroundColorEdit.Color = ViewModel.CellBackgroundColor.ToDrawingColor();
                cellPropertiesPaddingVerticalEdit.PropertyValue = ViewModel.CellPaddingVertical;
                cellPropertiesPaddingHorizontalEdit.PropertyValue = ViewModel.CellPaddingHorizontal;
                cellPropertiesCheckBoxUseDocumentFont.Checked = ViewModel.UseDocumentFont;
                cellPropertiesTextFontEdit.FontStyle = ViewModel.TextFont;
                // With an invalid font the editor shows no text and its font becomes the
                // placeholder's family and size, so no real font appears selected.
                if (!IsFontValid(ViewModel.TextFont))
                {
                    cellPropertiesTextFontEdit.Text = null;
                    cellPropertiesTextFontEdit.FontStyle.FamilyName = someUncommonFont.FamilyName;
                    cellPropertiesTextFontEdit.FontStyle.Size = someUncommonFont.Size;
                }
                cellPropertiesTextColorEdit.Color = ViewModel.TextColor.ToDrawingColor();
                SetupThicknessControl(borderLineOuterThicknessEdit, ViewModel.LineStyle);
                SetupThicknessControl(borderLineInnerThicknessEdit, ViewModel.InnerLineStyle);
                borderLineStyleOuterColorPicker.Color = ViewModel.LineStyle.Color.ToDrawingColor();
                borderLineStyleInnerColorPicker.Color = ViewModel.InnerLineStyle.Color.ToDrawingColor();
                // The view model's horizontal alignment is converted before the matching button is
                // checked.
                UpdateHorizontalTextAlignmentControls(cellPropertiesHorizontalAlignmentPanel, ViewModel.HorizontalTextAlignment.ToHorizontalAlignment());
                UpdateControls();
            }
        }

        /// <summary>
        /// True only when the view model's TextFont has a non-blank family name and a size above
        /// zero; a null TextFont or a font of size 0 yields false.
        /// </summary>
        private bool IsFontValid(FontStyle fontStyle)
        {
            return !string.IsNullOrWhiteSpace(ViewModel.TextFont?.FamilyName) && ViewModel.TextFont.Size > 0;
        }

        /// <summary>
        /// Rebuilds the combo's items from the current document presets and selects the one whose
        /// Id matches the style's preset id, with null treated as 0. If no preset has that Id,
        /// FirstOrDefault leaves nothing selected. BeginUpdate and EndUpdate sit in try/finally so
        /// the update lock is released even if filling fails.
        /// </summary>
        private void SetupThicknessControl(ComboBoxEdit thicknessEdit, LineStyle lineStyle)
        {
            var thicknessPresets = GetDocumentLineThicknessPresets();
            var presetId = lineStyle.ThicknessPresetId == null ? 0 : lineStyle.ThicknessPresetId.Value;
            thicknessEdit.Properties.BeginUpdate();
            try
            {
                thicknessEdit.Properties.Items.Clear();
                thicknessEdit.Properties.Items.AddRange(thicknessPresets);
                thicknessEdit.SelectedItem = thicknessPresets.FirstOrDefault(p => p.Id == presetId);
            }
            finally
            {
                thicknessEdit.Properties.EndUpdate();
            }
        }

        /// <summary>
        /// Only two option names are handled: a font style change only re-evaluates the font
        /// editor's enabled state, and a line style settings change refills both thickness combos
        /// from the new presets. Any other name is ignored.
        /// </summary>
        private void ActionDocumentOptionsChanged(Contracts.DrawingDocument drawingDocument,
            PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(drawingDocument.DocumentOptions.FontStyle):
                    UpdateControls();
                    break;
                case nameof(drawingDocument.DocumentOptions.LineStyleSettings):
                    SetupThicknessControl(borderLineOuterThicknessEdit, ViewModel.LineStyle);
                    SetupThicknessControl(borderLineInnerThicknessEdit, ViewModel.InnerLineStyle);
                    break;
            }
        }

        /// <summary>
        /// The style is cloned and the copy assigned back, so the view model receives a new
        /// LineStyle object and the previous one is not altered in place.
        /// </summary>
        private void OuterLineThicknessChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;
            var lineStyle = ViewModel.LineStyle.Clone();
            // The stored preset id is the selected preset's Id; no selection is stored as null.
            lineStyle.ThicknessPresetId = (borderLineOuterThicknessEdit.SelectedItem as LineThicknessPreset)?.Id;
            ViewModel.LineStyle = lineStyle;
        }

        /// <summary>
        /// Same pattern as the outer line, applied to InnerLineStyle.
        /// </summary>
        private void InnerLineThicknessChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;
            var lineStyle = ViewModel.InnerLineStyle.Clone();
            lineStyle.ThicknessPresetId = (borderLineInnerThicknessEdit.SelectedItem as LineThicknessPreset)?.Id;
            ViewModel.InnerLineStyle = lineStyle;
        }

        /// <summary>
        /// The picker's drawing color is converted to a WPF color before being stored on a cloned
        /// outer line style.
        /// </summary>
        private void OuterLineColorChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;
            var lineStyle = ViewModel.LineStyle.Clone();
            lineStyle.Color = borderLineStyleOuterColorPicker.Color.ToWpfColor();
            ViewModel.LineStyle = lineStyle;
        }

        /// <summary>
        /// Same pattern as the outer color, applied to InnerLineStyle.
        /// </summary>
        private void InnerLineColorChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;
            var lineStyle = ViewModel.InnerLineStyle.Clone();
            lineStyle.Color = borderLineStyleInnerColorPicker.Color.ToWpfColor();
            ViewModel.InnerLineStyle = lineStyle;
        }

        /// <summary>
        /// The picker's color is converted to a WPF color before it is stored.
        /// </summary>
        private void ColorEditCellBackgroundColorChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;

            ViewModel.CellBackgroundColor = cellPropertiesCellBackgroundColorEdit.Color.ToWpfColor();
        }

        private void ColorEditTextColorChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;

            ViewModel.TextColor = cellPropertiesTextColorEdit.Color.ToWpfColor();
        }

        /// <summary>
        /// Stores the check state only; the font editor's enabled state follows on the next refresh
        /// via UpdateControls.
        /// </summary>
        private void CheckBoxUseDocumentFontCheckedChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;

            ViewModel.UseDocumentFont = cellPropertiesCheckBoxUseDocumentFont.Checked;
        }

        /// <summary>
        /// When the current font is invalid, or equals the editor's FontStyle, the view model first
        /// gets an empty FontStyle with its property-changed events frozen. The last assignment
        /// then sets the editor's font against that new value rather than setting the same value
        /// again. The try/finally keeps the freeze flag from staying set if the first assignment
        /// throws.
        /// </summary>
        private void FontButtonEdit1FontStyleChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;

            if (!IsFontValid(ViewModel.TextFont) || ViewModel.TextFont == cellPropertiesTextFontEdit.FontStyle)
            {
                ViewModel.FreezePropertyChangedEvents = true;
                try
                {
                    ViewModel.TextFont = new FontStyle();
                }
                finally
                {
                    ViewModel.FreezePropertyChangedEvents = false;
                }
            }
            ViewModel.TextFont = cellPropertiesTextFontEdit.FontStyle;
        }

        /// <summary>
        /// The editor's committed value goes to the view model as is; the editor carries the min
        /// and max set in InitializeLengthEditor.
        /// </summary>
        private void CellPropertiesColumnWidthChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;
            ViewModel.ColumnWidth = cellPropertiesColumnWidthEdit.PropertyValue;
        }

        private void CellPropertiesPaddingVerticalChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;
            ViewModel.CellPaddingVertical = cellPropertiesPaddingVerticalEdit.PropertyValue;
        }

        private void CellPropertiesPaddingHorizontalChanged(object sender, EventArgs e)
        {
            if (counter.IsCounting)
                return;
            ViewModel.CellPaddingHorizontal = cellPropertiesPaddingHorizontalEdit.PropertyValue;
        }

        /// <summary>
        /// Reads the clicked button's Tag; clicking Center, for example, stores Center converted to
        /// the view model's alignment type.
        /// </summary>
        private void OnHorizontalAlignmentChanged(object sender, ToolStripItemClickedEventArgs e)
        {
            if (counter.IsCounting)
                return;
            ViewModel.HorizontalTextAlignment = ((TextAlignment)e.ClickedItem.Tag).ToHorizontalAlignment();
        }

        /// <summary>
        /// Checks only the button whose Tag equals the given alignment and unchecks the rest;
        /// passing null unchecks them all.
        /// </summary>
        private void UpdateHorizontalTextAlignmentControls(ToolStrip toolStrip, TextAlignment? textAlignment)
        {
            foreach (var toolStripButton in toolStrip.Items.OfType<ToolStripButton>())
            {
                toolStripButton.CheckState = textAlignment != null && textAlignment.Value == (TextAlignment)toolStripButton.Tag ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Keeps the low 16 bits of the value; for example 0x00050007 gives 0x0007.
        /// </summary>
        private int GetLoWord(IntPtr value)
        {
            return value.ToInt32() & 0xffff;
        }

        /// <summary>
        /// When a child reports a left button press through WM_PARENTNOTIFY, this control takes
        /// focus unless it is already focused or the focused window is one of its descendants.
        /// Every message, handled or not, still goes to the base WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_PARENTNOTIFY)
            {
                int loWord = GetLoWord(m.WParam);
                if (loWord == NativeMethods.WM_LBUTTONDOWN)
                {
                    var hWnd = NativeMethods.GetFocus();
                    if (!Focused && !NativeMethods.IsChild(Handle, hWnd))
                    {
                        Focus();
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// When disposing, the designer components are disposed and the editor handlers
        /// unsubscribed before the base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                DetachEvents();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Edits a note item's properties through a NotePropertiesViewModel. Initialize builds the designer
 * controls and hooks each editor's commit or change event to a handler that writes one view-model
 * property. It also finds every nested StandardBaseControl and gives each one its services.
 * Changes flow back through OnViewModelPropertyValuesChanged, which refreshes every control while
 * initializingControls is set, so the handlers don't write the refreshed values back. The element
 * buttons call view-model operations directly, and EffectiveHeight measures the nav bar through
 * its private view info.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Enums;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Properties;
using Melnotro.Designer.PcbDrawing.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using Label = System.Windows.Forms.Label;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using TextBox = System.Windows.Forms.TextBox;
using Panel = System.Windows.Forms.Panel;
using DrawingColor = System.Drawing.Color;
using System.Windows.Media;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Properties UI for <see cref="NoteDocumentItem"/>.
    /// </summary>
    internal partial class NoteDocumentItemPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged copies view-model values into controls;
        /// every handler returns early while it is set, so a refresh never writes its own values
        /// back to the view model.
        /// </summary>
        private bool initializingControls = false;
        /// <summary>
        /// Filled once in Initialize; OnViewModelPropertyValuesChanged reuses it to rebind Document
        /// and NotifyObject when Items changes.
        /// </summary>
        private StandardBaseControl[] standardBaseControls;

        /// <summary>
        /// Read in Initialize, where its current value is handed to each StandardBaseControl.
        /// </summary>
        [Import] private ICommandsService commandsService;

        #region Constructors

        public NoteDocumentItemPropertiesUI(IComponentCompositionService componentCompositionService, NotePropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            Initialize();
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            // Must run first: every following line uses fields that InitializeComponent creates.
            InitializeComponent();

            SetAllNavBarGroupsToAutoHeight(this.navBarControl);

            horzSpacingTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            horzSpacingTextBox.PropertyValueChangeCommitted += HorzSpacingTextBox_PropertyValueChangeCommitted;

            vertSpacingTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            vertSpacingTextBox.PropertyValueChangeCommitted += VertSpacingTextBox_PropertyValueChangeCommitted;

            widthTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            widthTextBox.PropertyValueChangeCommitted += WidthTextBox_PropertyValueChangeCommitted;

            useDocumentFontForElementsCheckBox.CheckedChanged += UseDocumentFontForElementsCheckBox_CheckedChanged;

            elementFontButtonEdit.FontStyleChanged += ElementsFontButtonEdit_FontStyleChanged;

            borderPropertyComboBox.Items = ViewModel.ReferenceBorderStyleItems;
            borderPropertyComboBox.PropertyValueChangeCommitted += BorderPropertyComboBox_PropertyValueChangeCommitted;

            descriptionMemoEdit.PropertyValueChangeCommitted += DescriptionMemoEdit_PropertyValueChangeCommitted;

            elementTextColorPickEdit.ColorChanged += ElementTextColorPickEdit_ColorChanged;

            // Walks the whole control tree, so nested controls such as standardTitleControl1
            // inside the title group container are found, not only direct children.
            this.standardBaseControls = GetAllControls(this).Select(c => c as StandardBaseControl).Where(sbc => sbc != null).ToArray();

            foreach (var standardBaseControl in standardBaseControls)
            {
                // Imports are satisfied before the services are assigned, so each control's own
                // [Import] members are filled.
                this.ComponentCompositionService.SatisfyImportsOnce(standardBaseControl);

                standardBaseControl.CommandsService = commandsService;
                standardBaseControl.UnitsConversionsProvider = ViewModel.UnitConversionsProvider;
            }

            // Runs after the designer controls exist, because it reads the selected-element group.
            ApplyUiMode();
        }

        /// <summary>
        /// Recursive pre-order iterator: yields the parent, then each child's full subtree in
        /// Controls order.
        /// </summary>
        private IEnumerable<Control> GetAllControls(Control parent)
        {
            yield return parent;
            foreach (var c in parent.Controls.OfType<Control>())
                foreach (var d in GetAllControls(c))
                    yield return d;
        }

        /// <summary>
        /// Direct cast, so a base ViewModelProperties of another type throws InvalidCastException
        /// rather than yielding null.
        /// </summary>
        protected NotePropertiesViewModel ViewModel => (NotePropertiesViewModel)this.ViewModelProperties;

        private void ElementTextColorPickEdit_ColorChanged(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };
            // The picker gives a System.Drawing color; ToWpfColor converts it to the type the view
            // model stores.
            ViewModel.ElementTextColor = elementTextColorPickEdit.Color.ToWpfColor();
        }

        private void UseDocumentFontForElementsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };

            ViewModel.UseDocumentFontForElements = useDocumentFontForElementsCheckBox.Checked;

            // Re-evaluated at once so the font editor's enabled state follows the checkbox without
            // waiting for a refresh.
            UpdateElementFontControlsState();
        }

        private void UpdateElementFontControlsState()
        {
            // Checked means the document font is used, so the element font editor is disabled;
            // unchecked enables it.
            elementFontButtonEdit.Enabled = !useDocumentFontForElementsCheckBox.Checked;
        }

        private void ApplyUiMode()
        {
            // OnViewModelPropertyValuesChanged also recomputes this visibility and keeps the same
            // PrimitiveDefaults rule, so the group stays hidden after later refreshes.
            if (ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                // Always hide SelectedElement section in
                // Document and Part Defaults Editor
                this.selectedElementNavBarGroup.Visible = false;
            }
        }

        private void BorderPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };

            ViewModel.BorderStyleCurrentElement = (ReferenceBorderStyle)borderPropertyComboBox.PropertyValue;
        }

        private void DescriptionMemoEdit_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };

            ViewModel.TextCurrentElement = descriptionMemoEdit.PropertyValue;
        }

        private void ElementsFontButtonEdit_FontStyleChanged(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };

            // Hands the view model a Clone() result rather than the editor's own FontStyle object;
            // the refresh path clones in the other direction.
            ViewModel.ElementFont = elementFontButtonEdit.FontStyle.Clone();
        }

        private ExplorerBarNavBarViewInfo GetViewInfo(NavBarControl navBar)
        {
            // Reads NavBarControl's non-public instance field "viewInfo" by reflection; a missing
            // field gives a null FieldInfo, and a view info of another type gives null from the
            // as-cast.
            var field = typeof(NavBarControl).GetField("viewInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field.GetValue(navBar) as ExplorerBarNavBarViewInfo;
        }

        public int EffectiveHeight
        {
            get
            {
                // Measured at the nav bar's current width, so the result changes when the control
                // is resized.
                return CalcHeight(this.navBarControl, this.navBarControl.Width);
            }
        }

        private void HorzSpacingTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };

            ViewModel.HorizontalSpacing = horzSpacingTextBox.PropertyValue;
        }

        private void VertSpacingTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };

            ViewModel.VerticalSpacing = vertSpacingTextBox.PropertyValue;
        }

        private void WidthTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (this.initializingControls) { return; };

            ViewModel.Width = widthTextBox.PropertyValue;
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before the try, so the finally clears the flag even if a refresh step throws.
            this.initializingControls = true;

            try
            {
                // Document and NotifyObject are rebound only when the element list changes; other
                // property changes just refresh values.
                if (e.PropertyName == nameof(ViewModel.Items))
                {
                    foreach (var standardBaseControl in standardBaseControls)
                    {
                        standardBaseControl.Document = ViewModel?.Model?.Document;

                        // The title control is bound to the view model's Title object; every other
                        // StandardBaseControl is bound to the view model itself.
                        if (standardBaseControl is StandardTitleControl) standardBaseControl.NotifyObject = ViewModel?.Title;
                        else standardBaseControl.NotifyObject = ViewModel;
                    }
                }

                widthTextBox.PropertyValue = ViewModel.Width;

                horzSpacingTextBox.PropertyValue = ViewModel.HorizontalSpacing;
                vertSpacingTextBox.PropertyValue = ViewModel.VerticalSpacing;
                elementFontButtonEdit.FontStyle = ViewModel.ElementFont.Clone();
                useDocumentFontForElementsCheckBox.Checked = ViewModel.UseDocumentFontForElements;

                UpdateElementFontControlsState();

                elementTextColorPickEdit.Color = WpfColorExtension.ToDrawingColor(ViewModel.ElementTextColor);

                // Hidden when no element is selected or when in PrimitiveDefaults mode; shown only
                // when both conditions are false.
                selectedElementNavBarGroup.Visible = ViewModel.SelectedElement != null
                    && !(ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults);

                // Without a selection, the border and text editors keep their previous values, but
                // their group is hidden.
                if (ViewModel.SelectedElement != null)
                {
                    borderPropertyComboBox.PropertyValue = ViewModel.SelectedElement.BorderStyle;

                    descriptionMemoEdit.PropertyValue = ViewModel.SelectedElement.Text;
                }

                // Enables Delete, Down and Up from the view model's Can* checks, so the buttons
                // match the current element position after every refresh.
                UpdateElementActions();

                elementNumberLabel.Text = ViewModel.IndexCurrentElenet.ToString();
            }
            finally
            {
                this.initializingControls = false;
            }
        }

        private int CalcHeight(NavBarControl navBar, int width)
        {
            var viewInfo = GetViewInfo(navBar);
            // A 5000-pixel-tall probe rectangle lets the groups lay out without being squeezed by
            // the real height.
            viewInfo.Calc(new Rectangle(0, 0, width, 5000));
            // Content height plus the frame the client area excludes, plus 5 pixels: for example,
            // ScrollRange 600, Bounds height 5000 and Client height 4996 give 600 + 4 + 5 = 609.
            var result = viewInfo.ScrollRange + (viewInfo.Bounds.Height - viewInfo.Client.Height) + 5;
            // Discards the layout computed for the probe rectangle after the height has been read.
            viewInfo.Clear();
            return result;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // This handler updates no controls itself; they change only when
            // OnViewModelPropertyValuesChanged runs.
            ViewModel.AddElement();
        }

        private void UpdateElementActions()
        {
            deleteButton.Enabled = ViewModel.CanDeleteElement();
            moveDownButton.Enabled = ViewModel.CanMoveElementDown();
            moveUpButton.Enabled = ViewModel.CanMoveElementUp();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            ViewModel.DeleteCurrentElement();
        }

        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            ViewModel.UpCurrentElement();
        }

        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            ViewModel.DownCurrentElement();
        }

        private void ParamButton_Click(object sender, EventArgs e)
        {
            // The caret position is handed to the view model before the insert. After a successful
            // insert, the memo shows the new text and TextSelectionStart holds the new caret
            // position, which is applied once the memo has focus.
            ViewModel.TextSelectionStart = this.descriptionMemoEdit.SelectionStart;
            // When InsertParameter returns false, the memo's text and caret are left as they were.
            if (ViewModel.InsertParameter())
            {
                this.descriptionMemoEdit.PropertyValue = ViewModel.TextCurrentElement;
                this.descriptionMemoEdit.FocusMemo();

                this.descriptionMemoEdit.SelectionStart = ViewModel.TextSelectionStart;
                // A zero length places a bare caret at the new position instead of selecting text.
                this.descriptionMemoEdit.SelectionLength = 0;
            }
        }

        #endregion
    }
}

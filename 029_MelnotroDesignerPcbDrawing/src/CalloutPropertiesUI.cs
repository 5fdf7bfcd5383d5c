/*
 * Shows and edits a callout's properties in a WinForms panel with two collapsible nav-bar groups,
 * Source and Appearance, backed by a CalloutPropertiesViewModel. The constructor builds the
 * controls, then Initialize wires each editor's commit or change event to a handler that writes
 * into the view model, and fills the combo boxes from view-model item lists.
 * OnViewModelPropertyValuesChanged runs the other way: it copies view-model values into the
 * editors while initializingControls is true, so guarded handlers skip those programmatic changes.
 * Document option changes reach the panel through a delegate the constructor hands to the view
 * model, which refreshes the line style editor.
 */
#region References

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Properties;
using DevExpress.XtraNavBar;

#endregion

namespace Melnotro.Designer.PcbDrawing
{
    // Class for a UI which allows to edit the properties of a callout.
    internal class CalloutPropertiesUI : PropertiesUIBase
    {
        #region Fields

        /// <summary>
        /// Also assigned in the constructor from the same argument passed to the base class;
        /// Initialize hands it to the arrow and line style editors.
        /// </summary>
        [Import]
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// True only inside the try block of OnViewModelPropertyValuesChanged; handlers that check
        /// it return early, so values pushed from the view model are not written back to it.
        /// </summary>
        private bool initializingControls;
        private System.ComponentModel.IContainer components;
        private ExtendedNavBarControl navBarControl;
        private NavBarGroupControlContainer appearanceNavBarGroupControlContainer;
        private NavBarGroup appearanceNavBarGroup;
        private TableLayoutPanel appearanceTableLayoutPanel;
        private LengthTextBox elbowLengthTextBox;
        private Label elbowLengthLabel;
        private Label elbowStyleLabel;
        private PropertyComboBox elbowStyleComboBox;
        private PropertyComboBox elbowPositionComboBox;
        private Label elbowPositionLabel;
        private NavBarGroupControlContainer sourceNavBarGroupControlContainer;
        private NavBarGroup sourceNavBarGroup;
        private TableLayoutPanel tableLayoutPanel1;
        private Label sourceTypeLabel;
        private PropertyComboBox sourceTypeComboBox;
        private Label sourceCustomTextLabel;
        private StringMemoEdit sourceCustomTextTextBox;
        private Label sourceNoteItemNumberLabel;
        private PropertyComboBox sourceNoteItemNumberComboBox;
        private Label arrowStyleLabel;
        private ArrowStyleButtonEdit arrowStyleButtonEdit;
        private Label lineStyleLabel;
        private LineStyleButtonEdit lineStyleEdit;
        private PropertyComboBox borderComboBox;
        private Label sourceParameterLabel;
        private PropertyComboBox sourceComponentParameterComboBox;
        private Label borderLabel;

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Creates a <see cref="CalloutPropertiesUI"/> object.
        /// </summary>
        public CalloutPropertiesUI(IComponentCompositionService componentCompositionService, CalloutPropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            // Must be set before Initialize, which passes this field to arrowStyleButtonEdit and
            // lineStyleEdit.
            this.componentCompositionService = componentCompositionService;
            Initialize();

            // Assigned after Initialize, because the callback reads lineStyleEdit, which
            // InitializeComponent creates.
            viewModel.ActionByDocumentOptionsChanged = ActionDocumentOptionsChanged;
        }

        #endregion


        private void Initialize()
        {
            // Initializes the components.
            InitializeComponent();

            // Runs after InitializeComponent, once navBarControl holds both groups.
            SetAllNavBarGroupsToAutoHeight(navBarControl);

            // length
            elbowLengthTextBox.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            // The elbow length and custom text handlers are the two that do not check
            // initializingControls.
            elbowLengthTextBox.PropertyValueChangeCommitted += ElbowLengthTextBox_PropertyValueChangeCommitted;

            // elbow type
            elbowStyleComboBox.PropertyValueChangeCommitted += ElbowStyleComboBox_PropertyValueChangeCommitted;
            // The combo boxes offer only the entries of these view-model lists, and the handlers
            // cast the committed value back to the matching enum type.
            elbowStyleComboBox.Items = ViewModel.CalloutElbowStyleItems;

            elbowPositionComboBox.PropertyValueChangeCommitted += ElbowPositionComboBox_PropertyValueChangeCommitted;
            elbowPositionComboBox.Items = ViewModel.CalloutElbowPositionItems;

            // source
            sourceTypeComboBox.PropertyValueChangeCommitted += SourceTypeComboBox_PropertyValueChangeCommitted;
            sourceTypeComboBox.Items = ViewModel.CalloutSourceTypeItems;

            // border
            borderComboBox.PropertyValueChangeCommitted += BorderComboBox_PropertyValueChangeCommitted;

            // custom text
            sourceCustomTextTextBox.PropertyValueChangeCommitted += SourceCustomTextTextBox_PropertyValueChangeCommitted;

            // note item
            sourceNoteItemNumberComboBox.PropertyValueChangeCommitted += SourceNoteItemNumberComboBox_PropertyValueChangeCommitted;

            // component parameter
            sourceComponentParameterComboBox.PropertyValueChangeCommitted += SourceComponentParameterComboBoxPropertyValueChangeCommitted;

            // Arrow style button edit.
            arrowStyleButtonEdit.ArrowStyleChanged += ArrowStyleButtonEdit_ArrowStyleChanged;
            // Both style editors get the same unit conversions provider and composition service as
            // the rest of the panel.
            arrowStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            arrowStyleButtonEdit.ComponentCompositionService = componentCompositionService;

            // Line style button edit.
            lineStyleEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            lineStyleEdit.LineStyleChanged += LineStyleEdit_LineStyleChanged;
            lineStyleEdit.ComponentCompositionService = componentCompositionService;

            // Runs last, after all controls exist and are wired.
            ApplyUiMode();
        }

        /// <summary>
        /// Casts the base class's view model; the constructor only accepts a
        /// CalloutPropertiesViewModel, so the cast holds for panels built through it.
        /// </summary>
        protected CalloutPropertiesViewModel ViewModel => (CalloutPropertiesViewModel)ViewModelProperties;

        private void ApplyUiMode()
        {
            // In any mode other than PrimitiveDefaults, the source group stays visible.
            if (ViewModel.UiMode == PropertiesEditingUiMode.PrimitiveDefaults)
            {
                // The source in the defaults is fixed and always the callout line(s).
                sourceNavBarGroup.Visible = false;
            }
        }

        /// <summary>
        /// Handles the <see cref="LineStyleButtonEdit.LineStyleChanged"/> event.
        /// </summary>
        private void LineStyleEdit_LineStyleChanged(object sender, EventArgs e)
        {
            // Skips writes caused by OnViewModelPropertyValuesChanged setting
            // lineStyleEdit.LineStyle.
            if (initializingControls)
                return;

            ViewModel.LineStyle = lineStyleEdit.LineStyle;
        }

        /// <summary>
        /// Handles the <see cref="ArrowStyleButtonEdit.ArrowStyleChanged"/> event.
        /// </summary>
        private void ArrowStyleButtonEdit_ArrowStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ArrowStyle = arrowStyleButtonEdit.ArrowStyle;
        }

        #region event handler

        private void ElbowLengthTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            // Copies the committed length straight into the view model, with no
            // initializingControls check.
            ViewModel.ElbowLength = elbowLengthTextBox.PropertyValue;
        }

        private void SourceCustomTextTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            ViewModel.SourceCustomText = sourceCustomTextTextBox.PropertyValue;
        }

        private void FillSourceNoteItemsComboBox()
        {
            // Called only when the view model reports a change named "Items"; otherwise the
            // existing note list is kept.
            sourceNoteItemNumberComboBox.Items = ViewModel.SourceNoteItems;
        }

        private void FillSourceParametersComboBox()
        {
            // Called on every refresh in ObjectProperties mode, unlike the note item list.
            sourceComponentParameterComboBox.Items = ViewModel.SourceComponentParameters;
        }

        private void SourceNoteItemNumberComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;
            ViewModel.SourceNoteElement = (NumberedNoteElement)sourceNoteItemNumberComboBox.PropertyValue;
        }

        private void SourceComponentParameterComboBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;
            // The cast assumes the items hold BomColumnViewModel values as supplied by
            // SourceComponentParameters.
            ViewModel.SourceComponentParameter =
                (BomColumnViewModel)sourceComponentParameterComboBox.PropertyValue;
        }

        /// <summary>
        /// After storing the new type, visibility is recomputed, because the IsVisible flags are
        /// read back from the view model.
        /// </summary>
        private void SourceTypeComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;
            ViewModel.SourceType = (CalloutSourceType)sourceTypeComboBox.PropertyValue;

            // hides or shows the source controls depending which source type is selected
            UpdateSourceControlsVisibility();
        }

        private void UpdateSourceControlsVisibility()
        {
            // Each label shares its editor's flag, so a source row is shown or hidden as a whole.
            sourceCustomTextLabel.Visible = ViewModel.IsVisibleSourceCustomText;
            sourceCustomTextTextBox.Visible = ViewModel.IsVisibleSourceCustomText;

            sourceNoteItemNumberLabel.Visible = ViewModel.IsVisibleSourceNoteItemNumber;
            sourceNoteItemNumberComboBox.Visible = ViewModel.IsVisibleSourceNoteItemNumber;

            sourceParameterLabel.Visible = ViewModel.IsVisibleSourceComponentParameter;
            sourceComponentParameterComboBox.Visible = ViewModel.IsVisibleSourceComponentParameter;
        }

        private void BorderComboBox_PropertyValueChangeCommitted(Object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.SourceBorderStyle = (ReferenceBorderStyle)borderComboBox.PropertyValue;
        }

        private void ElbowStyleComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ElbowStyle = (CalloutElbowStyle)elbowStyleComboBox.PropertyValue;
        }

        private void ElbowPositionComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ElbowPosition = (CalloutElbowPosition)elbowPositionComboBox.PropertyValue;
        }

        #endregion

        private void SetBorderComboBoxValue()
        {
            borderComboBox.Items = ViewModel.ReferenceBorderStyleItems;
            // Items are assigned before PropertyValue, so the value is set against the current
            // list.
            borderComboBox.PropertyValue = ViewModel.SourceBorderStyle;
        }

        // Updates the UI when something has changed.
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs before the guard flag is set, so refilling the list is not suppressed by
            // initializingControls.
            if (e.PropertyName == "Items")
            {
                FillSourceNoteItemsComboBox();
            }

            // Initialize all controls without any events raised.
            initializingControls = true;
            // The finally block resets the flag even if a setter throws; a flag left true would
            // make the guarded handlers ignore all later user input.
            try
            {
                elbowLengthTextBox.PropertyValue = ViewModel.ElbowLength;
                elbowStyleComboBox.PropertyValue = ViewModel.ElbowStyle;
                elbowPositionComboBox.PropertyValue = ViewModel.ElbowPosition;

                // Line style and arrow.
                lineStyleEdit.LineStyle = ViewModel.LineStyle;
                arrowStyleButtonEdit.ArrowStyle = ViewModel.ArrowStyle;

                // Source controls are refreshed only when editing an object; in PrimitiveDefaults
                // mode their group is hidden by ApplyUiMode.
                if (ViewModel.UiMode == PropertiesEditingUiMode.ObjectProperties)
                {
                    sourceTypeComboBox.PropertyValue = ViewModel.SourceType;
                    sourceCustomTextTextBox.PropertyValue = ViewModel.SourceCustomText;
                    SetBorderComboBoxValue();
                    // Both controls are re-enabled on every refresh, so a disable from an earlier
                    // refresh does not stick once notes exist or the type changes.
                    sourceNoteItemNumberComboBox.Enabled = true;
                    borderComboBox.Enabled = true;
                    sourceNoteItemNumberComboBox.PropertyValue = ViewModel.SourceNoteElement;
                    // disable controls if there is no source available
                    if (ViewModel.SourceType == CalloutSourceType.NoteItem && !sourceNoteItemNumberComboBox.Items.Any())
                    {
                        // Example: SourceType is NoteItem and the note list is empty, so both
                        // combo boxes are disabled; with one note, or with another source type,
                        // both stay enabled.
                        sourceNoteItemNumberComboBox.Enabled = false;
                        borderComboBox.Enabled = false;
                    }

                    FillSourceParametersComboBox();
                    sourceComponentParameterComboBox.PropertyValue = ViewModel.SourceComponentParameter;

                    // Runs after the source type has been written to the combo box, reading the
                    // flags from the view model.
                    UpdateSourceControlsVisibility();
                }
            }
            finally
            {
                // Lets user edits reach the view model again.
                initializingControls = false;
            }
        }

        private void ActionDocumentOptionsChanged(DrawingDocument drawingDocument, PropertyChangedEventArgs e)
        {
            // Updates the line style edit for the line thickness.
            lineStyleEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            // The settings are reassigned on every options change, but a repaint is requested only
            // when the change is to LineStyleSettings.
            if (e.PropertyName == "LineStyleSettings")
            {
                // Example: ThicknessPresetId is set and DashPatternPresetId is null, so the editor
                // is invalidated; with both null, no repaint is requested.
                if (ViewModel.LineStyle.DashPatternPresetId != null || ViewModel.LineStyle.ThicknessPresetId != null)
                // Presets are defined
                {
                    lineStyleEdit.Invalidate();
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization,
            // and only when it is non-null.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalloutPropertiesUI));
            this.navBarControl = new ExtendedNavBarControl();
            this.sourceNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.sourceNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sourceNoteItemNumberComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.borderComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.sourceTypeLabel = new System.Windows.Forms.Label();
            this.sourceTypeComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.sourceCustomTextLabel = new System.Windows.Forms.Label();
            this.sourceCustomTextTextBox = new Melnotro.Designer.PcbDrawing.StringMemoEdit();
            this.sourceNoteItemNumberLabel = new System.Windows.Forms.Label();
            this.sourceParameterLabel = new System.Windows.Forms.Label();
            this.sourceComponentParameterComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.borderLabel = new System.Windows.Forms.Label();
            this.appearanceNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.appearanceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lineStyleLabel = new System.Windows.Forms.Label();
            this.arrowStyleLabel = new System.Windows.Forms.Label();
            this.elbowPositionComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.elbowPositionLabel = new System.Windows.Forms.Label();
            this.elbowLengthTextBox = new Melnotro.Designer.PcbDrawing.LengthTextBox();
            this.elbowLengthLabel = new System.Windows.Forms.Label();
            this.elbowStyleLabel = new System.Windows.Forms.Label();
            this.elbowStyleComboBox = new Melnotro.Designer.PcbDrawing.PropertyComboBox();
            this.arrowStyleButtonEdit = new Melnotro.Designer.PcbDrawing.ArrowStyleButtonEdit();
            this.lineStyleEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.appearanceNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.sourceNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceNoteItemNumberComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTypeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceComponentParameterComboBox.Properties)).BeginInit();
            this.appearanceNavBarGroupControlContainer.SuspendLayout();
            this.appearanceTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elbowPositionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowStyleComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.sourceNavBarGroup;
            this.navBarControl.Controls.Add(this.appearanceNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.sourceNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.sourceNavBarGroup,
            this.appearanceNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 400;
            this.navBarControl.Size = new System.Drawing.Size(400, 934);
            this.navBarControl.TabIndex = 0;
            // 
            // sourceNavBarGroup
            // 
            this.sourceNavBarGroup.Caption = "Source";
            this.sourceNavBarGroup.ControlContainer = this.sourceNavBarGroupControlContainer;
            this.sourceNavBarGroup.Expanded = true;
            this.sourceNavBarGroup.GroupClientHeight = 290;
            this.sourceNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.sourceNavBarGroup.Name = "sourceNavBarGroup";
            // 
            // sourceNavBarGroupControlContainer
            // 
            this.sourceNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.sourceNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.sourceNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel1);
            this.sourceNavBarGroupControlContainer.Name = "sourceNavBarGroupControlContainer";
            this.sourceNavBarGroupControlContainer.Size = new System.Drawing.Size(378, 289);
            this.sourceNavBarGroupControlContainer.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.sourceNoteItemNumberComboBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.borderComboBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.sourceTypeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sourceTypeComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.sourceCustomTextLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.sourceCustomTextTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.sourceNoteItemNumberLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.sourceParameterLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.sourceComponentParameterComboBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.borderLabel, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(378, 289);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // sourceNoteItemNumberComboBox
            // 
            this.sourceNoteItemNumberComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceNoteItemNumberComboBox.EnterMoveNextControl = true;
            this.sourceNoteItemNumberComboBox.Location = new System.Drawing.Point(123, 172);
            this.sourceNoteItemNumberComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.sourceNoteItemNumberComboBox.Name = "sourceNoteItemNumberComboBox";
            this.sourceNoteItemNumberComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sourceNoteItemNumberComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sourceNoteItemNumberComboBox.PropertyName = null;
            this.sourceNoteItemNumberComboBox.PropertyValue = null;
            this.sourceNoteItemNumberComboBox.Size = new System.Drawing.Size(243, 26);
            this.sourceNoteItemNumberComboBox.TabIndex = 2;
            // 
            // borderComboBox
            // 
            this.borderComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderComboBox.EnterMoveNextControl = true;
            this.borderComboBox.Location = new System.Drawing.Point(123, 248);
            this.borderComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.borderComboBox.Name = "borderComboBox";
            this.borderComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.borderComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.borderComboBox.PropertyName = null;
            this.borderComboBox.PropertyValue = null;
            this.borderComboBox.Size = new System.Drawing.Size(243, 26);
            this.borderComboBox.TabIndex = 3;
            // 
            // sourceTypeLabel
            // 
            this.sourceTypeLabel.AutoSize = true;
            this.sourceTypeLabel.Location = new System.Drawing.Point(12, 13);
            this.sourceTypeLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.sourceTypeLabel.Name = "sourceTypeLabel";
            this.sourceTypeLabel.Size = new System.Drawing.Size(97, 19);
            this.sourceTypeLabel.TabIndex = 0;
            this.sourceTypeLabel.Text = "Source Type";
            // 
            // sourceTypeComboBox
            // 
            this.sourceTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceTypeComboBox.EnterMoveNextControl = true;
            this.sourceTypeComboBox.Location = new System.Drawing.Point(123, 12);
            this.sourceTypeComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.sourceTypeComboBox.Name = "sourceTypeComboBox";
            this.sourceTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sourceTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.sourceTypeComboBox.PropertyName = null;
            this.sourceTypeComboBox.PropertyValue = null;
            this.sourceTypeComboBox.Size = new System.Drawing.Size(243, 26);
            this.sourceTypeComboBox.TabIndex = 0;
            // 
            // sourceCustomTextLabel
            // 
            this.sourceCustomTextLabel.AutoSize = true;
            this.sourceCustomTextLabel.Location = new System.Drawing.Point(12, 51);
            this.sourceCustomTextLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.sourceCustomTextLabel.Name = "sourceCustomTextLabel";
            this.sourceCustomTextLabel.Size = new System.Drawing.Size(99, 19);
            this.sourceCustomTextLabel.TabIndex = 0;
            this.sourceCustomTextLabel.Text = "Custom Text";
            // 
            // sourceCustomTextTextBox
            // 
            this.sourceCustomTextTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceCustomTextTextBox.EnterMoveNextControl = true;
            this.sourceCustomTextTextBox.Location = new System.Drawing.Point(123, 50);
            this.sourceCustomTextTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.sourceCustomTextTextBox.Name = "sourceCustomTextTextBox";
            this.sourceCustomTextTextBox.PropertyName = null;
            this.sourceCustomTextTextBox.SelectionLength = 0;
            this.sourceCustomTextTextBox.SelectionStart = 0;
            this.sourceCustomTextTextBox.ShowNewLineHint = false;
            this.sourceCustomTextTextBox.Size = new System.Drawing.Size(243, 110);
            this.sourceCustomTextTextBox.TabIndex = 1;
            // 
            // sourceNoteItemNumberLabel
            // 
            this.sourceNoteItemNumberLabel.AutoSize = true;
            this.sourceNoteItemNumberLabel.Location = new System.Drawing.Point(12, 173);
            this.sourceNoteItemNumberLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.sourceNoteItemNumberLabel.Name = "sourceNoteItemNumberLabel";
            this.sourceNoteItemNumberLabel.Size = new System.Drawing.Size(80, 19);
            this.sourceNoteItemNumberLabel.TabIndex = 5;
            this.sourceNoteItemNumberLabel.Text = "Note Item";
            // 
            // sourceParameterLabel
            // 
            this.sourceParameterLabel.AutoSize = true;
            this.sourceParameterLabel.Location = new System.Drawing.Point(12, 211);
            this.sourceParameterLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.sourceParameterLabel.Name = "sourceParameterLabel";
            this.sourceParameterLabel.Size = new System.Drawing.Size(81, 19);
            this.sourceParameterLabel.TabIndex = 5;
            this.sourceParameterLabel.Text = "Parameter";
            // 
            // sourceComponentParameterComboBox
            // 
            this.sourceComponentParameterComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceComponentParameterComboBox.EnterMoveNextControl = true;
            this.sourceComponentParameterComboBox.Location = new System.Drawing.Point(123, 210);
            this.sourceComponentParameterComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.sourceComponentParameterComboBox.Name = "sourceComponentParameterComboBox";
            this.sourceComponentParameterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sourceComponentParameterComboBox.PropertyName = null;
            this.sourceComponentParameterComboBox.PropertyValue = null;
            this.sourceComponentParameterComboBox.Size = new System.Drawing.Size(243, 26);
            this.sourceComponentParameterComboBox.TabIndex = 0;
            // 
            // borderLabel
            // 
            this.borderLabel.AutoSize = true;
            this.borderLabel.Location = new System.Drawing.Point(12, 249);
            this.borderLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.borderLabel.Name = "borderLabel";
            this.borderLabel.Size = new System.Drawing.Size(56, 19);
            this.borderLabel.TabIndex = 5;
            this.borderLabel.Text = "Border";
            // 
            // appearanceNavBarGroupControlContainer
            // 
            this.appearanceNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.appearanceNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.appearanceNavBarGroupControlContainer.Controls.Add(this.appearanceTableLayoutPanel);
            this.appearanceNavBarGroupControlContainer.Name = "appearanceNavBarGroupControlContainer";
            this.appearanceNavBarGroupControlContainer.Size = new System.Drawing.Size(378, 221);
            this.appearanceNavBarGroupControlContainer.TabIndex = 1;
            // 
            // appearanceTableLayoutPanel
            // 
            this.appearanceTableLayoutPanel.ColumnCount = 2;
            this.appearanceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.appearanceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.appearanceTableLayoutPanel.Controls.Add(this.lineStyleLabel, 0, 4);
            this.appearanceTableLayoutPanel.Controls.Add(this.arrowStyleLabel, 0, 3);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowPositionComboBox, 1, 2);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowPositionLabel, 0, 2);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowLengthTextBox, 1, 1);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowLengthLabel, 0, 1);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowStyleLabel, 0, 0);
            this.appearanceTableLayoutPanel.Controls.Add(this.elbowStyleComboBox, 1, 0);
            this.appearanceTableLayoutPanel.Controls.Add(this.arrowStyleButtonEdit, 1, 3);
            this.appearanceTableLayoutPanel.Controls.Add(this.lineStyleEdit, 1, 4);
            this.appearanceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appearanceTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.appearanceTableLayoutPanel.Name = "appearanceTableLayoutPanel";
            this.appearanceTableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.appearanceTableLayoutPanel.RowCount = 5;
            this.appearanceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.appearanceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.appearanceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.appearanceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.appearanceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.appearanceTableLayoutPanel.Size = new System.Drawing.Size(378, 221);
            this.appearanceTableLayoutPanel.TabIndex = 1;
            // 
            // lineStyleLabel
            // 
            this.lineStyleLabel.AutoSize = true;
            this.lineStyleLabel.Location = new System.Drawing.Point(12, 165);
            this.lineStyleLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.lineStyleLabel.Name = "lineStyleLabel";
            this.lineStyleLabel.Size = new System.Drawing.Size(77, 19);
            this.lineStyleLabel.TabIndex = 7;
            this.lineStyleLabel.Text = "Line Style";
            // 
            // arrowStyleLabel
            // 
            this.arrowStyleLabel.AutoSize = true;
            this.arrowStyleLabel.Location = new System.Drawing.Point(12, 127);
            this.arrowStyleLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.arrowStyleLabel.Name = "arrowStyleLabel";
            this.arrowStyleLabel.Size = new System.Drawing.Size(92, 19);
            this.arrowStyleLabel.TabIndex = 5;
            this.arrowStyleLabel.Text = "Arrow Style";
            // 
            // elbowPositionComboBox
            // 
            this.elbowPositionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elbowPositionComboBox.EnterMoveNextControl = true;
            this.elbowPositionComboBox.Location = new System.Drawing.Point(137, 88);
            this.elbowPositionComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.elbowPositionComboBox.Name = "elbowPositionComboBox";
            this.elbowPositionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.elbowPositionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.elbowPositionComboBox.PropertyName = null;
            this.elbowPositionComboBox.PropertyValue = null;
            this.elbowPositionComboBox.Size = new System.Drawing.Size(229, 26);
            this.elbowPositionComboBox.TabIndex = 2;
            // 
            // elbowPositionLabel
            // 
            this.elbowPositionLabel.AutoSize = true;
            this.elbowPositionLabel.Location = new System.Drawing.Point(12, 89);
            this.elbowPositionLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.elbowPositionLabel.Name = "elbowPositionLabel";
            this.elbowPositionLabel.Size = new System.Drawing.Size(113, 19);
            this.elbowPositionLabel.TabIndex = 4;
            this.elbowPositionLabel.Text = "Elbow Position";
            // 
            // elbowLengthTextBox
            // 
            this.elbowLengthTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elbowLengthTextBox.EnterMoveNextControl = true;
            this.elbowLengthTextBox.Location = new System.Drawing.Point(137, 50);
            this.elbowLengthTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.elbowLengthTextBox.MaxValue = null;
            this.elbowLengthTextBox.MinValue = null;
            this.elbowLengthTextBox.Name = "elbowLengthTextBox";
            this.elbowLengthTextBox.PropertyName = null;
            this.elbowLengthTextBox.Size = new System.Drawing.Size(229, 26);
            this.elbowLengthTextBox.TabIndex = 1;
            // 
            // elbowLengthLabel
            // 
            this.elbowLengthLabel.AutoSize = true;
            this.elbowLengthLabel.Location = new System.Drawing.Point(12, 51);
            this.elbowLengthLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.elbowLengthLabel.Name = "elbowLengthLabel";
            this.elbowLengthLabel.Size = new System.Drawing.Size(105, 19);
            this.elbowLengthLabel.TabIndex = 2;
            this.elbowLengthLabel.Text = "Elbow Length";
            // 
            // elbowStyleLabel
            // 
            this.elbowStyleLabel.AutoSize = true;
            this.elbowStyleLabel.Location = new System.Drawing.Point(12, 13);
            this.elbowStyleLabel.Margin = new System.Windows.Forms.Padding(6, 7, 6, 6);
            this.elbowStyleLabel.Name = "elbowStyleLabel";
            this.elbowStyleLabel.Size = new System.Drawing.Size(91, 19);
            this.elbowStyleLabel.TabIndex = 0;
            this.elbowStyleLabel.Text = "Elbow Style";
            // 
            // elbowStyleComboBox
            // 
            this.elbowStyleComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elbowStyleComboBox.EnterMoveNextControl = true;
            this.elbowStyleComboBox.Location = new System.Drawing.Point(137, 12);
            this.elbowStyleComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.elbowStyleComboBox.Name = "elbowStyleComboBox";
            this.elbowStyleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.elbowStyleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.elbowStyleComboBox.PropertyName = null;
            this.elbowStyleComboBox.PropertyValue = null;
            this.elbowStyleComboBox.Size = new System.Drawing.Size(229, 26);
            this.elbowStyleComboBox.TabIndex = 0;
            // 
            // arrowStyleButtonEdit
            // 
            this.arrowStyleButtonEdit.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowStyleButtonEdit.Location = new System.Drawing.Point(137, 126);
            this.arrowStyleButtonEdit.Margin = new System.Windows.Forms.Padding(6);
            this.arrowStyleButtonEdit.Name = "arrowStyleButtonEdit";
            this.arrowStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("arrowStyleButtonEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.arrowStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.arrowStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowStyleButtonEdit.Size = new System.Drawing.Size(229, 26);
            this.arrowStyleButtonEdit.TabIndex = 6;
            this.arrowStyleButtonEdit.ToolTip = "   ";
            // 
            // lineStyleEdit
            // 
            this.lineStyleEdit.ComponentCompositionService = null;
            this.lineStyleEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineStyleEdit.LineStyleSettings = null;
            this.lineStyleEdit.Location = new System.Drawing.Point(137, 164);
            this.lineStyleEdit.Margin = new System.Windows.Forms.Padding(6);
            this.lineStyleEdit.Name = "lineStyleEdit";
            this.lineStyleEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("lineStyleEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.lineStyleEdit.Properties.ComponentCompositionService = null;
            this.lineStyleEdit.Properties.LineStyleSettings = null;
            this.lineStyleEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lineStyleEdit.Size = new System.Drawing.Size(229, 26);
            this.lineStyleEdit.TabIndex = 8;
            // 
            // appearanceNavBarGroup
            // 
            this.appearanceNavBarGroup.Caption = "Appearance";
            this.appearanceNavBarGroup.ControlContainer = this.appearanceNavBarGroupControlContainer;
            this.appearanceNavBarGroup.Expanded = true;
            this.appearanceNavBarGroup.GroupClientHeight = 222;
            this.appearanceNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.appearanceNavBarGroup.Name = "appearanceNavBarGroup";
            // 
            // CalloutPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Name = "CalloutPropertiesUI";
            this.Size = new System.Drawing.Size(400, 934);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.sourceNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceNoteItemNumberComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTypeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceComponentParameterComboBox.Properties)).EndInit();
            this.appearanceNavBarGroupControlContainer.ResumeLayout(false);
            this.appearanceTableLayoutPanel.ResumeLayout(false);
            this.appearanceTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.elbowPositionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.elbowStyleComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

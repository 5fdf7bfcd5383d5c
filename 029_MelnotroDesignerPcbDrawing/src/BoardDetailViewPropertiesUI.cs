/*
 * A properties panel for a board detail view, built as a WinForms control. It shows a Label text
 * box, a Display Mode combo and three line style editors (connection, source area border, detail
 * area border) in two nav bar groups, with the common board view groups added in front of them.
 * User edits go from each control's event straight into a setter on the view model. View model
 * changes come back through OnViewModelPropertyValuesChanged, which raises initializingControls so
 * the events those writes cause are ignored. Document option changes reach
 * ActionDocumentOptionsChanged through a callback the constructor sets on the view model.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using System;
using System.ComponentModel;
using DevExpress.XtraNavBar;
using System.Windows.Forms;

namespace Melnotro.Designer.PcbDrawing
{
    internal class BoardDetailViewPropertiesUI : PropertiesUIBase
    {
        /// <summary>
        /// Built from the same view model, but only its nav bar groups are used; the constructor
        /// moves them into this control's nav bar.
        /// </summary>
        CommonBoardViewPropertiesUI commonPropertiesUI;
        /// <summary>
        /// Casts the base class's view model on every access, so it throws InvalidCastException if
        /// ViewModelProperties holds any other type.
        /// </summary>
        protected BoardDetailPropertiesViewModel ViewModel => (BoardDetailPropertiesViewModel)ViewModelProperties;

        /// <summary>
        /// True while view model values are being copied into the controls. Every change handler
        /// returns early while it is set, so these copies are not written back to the view model as
        /// user edits.
        /// </summary>
        bool initializingControls = false;

        private System.ComponentModel.IContainer components;
        private ExtendedNavBarControl navBarControl;
        private NavBarGroupControlContainer viewNavBarGroupControlContainer;
        private NavBarGroup viewNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private NavBarGroupControlContainer stylesNavBarGroupControlContainer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label connectionLineStyleLabel;
        private NavBarGroup stylesNavBarGroup;
        private LineStyleButtonEdit connectionLineStyleButtonEdit;
        private System.Windows.Forms.Label sourceAreaBorderLineStyleLabel;
        private LineStyleButtonEdit sourceAreaBorderLineStyleButtonEdit;
        private System.Windows.Forms.Label detailAreaBorderLineStyleLabel;
        private LineStyleButtonEdit detailAreaBorderLineStyleButtonEdit;
        private System.Windows.Forms.Label labelLabel;
        private StringTextBox labelTextBox;
        private System.Windows.Forms.Label displayModeLabel;
        private PropertyComboBox displayModeComboBox;

        public BoardDetailViewPropertiesUI(IComponentCompositionService componentCompositionService, BoardDetailPropertiesViewModel viewModel) 
            : base(componentCompositionService, viewModel)
        {
            this.commonPropertiesUI = new CommonBoardViewPropertiesUI(componentCompositionService, viewModel);
            // Plain assignment, not +=, so this replaces any callback set on the view model
            // before.
            viewModel.ActionByDocumentOptionsChanged = this.ActionDocumentOptionsChanged;

            // Creates every control; all of the wiring below needs them to exist.
            InitializeComponent();

            SetAllNavBarGroupsToAutoHeight(navBarControl);
            // Each line style editor gets unit conversions, a change handler and the composition
            // service. LineStyleSettings stays null here and is filled only by
            // ActionDocumentOptionsChanged.
            this.connectionLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            this.connectionLineStyleButtonEdit.LineStyleChanged += ConnectionLineStyleButtonEdit_LineStyleChanged;
            this.connectionLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;
            this.sourceAreaBorderLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            this.sourceAreaBorderLineStyleButtonEdit.LineStyleChanged += SourceAreaBorderLineStyleButtonEdit_LineStyleChanged;
            this.sourceAreaBorderLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;
            this.detailAreaBorderLineStyleButtonEdit.UnitConversionsProvider = ViewModel.UnitConversionsProvider;
            this.detailAreaBorderLineStyleButtonEdit.LineStyleChanged += DetailAreaBorderLineStyleButtonEdit_LineStyleChanged;
            this.detailAreaBorderLineStyleButtonEdit.ComponentCompositionService = componentCompositionService;
            this.labelTextBox.PropertyValueChangeCommitted += LabelTextBox_PropertyValueChangeCommitted;
            this.displayModeComboBox.PropertyValueChangeCommitted += DisplayModeComboBox_PropertyValueChangeCommitted;
            this.displayModeComboBox.Items = ViewModel.DisplayModeItems;
            // addToFront puts the common groups above View and Styles.
            this.MoveAllGroupsFromOtherNavBar(commonPropertiesUI.GetNavBar(), this.navBarControl, addToFront: true);
        }

        /// <summary>
        /// Unboxes the committed value to the enum; the combo's items come from
        /// ViewModel.DisplayModeItems.
        /// </summary>
        private void DisplayModeComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.DisplayMode = (BoardDetailViewDisplayMode)this.displayModeComboBox.PropertyValue;
        }

        /// <summary>
        /// The three line style handlers differ only in their target, and each copies the editor's
        /// whole LineStyle into the view model.
        /// </summary>
        private void ConnectionLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.ConnectionLineStyle = this.connectionLineStyleButtonEdit.LineStyle;
        }

        private void SourceAreaBorderLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.SourceAreaBorderLineStyle = this.sourceAreaBorderLineStyleButtonEdit.LineStyle;
        }

        private void LabelTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.Label = this.labelTextBox.PropertyValue;
        }

        private void DetailAreaBorderLineStyleButtonEdit_LineStyleChanged(object sender, EventArgs e)
        {
            if (initializingControls)
                return;

            ViewModel.DetailAreaBorderLineStyle = this.detailAreaBorderLineStyleButtonEdit.LineStyle;
        }

        /// <summary>
        /// Refreshes every editor on any view model change, whatever e.PropertyName is. The flag is
        /// cleared in finally, so an exception from a setter cannot leave all handlers muted.
        /// </summary>
        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            initializingControls = true;

            try
            {
                this.labelTextBox.PropertyValue = ViewModel.Label;
                this.sourceAreaBorderLineStyleButtonEdit.LineStyle = ViewModel.SourceAreaBorderLineStyle;
                this.detailAreaBorderLineStyleButtonEdit.LineStyle = ViewModel.DetailAreaBorderLineStyle;
                this.connectionLineStyleButtonEdit.LineStyle = ViewModel.ConnectionLineStyle;
                this.displayModeComboBox.PropertyValue = ViewModel.DisplayMode;
            }
            finally
            {
                initializingControls = false;
            }
        }

        /// <summary>
        /// Pushes the document's line style settings into all three editors on every option change.
        /// When LineStyleSettings itself changed, an editor is repainted only if its style refers
        /// to a dash pattern or thickness preset by id. For example, a style with only
        /// ThicknessPresetId set repaints, while one with neither id set does not.
        /// </summary>
        void ActionDocumentOptionsChanged(DrawingDocument document, PropertyChangedEventArgs e)
        {
            sourceAreaBorderLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            detailAreaBorderLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            connectionLineStyleButtonEdit.LineStyleSettings = ViewModel.DocumentLineStyleSettings;
            if (e.PropertyName == nameof(DrawingDocumentOptions.LineStyleSettings))
            {
                if (ViewModel.SourceAreaBorderLineStyle.DashPatternPresetId.HasValue ||
                    ViewModel.SourceAreaBorderLineStyle.ThicknessPresetId.HasValue)
                    sourceAreaBorderLineStyleButtonEdit.Invalidate();

                if (ViewModel.DetailAreaBorderLineStyle.DashPatternPresetId.HasValue ||
                    ViewModel.DetailAreaBorderLineStyle.ThicknessPresetId.HasValue)
                    detailAreaBorderLineStyleButtonEdit.Invalidate();

                if (ViewModel.ConnectionLineStyle.DashPatternPresetId.HasValue ||
                    ViewModel.ConnectionLineStyle.ThicknessPresetId.HasValue)
                    connectionLineStyleButtonEdit.Invalidate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on the explicit Dispose path (disposing true), not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the View group (Label and Display Mode rows) and the Styles group (three line
        /// style rows). Each group is a two-column table whose second column takes the remaining
        /// width. The BeginInit and SuspendLayout calls at the start are matched by EndInit and
        /// ResumeLayout at the end, so layout is deferred until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.viewNavBarGroup = new NavBarGroup();
            this.viewNavBarGroupControlContainer = new NavBarGroupControlContainer();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.displayModeComboBox = new PropertyComboBox();
            this.displayModeLabel = new System.Windows.Forms.Label();
            this.labelTextBox = new StringTextBox();
            this.labelLabel = new System.Windows.Forms.Label();
            this.stylesNavBarGroupControlContainer = new NavBarGroupControlContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.connectionLineStyleLabel = new System.Windows.Forms.Label();
            this.connectionLineStyleButtonEdit = new LineStyleButtonEdit();
            this.sourceAreaBorderLineStyleLabel = new System.Windows.Forms.Label();
            this.sourceAreaBorderLineStyleButtonEdit = new LineStyleButtonEdit();
            this.detailAreaBorderLineStyleLabel = new System.Windows.Forms.Label();
            this.detailAreaBorderLineStyleButtonEdit = new LineStyleButtonEdit();
            this.stylesNavBarGroup = new NavBarGroup();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.viewNavBarGroupControlContainer.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayModeComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTextBox.Properties)).BeginInit();
            this.stylesNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceAreaBorderLineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailAreaBorderLineStyleButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.viewNavBarGroupControlContainer);
            this.navBarControl.Controls.Add(this.stylesNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup,
            this.stylesNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 252;
            this.navBarControl.Size = new System.Drawing.Size(252, 639);
            this.navBarControl.TabIndex = 0;
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.viewNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 62;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // viewNavBarGroupControlContainer
            // 
            this.viewNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.viewNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.viewNavBarGroupControlContainer.Controls.Add(this.viewTableLayoutPanel);
            this.viewNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.viewNavBarGroupControlContainer.Name = "viewNavBarGroupControlContainer";
            this.viewNavBarGroupControlContainer.Size = new System.Drawing.Size(230, 61);
            this.viewNavBarGroupControlContainer.TabIndex = 1;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.displayModeComboBox, 1, 1);
            this.viewTableLayoutPanel.Controls.Add(this.displayModeLabel, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.labelTextBox, 1, 0);
            this.viewTableLayoutPanel.Controls.Add(this.labelLabel, 0, 0);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.viewTableLayoutPanel.RowCount = 2;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(230, 61);
            this.viewTableLayoutPanel.TabIndex = 0;
            // 
            // displayModeComboBox
            // 
            this.displayModeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayModeComboBox.EnterMoveNextControl = true;
            this.displayModeComboBox.Location = new System.Drawing.Point(86, 36);
            this.displayModeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.displayModeComboBox.Name = "displayModeComboBox";
            this.displayModeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.displayModeComboBox.PropertyName = null;
            this.displayModeComboBox.PropertyValue = null;
            this.displayModeComboBox.Size = new System.Drawing.Size(136, 20);
            this.displayModeComboBox.TabIndex = 6;
            // 
            // displayModeLabel
            // 
            this.displayModeLabel.AutoSize = true;
            this.displayModeLabel.Location = new System.Drawing.Point(8, 36);
            this.displayModeLabel.Margin = new System.Windows.Forms.Padding(4);
            this.displayModeLabel.Name = "displayModeLabel";
            this.displayModeLabel.Size = new System.Drawing.Size(70, 13);
            this.displayModeLabel.TabIndex = 5;
            this.displayModeLabel.Text = "Display Mode";
            // 
            // labelTextBox
            // 
            this.labelTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTextBox.EnterMoveNextControl = true;
            this.labelTextBox.Location = new System.Drawing.Point(86, 8);
            this.labelTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.labelTextBox.Name = "labelTextBox";
            this.labelTextBox.PropertyName = null;
            this.labelTextBox.Size = new System.Drawing.Size(136, 20);
            this.labelTextBox.TabIndex = 4;
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.Location = new System.Drawing.Point(8, 8);
            this.labelLabel.Margin = new System.Windows.Forms.Padding(4);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(32, 13);
            this.labelLabel.TabIndex = 3;
            this.labelLabel.Text = "Label";
            // 
            // stylesNavBarGroupControlContainer
            // 
            this.stylesNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.stylesNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.stylesNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel1);
            this.stylesNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.stylesNavBarGroupControlContainer.Name = "stylesNavBarGroupControlContainer";
            this.stylesNavBarGroupControlContainer.Size = new System.Drawing.Size(230, 96);
            this.stylesNavBarGroupControlContainer.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.connectionLineStyleLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.connectionLineStyleButtonEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.sourceAreaBorderLineStyleLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.sourceAreaBorderLineStyleButtonEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.detailAreaBorderLineStyleLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.detailAreaBorderLineStyleButtonEdit, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(230, 96);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // connectionLineStyleLabel
            // 
            this.connectionLineStyleLabel.AutoSize = true;
            this.connectionLineStyleLabel.Location = new System.Drawing.Point(8, 8);
            this.connectionLineStyleLabel.Margin = new System.Windows.Forms.Padding(4);
            this.connectionLineStyleLabel.Name = "connectionLineStyleLabel";
            this.connectionLineStyleLabel.Size = new System.Drawing.Size(110, 13);
            this.connectionLineStyleLabel.TabIndex = 1;
            this.connectionLineStyleLabel.Text = "Connection Line Style";
            // 
            // connectionLineStyleButtonEdit
            // 
            this.connectionLineStyleButtonEdit.ComponentCompositionService = null;
            this.connectionLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.connectionLineStyleButtonEdit.LineStyleSettings = null;
            this.connectionLineStyleButtonEdit.Location = new System.Drawing.Point(140, 8);
            this.connectionLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.connectionLineStyleButtonEdit.Name = "connectionLineStyleButtonEdit";
            this.connectionLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.connectionLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.connectionLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.connectionLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.connectionLineStyleButtonEdit.Size = new System.Drawing.Size(82, 20);
            this.connectionLineStyleButtonEdit.TabIndex = 2;
            // 
            // sourceAreaBorderLineStyleLabel
            // 
            this.sourceAreaBorderLineStyleLabel.AutoSize = true;
            this.sourceAreaBorderLineStyleLabel.Location = new System.Drawing.Point(8, 36);
            this.sourceAreaBorderLineStyleLabel.Margin = new System.Windows.Forms.Padding(4);
            this.sourceAreaBorderLineStyleLabel.Name = "sourceAreaBorderLineStyleLabel";
            this.sourceAreaBorderLineStyleLabel.Size = new System.Drawing.Size(124, 13);
            this.sourceAreaBorderLineStyleLabel.TabIndex = 1;
            this.sourceAreaBorderLineStyleLabel.Text = "Source Border Line Style";
            // 
            // sourceAreaBorderLineStyleButtonEdit
            // 
            this.sourceAreaBorderLineStyleButtonEdit.ComponentCompositionService = null;
            this.sourceAreaBorderLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceAreaBorderLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.sourceAreaBorderLineStyleButtonEdit.LineStyleSettings = null;
            this.sourceAreaBorderLineStyleButtonEdit.Location = new System.Drawing.Point(140, 36);
            this.sourceAreaBorderLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.sourceAreaBorderLineStyleButtonEdit.Name = "sourceAreaBorderLineStyleButtonEdit";
            this.sourceAreaBorderLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sourceAreaBorderLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.sourceAreaBorderLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.sourceAreaBorderLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.sourceAreaBorderLineStyleButtonEdit.Size = new System.Drawing.Size(82, 20);
            this.sourceAreaBorderLineStyleButtonEdit.TabIndex = 2;
            // 
            // detailAreaBorderLineStyleLabel
            // 
            this.detailAreaBorderLineStyleLabel.AutoSize = true;
            this.detailAreaBorderLineStyleLabel.Location = new System.Drawing.Point(8, 64);
            this.detailAreaBorderLineStyleLabel.Margin = new System.Windows.Forms.Padding(4);
            this.detailAreaBorderLineStyleLabel.Name = "detailAreaBorderLineStyleLabel";
            this.detailAreaBorderLineStyleLabel.Size = new System.Drawing.Size(118, 13);
            this.detailAreaBorderLineStyleLabel.TabIndex = 1;
            this.detailAreaBorderLineStyleLabel.Text = "Detail Border Line Style";
            // 
            // detailAreaBorderLineStyleButtonEdit
            // 
            this.detailAreaBorderLineStyleButtonEdit.ComponentCompositionService = null;
            this.detailAreaBorderLineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailAreaBorderLineStyleButtonEdit.EditValue = "#FF000000 ";
            this.detailAreaBorderLineStyleButtonEdit.LineStyleSettings = null;
            this.detailAreaBorderLineStyleButtonEdit.Location = new System.Drawing.Point(140, 64);
            this.detailAreaBorderLineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.detailAreaBorderLineStyleButtonEdit.Name = "detailAreaBorderLineStyleButtonEdit";
            this.detailAreaBorderLineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.detailAreaBorderLineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.detailAreaBorderLineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.detailAreaBorderLineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.detailAreaBorderLineStyleButtonEdit.Size = new System.Drawing.Size(82, 20);
            this.detailAreaBorderLineStyleButtonEdit.TabIndex = 2;
            // 
            // stylesNavBarGroup
            // 
            this.stylesNavBarGroup.Caption = "Styles";
            this.stylesNavBarGroup.ControlContainer = this.stylesNavBarGroupControlContainer;
            this.stylesNavBarGroup.Expanded = true;
            this.stylesNavBarGroup.GroupClientHeight = 97;
            this.stylesNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.stylesNavBarGroup.Name = "stylesNavBarGroup";
            // 
            // BoardDetailViewPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BoardDetailViewPropertiesUI";
            this.Size = new System.Drawing.Size(252, 639);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.viewNavBarGroupControlContainer.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.displayModeComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTextBox.Properties)).EndInit();
            this.stylesNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceAreaBorderLineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailAreaBorderLineStyleButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

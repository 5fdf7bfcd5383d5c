/*
 * Edits linear dimension properties through a LinearDimensionPropertiesViewModel: text position,
 * arrow position and an optional additional text, alongside nav bar groups taken from two shared
 * dimension editors. Edits made in the controls are written into the view model, and view model
 * change notifications are written back into the controls. The initializingControls flag is set
 * only during that write-back, so the control events it raises do not echo values into the view
 * model. The view model constructor creates both shared editors before calling Initialize, because
 * Initialize moves their nav bar groups into this control.
 */
using System;
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;

namespace Melnotro.Designer.PcbDrawing
{
    internal class LinearDimensionPropertiesUI : PropertiesUIBase
    {
        #region Fields

        /// <summary>
        /// Shared editor bound to the same view model; Initialize moves its nav bar groups into
        /// navBarControl, and OnViewModelPropertyValuesChanged gives it the item list when Items
        /// changes.
        /// </summary>
        private readonly CommonLengthDimensionPropertiesUI<LinearDimensionDocumentItem> commonLengthDimensionPropertiesUI;
        private readonly CommonDimensionPropertiesUI<LinearDimensionDocumentItem> commonDimensionPropertiesUI;
        /// <summary>
        /// True only while OnViewModelPropertyValuesChanged writes into the controls; every change
        /// handler returns early while it is set.
        /// </summary>
        private bool initializingControls;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds only the designer layout; no shared editors are created and no control events are
        /// wired.
        /// </summary>
        public LinearDimensionPropertiesUI()
        {
            InitializeComponent();
        }

        public LinearDimensionPropertiesUI(
            IComponentCompositionService componentCompositionService,
            LinearDimensionPropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            commonDimensionPropertiesUI = new CommonDimensionPropertiesUI<LinearDimensionDocumentItem>(
                componentCompositionService, ViewModel);

            commonLengthDimensionPropertiesUI = new CommonLengthDimensionPropertiesUI<LinearDimensionDocumentItem>(
                componentCompositionService, ViewModel);

            Initialize();
        }

        #endregion

        #region Properties

        protected LinearDimensionPropertiesViewModel ViewModel
        {
            get
            {
                // The cast throws InvalidCastException if the base holds any other view model
                // type.
                return (LinearDimensionPropertiesViewModel)ViewModelProperties;
            }
        }

        #endregion

        #region Methods

        private void Initialize()
        {
            InitializeComponent();

            SetAllNavBarGroupsToAutoHeight(navBarControl);

            // Combo box choices come from the view model's lists, so what is offered follows the
            // view model.
            textPositionComboBox.Items = ViewModel.LinearDimensionTextPositionItems;
            textPositionComboBox.PropertyValueChangeCommitted += TextPositionComboBox_PropertyValueChangeCommitted;

            arrowPositionPropertyComboBox.Items = ViewModel.LinearDimensionArrowPositionItems;
            arrowPositionPropertyComboBox.PropertyValueChangeCommitted += ArrowPositionPropertyComboBox_PropertyValueChangeCommitted;

            // Common dimension groups are moved before the length dimension groups, which fixes
            // their order in the nav bar; the two calls differ only in the last argument, false
            // then true.
            MoveAllGroupsFromOtherNavBar(commonDimensionPropertiesUI.GetNavBar(), navBarControl, false);
            MoveAllGroupsFromOtherNavBar(commonLengthDimensionPropertiesUI.GetNavBar(), navBarControl, true);

            // Handlers are wired only after the groups are moved and the items are set.
            additionalTextTextBox.PropertyValueChangeCommitted += AdditionalTextTextBox_PropertyValueChangeCommitted;
            showAdditionalTextCheckBox.CheckedChanged += ShowAdditionalTextCheckBox_CheckedChanged;

            ApplyUiMode();
        }

        private void ApplyUiMode()
        {
        }

        private void TextPositionComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls) return;
            // The unboxing cast requires PropertyValue to hold a LinearDimensionTextPosition; a
            // null value throws.
            ViewModel.TextPosition = (LinearDimensionTextPosition)textPositionComboBox.PropertyValue;
        }

        private void ArrowPositionPropertyComboBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls) return;
            ViewModel.ArrowPosition = (LinearDimensionArrowPosition)arrowPositionPropertyComboBox.PropertyValue;
        }

        private void AdditionalTextTextBox_PropertyValueChangeCommitted(object sender, EventArgs e)
        {
            if (initializingControls) return;
            ViewModel.AdditionalText = additionalTextTextBox.PropertyValue;
        }

        private void ShowAdditionalTextCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (initializingControls) return;
            ViewModel.ShowAdditionalText = showAdditionalTextCheckBox.Checked;
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before any control is touched, so changes made below are not sent back to the
            // view model.
            initializingControls = true;

            try
            {
                // The item list is forwarded to the shared editors only when the notification
                // names Items.
                if (e.PropertyName == "Items")
                {
                    commonDimensionPropertiesUI.Items = Items;
                    commonLengthDimensionPropertiesUI.Items = Items;
                }

                // For any notification, all four controls are refreshed from the view model, but
                // only when a model is present.
                if (ViewModel?.Model != null)
                {
                    // In PrimitiveDefaults mode there is no dimension value to show, so it is
                    // skipped.
                    if (ViewModel.UiMode != PropertiesEditingUiMode.PrimitiveDefaults)
                        commonLengthDimensionPropertiesUI.SetDimensionValue(ViewModel.DimensionValue);
                    
                    arrowPositionPropertyComboBox.PropertyValue = ViewModel.ArrowPosition;
                    // Text position is shown through SelectedItem, while arrow position goes
                    // through PropertyValue.
                    textPositionComboBox.SelectedItem = ViewModel.TextPosition;
                    showAdditionalTextCheckBox.Checked = ViewModel.ShowAdditionalText;
                    additionalTextTextBox.PropertyValue = ViewModel.AdditionalText;
                }
            }
            finally
            {
                // Cleared in finally so an exception during refresh does not leave later user
                // edits ignored.
                initializingControls = false;
            }
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal comes from Dispose
            // rather than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.navBarControl = new ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.textNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.arrowPositionPropertyComboBox = new PropertyComboBox();
            this.arrowPositionLabel = new System.Windows.Forms.Label();
            this.textPositionComboBox = new PropertyComboBox();
            this.textPositionLabel = new System.Windows.Forms.Label();
            this.showAdditionalTextCheckBox = new System.Windows.Forms.CheckBox();
            this.additionalTextTextBox = new StringTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.textNavBarGroupControlContainer.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionPropertyComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPositionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalTextTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.textNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 281;
            this.navBarControl.Size = new System.Drawing.Size(281, 899);
            this.navBarControl.TabIndex = 79;
            this.navBarControl.Text = "navBarControl1";
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.textNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 90;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // textNavBarGroupControlContainer
            // 
            this.textNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.textNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.textNavBarGroupControlContainer.Controls.Add(this.tableLayoutPanel2);
            this.textNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2);
            this.textNavBarGroupControlContainer.Name = "textNavBarGroupControlContainer";
            this.textNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 89);
            this.textNavBarGroupControlContainer.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.arrowPositionPropertyComboBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.arrowPositionLabel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textPositionComboBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.textPositionLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.showAdditionalTextCheckBox, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.additionalTextTextBox, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(259, 89);
            this.tableLayoutPanel2.TabIndex = 77;
            // 
            // arrowPositionPropertyComboBox
            // 
            this.arrowPositionPropertyComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowPositionPropertyComboBox.EnterMoveNextControl = true;
            this.arrowPositionPropertyComboBox.Location = new System.Drawing.Point(141, 36);
            this.arrowPositionPropertyComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.arrowPositionPropertyComboBox.Name = "arrowPositionPropertyComboBox";
            this.arrowPositionPropertyComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.arrowPositionPropertyComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowPositionPropertyComboBox.PropertyName = null;
            this.arrowPositionPropertyComboBox.PropertyValue = null;
            this.arrowPositionPropertyComboBox.Size = new System.Drawing.Size(110, 20);
            this.arrowPositionPropertyComboBox.TabIndex = 64;
            // 
            // arrowPositionLabel
            // 
            this.arrowPositionLabel.AutoSize = true;
            this.arrowPositionLabel.Location = new System.Drawing.Point(8, 37);
            this.arrowPositionLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.arrowPositionLabel.Name = "arrowPositionLabel";
            this.arrowPositionLabel.Size = new System.Drawing.Size(74, 13);
            this.arrowPositionLabel.TabIndex = 63;
            this.arrowPositionLabel.Text = "Arrow Position";
            // 
            // textPositionComboBox
            // 
            this.textPositionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPositionComboBox.EnterMoveNextControl = true;
            this.textPositionComboBox.Location = new System.Drawing.Point(141, 8);
            this.textPositionComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.textPositionComboBox.Name = "textPositionComboBox";
            this.textPositionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textPositionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.textPositionComboBox.PropertyName = null;
            this.textPositionComboBox.PropertyValue = null;
            this.textPositionComboBox.Size = new System.Drawing.Size(110, 20);
            this.textPositionComboBox.TabIndex = 62;
            // 
            // textPositionLabel
            // 
            this.textPositionLabel.AutoSize = true;
            this.textPositionLabel.Location = new System.Drawing.Point(8, 10);
            this.textPositionLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.textPositionLabel.Name = "textPositionLabel";
            this.textPositionLabel.Size = new System.Drawing.Size(68, 13);
            this.textPositionLabel.TabIndex = 0;
            this.textPositionLabel.Text = "Text Position";
            // 
            // showAdditionalTextCheckBox
            // 
            this.showAdditionalTextCheckBox.AutoSize = true;
            this.showAdditionalTextCheckBox.Location = new System.Drawing.Point(6, 62);
            this.showAdditionalTextCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.showAdditionalTextCheckBox.Name = "showAdditionalTextCheckBox";
            this.showAdditionalTextCheckBox.Size = new System.Drawing.Size(129, 17);
            this.showAdditionalTextCheckBox.TabIndex = 65;
            this.showAdditionalTextCheckBox.Text = "Show Additional Text:";
            this.showAdditionalTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // additionalTextTextBox
            // 
            this.additionalTextTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalTextTextBox.EnterMoveNextControl = true;
            this.additionalTextTextBox.Location = new System.Drawing.Point(139, 62);
            this.additionalTextTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.additionalTextTextBox.Name = "additionalTextTextBox";
            this.additionalTextTextBox.PropertyName = null;
            this.additionalTextTextBox.Size = new System.Drawing.Size(114, 20);
            this.additionalTextTextBox.TabIndex = 66;
            // 
            // LinearDimensionPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LinearDimensionPropertiesUI";
            this.Size = new System.Drawing.Size(281, 899);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.textNavBarGroupControlContainer.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionPropertyComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPositionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.additionalTextTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer textNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private PropertyComboBox textPositionComboBox;
        private System.Windows.Forms.Label textPositionLabel;
        private System.Windows.Forms.Label arrowPositionLabel;
        private PropertyComboBox arrowPositionPropertyComboBox;
        private System.Windows.Forms.CheckBox showAdditionalTextCheckBox;
        private StringTextBox additionalTextTextBox;
    }
}

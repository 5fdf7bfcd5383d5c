using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

namespace Melnotro.Designer.PcbDrawing
{
    internal class RadialDimensionPropertiesUI : PropertiesUIBase
    {
        private readonly CommonLengthDimensionPropertiesUI<RadialDimensionDocumentItem> commonLengthDimensionPropertiesUI;
        private readonly CommonDimensionPropertiesUI<RadialDimensionDocumentItem> commonDimensionPropertiesUI;
        private bool initializingControls;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected RadialDimensionPropertiesViewModel ViewModel
        {
            get { return (RadialDimensionPropertiesViewModel)ViewModelProperties; }
        }

        public RadialDimensionPropertiesUI()
        {
            InitializeComponent();
        }

        public RadialDimensionPropertiesUI(IComponentCompositionService componentCompositionService, RadialDimensionPropertiesViewModel viewModel)
            : base(componentCompositionService, viewModel)
        {
            commonDimensionPropertiesUI = new CommonDimensionPropertiesUI<RadialDimensionDocumentItem>(componentCompositionService, ViewModel);
            commonLengthDimensionPropertiesUI = new CommonLengthDimensionPropertiesUI<RadialDimensionDocumentItem>(componentCompositionService, ViewModel);

            Initialize();
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.navBarControl = new ExtendedNavBarControl();
            this.viewNavBarGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.viewNavBarGroupControlContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.additionalTextTextBox = new StringTextBox();
            this.showAdditionalTextCheckBox = new System.Windows.Forms.CheckBox();
            this.arrowPositionComboBox = new PropertyComboBox();
            this.arrowPositionLabel = new System.Windows.Forms.Label();
            this.textPositionComboBox = new PropertyComboBox();
            this.textPositionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.viewNavBarGroupControlContainer.SuspendLayout();
            this.viewTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalTextTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPositionComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.viewNavBarGroup;
            this.navBarControl.Controls.Add(this.viewNavBarGroupControlContainer);
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.viewNavBarGroup});
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.navBarControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 281;
            this.navBarControl.Size = new System.Drawing.Size(281, 899);
            this.navBarControl.TabIndex = 79;
            this.navBarControl.Text = "navBarControl1";
            // 
            // viewNavBarGroup
            // 
            this.viewNavBarGroup.Caption = "View";
            this.viewNavBarGroup.ControlContainer = this.viewNavBarGroupControlContainer;
            this.viewNavBarGroup.Expanded = true;
            this.viewNavBarGroup.GroupClientHeight = 96;
            this.viewNavBarGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.viewNavBarGroup.Name = "viewNavBarGroup";
            // 
            // viewNavBarGroupControlContainer
            // 
            this.viewNavBarGroupControlContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.viewNavBarGroupControlContainer.Appearance.Options.UseBackColor = true;
            this.viewNavBarGroupControlContainer.Controls.Add(this.viewTableLayoutPanel);
            this.viewNavBarGroupControlContainer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.viewNavBarGroupControlContainer.Name = "viewNavBarGroupControlContainer";
            this.viewNavBarGroupControlContainer.Size = new System.Drawing.Size(259, 95);
            this.viewNavBarGroupControlContainer.TabIndex = 3;
            // 
            // viewTableLayoutPanel
            // 
            this.viewTableLayoutPanel.ColumnCount = 2;
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.viewTableLayoutPanel.Controls.Add(this.additionalTextTextBox, 1, 2);
            this.viewTableLayoutPanel.Controls.Add(this.showAdditionalTextCheckBox, 0, 2);
            this.viewTableLayoutPanel.Controls.Add(this.arrowPositionComboBox, 1, 1);
            this.viewTableLayoutPanel.Controls.Add(this.arrowPositionLabel, 0, 1);
            this.viewTableLayoutPanel.Controls.Add(this.textPositionComboBox, 1, 0);
            this.viewTableLayoutPanel.Controls.Add(this.textPositionLabel, 0, 0);
            this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.viewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
            this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.viewTableLayoutPanel.RowCount = 3;
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.viewTableLayoutPanel.Size = new System.Drawing.Size(259, 95);
            this.viewTableLayoutPanel.TabIndex = 77;
            // 
            // additionalTextTextBox
            // 
            this.additionalTextTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.additionalTextTextBox.EnterMoveNextControl = true;
            this.additionalTextTextBox.Location = new System.Drawing.Point(145, 64);
            this.additionalTextTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.additionalTextTextBox.Name = "additionalTextTextBox";
            this.additionalTextTextBox.PropertyName = null;
            this.additionalTextTextBox.Size = new System.Drawing.Size(106, 20);
            this.additionalTextTextBox.TabIndex = 6;
            // 
            // showAdditionalTextCheckBox
            // 
            this.showAdditionalTextCheckBox.AutoSize = true;
            this.showAdditionalTextCheckBox.Location = new System.Drawing.Point(8, 64);
            this.showAdditionalTextCheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.showAdditionalTextCheckBox.Name = "showAdditionalTextCheckBox";
            this.showAdditionalTextCheckBox.Size = new System.Drawing.Size(129, 17);
            this.showAdditionalTextCheckBox.TabIndex = 5;
            this.showAdditionalTextCheckBox.Text = "Show Additional Text:";
            this.showAdditionalTextCheckBox.UseVisualStyleBackColor = true;
            // 
            // arrowPositionComboBox
            // 
            this.arrowPositionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arrowPositionComboBox.EnterMoveNextControl = true;
            this.arrowPositionComboBox.Location = new System.Drawing.Point(145, 36);
            this.arrowPositionComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.arrowPositionComboBox.Name = "arrowPositionComboBox";
            this.arrowPositionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.arrowPositionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.arrowPositionComboBox.PropertyName = null;
            this.arrowPositionComboBox.PropertyValue = null;
            this.arrowPositionComboBox.Size = new System.Drawing.Size(106, 20);
            this.arrowPositionComboBox.TabIndex = 65;
            // 
            // arrowPositionLabel
            // 
            this.arrowPositionLabel.AutoSize = true;
            this.arrowPositionLabel.Location = new System.Drawing.Point(8, 37);
            this.arrowPositionLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.arrowPositionLabel.Name = "arrowPositionLabel";
            this.arrowPositionLabel.Size = new System.Drawing.Size(74, 13);
            this.arrowPositionLabel.TabIndex = 64;
            this.arrowPositionLabel.Text = "Arrow Position";
            // 
            // textPositionComboBox
            // 
            this.textPositionComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPositionComboBox.EnterMoveNextControl = true;
            this.textPositionComboBox.Location = new System.Drawing.Point(145, 8);
            this.textPositionComboBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textPositionComboBox.Name = "textPositionComboBox";
            this.textPositionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textPositionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.textPositionComboBox.PropertyName = null;
            this.textPositionComboBox.PropertyValue = null;
            this.textPositionComboBox.Size = new System.Drawing.Size(106, 20);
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
            // RadialDimensionPropertiesUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.navBarControl);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "RadialDimensionPropertiesUI";
            this.Size = new System.Drawing.Size(281, 899);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.viewNavBarGroupControlContainer.ResumeLayout(false);
            this.viewTableLayoutPanel.ResumeLayout(false);
            this.viewTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.additionalTextTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrowPositionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPositionComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private ExtendedNavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer viewNavBarGroupControlContainer;
        private DevExpress.XtraNavBar.NavBarGroup viewNavBarGroup;
        private System.Windows.Forms.TableLayoutPanel viewTableLayoutPanel;
        private PropertyComboBox textPositionComboBox;
        private System.Windows.Forms.Label textPositionLabel;
        private System.Windows.Forms.Label arrowPositionLabel;
        private PropertyComboBox arrowPositionComboBox;
        private System.Windows.Forms.CheckBox showAdditionalTextCheckBox;
        private StringTextBox additionalTextTextBox;

        #endregion

        private void Initialize()
        {
            InitializeComponent();

            SetAllNavBarGroupsToAutoHeight(navBarControl);

            arrowPositionComboBox.Items = ViewModel.RadialDimensionArrowPositionItems;
            arrowPositionComboBox.PropertyValueChangeCommitted += ArrowPositionComboBox_PropertyValueChangeCommitted;

            textPositionComboBox.Items = ViewModel.RadialDimensionTextPositionItems;
            textPositionComboBox.PropertyValueChangeCommitted += TextPositionComboBox_PropertyValueChangeCommitted;

            additionalTextTextBox.PropertyValueChangeCommitted += AdditionalTextTextBox_PropertyValueChangeCommitted;
            showAdditionalTextCheckBox.CheckedChanged += ShowAdditionalTextCheckBox_CheckedChanged;

            MoveAllGroupsFromOtherNavBar(commonDimensionPropertiesUI.GetNavBar(), navBarControl, false);
            MoveAllGroupsFromOtherNavBar(commonLengthDimensionPropertiesUI.GetNavBar(), navBarControl, true);
        }

        private void TextPositionComboBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }
            ViewModel.TextPosition = (RadialDimensionTextPosition) textPositionComboBox.PropertyValue;
        }

        private void AdditionalTextTextBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }
            ViewModel.AdditionalText = additionalTextTextBox.PropertyValue;
        }

        private void ShowAdditionalTextCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }
            ViewModel.ShowAdditionalText = showAdditionalTextCheckBox.Checked;
        }

        private void ArrowPositionComboBox_PropertyValueChangeCommitted(object sender, System.EventArgs e)
        {
            if (initializingControls)
            {
                return;
            }
            ViewModel.ArrowPosition = (RadialDimensionArrowPosition)arrowPositionComboBox.PropertyValue;
        }

        protected override void OnViewModelPropertyValuesChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            initializingControls = true;
            try
            {
                if (e.PropertyName == nameof(Items))
                {
                    commonDimensionPropertiesUI.Items = Items;
                    commonLengthDimensionPropertiesUI.Items = Items;
                }

                if (ViewModel?.Model != null)
                {
                    if (ViewModel.UiMode != PropertiesEditingUiMode.PrimitiveDefaults)
                    {
                        commonLengthDimensionPropertiesUI.SetDimensionValue(ViewModel.DimensionValue);
                    }
                    textPositionComboBox.SelectedItem = ViewModel.TextPosition;
                    arrowPositionComboBox.SelectedItem = ViewModel.ArrowPosition;
                    showAdditionalTextCheckBox.Checked = ViewModel.ShowAdditionalText;
                    additionalTextTextBox.PropertyValue = ViewModel.AdditionalText;
                }
            }
            finally
            {
                initializingControls = false;
            }
        }
    }
}

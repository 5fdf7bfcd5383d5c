/*
 * Lays out the layer stack dialog: a bordered panel holding the layer grid and, below it, three
 * group boxes for the pattern fill, the total row and the column captions, plus OK and Cancel
 * buttons. Every control event is wired to a handler in the logic part of this class.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.LayerStackLegend;

partial class LayerStackConfigurations
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Each grid column's Tag carries the column id that the logic part reads. These designer
    /// columns are cleared and rebuilt by FillDataGrid during construction. Cancel closes through
    /// its DialogResult and CancelButton, and OK through the Apply handler.
    /// </summary>
    private void InitializeComponent()
    {
        this.Panel_Border = new System.Windows.Forms.Panel();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.label4 = new System.Windows.Forms.Label();
        this.fillStyle = new global::Melnotro.Designer.PcbDrawing.FillStyleButtonEdit();
        this.checkUseBoardColor = new DevExpress.XtraEditors.CheckEdit();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.textTotalValue = new DevExpress.XtraEditors.TextEdit();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.textTotalName = new DevExpress.XtraEditors.TextEdit();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.checkedColumns = new DevExpress.XtraEditors.CheckedComboBoxEdit();
        this.textCaptionName = new DevExpress.XtraEditors.TextEdit();
        this.dataGrid = new DevExpress.XtraGrid.GridControl();
        this.dataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.columnVisible = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnPattern = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnDielectric = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnGerber = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnMaterial = new DevExpress.XtraGrid.Columns.GridColumn();
        this.columnThickness = new DevExpress.XtraGrid.Columns.GridColumn();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.Panel_Border.SuspendLayout();
        this.groupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fillStyle.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkUseBoardColor.Properties)).BeginInit();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textTotalValue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textTotalName.Properties)).BeginInit();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkedColumns.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textCaptionName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
        this.SuspendLayout();
        // 
        // Panel_Border
        // 
        this.Panel_Border.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.Panel_Border.Controls.Add(this.groupBox3);
        this.Panel_Border.Controls.Add(this.groupBox2);
        this.Panel_Border.Controls.Add(this.groupBox1);
        this.Panel_Border.Controls.Add(this.dataGrid);
        this.Panel_Border.Location = new System.Drawing.Point(0, 0);
        this.Panel_Border.Name = "Panel_Border";
        this.Panel_Border.Padding = new System.Windows.Forms.Padding(8);
        this.Panel_Border.Size = new System.Drawing.Size(914, 440);
        this.Panel_Border.TabIndex = 20;
        this.Panel_Border.Resize += new System.EventHandler(this.Panel_Border_Resize);
        // 
        // groupBox3
        // 
        this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.groupBox3.Controls.Add(this.label4);
        this.groupBox3.Controls.Add(this.fillStyle);
        this.groupBox3.Controls.Add(this.checkUseBoardColor);
        this.groupBox3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this.groupBox3.Location = new System.Drawing.Point(12, 347);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(218, 81);
        this.groupBox3.TabIndex = 9;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Pattern";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.label4.Location = new System.Drawing.Point(6, 35);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(22, 13);
        this.label4.TabIndex = 5;
        this.label4.Text = "Fill";
        // 
        // fillStyle
        // 
        this.fillStyle.ComponentCompositionService = null;
        this.fillStyle.Location = new System.Drawing.Point(44, 32);
        this.fillStyle.Margin = new System.Windows.Forms.Padding(4);
        this.fillStyle.Name = "fillStyle";
        this.fillStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.fillStyle.Properties.ComponentCompositionService = null;
        this.fillStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.fillStyle.Size = new System.Drawing.Size(167, 20);
        this.fillStyle.TabIndex = 4;
        this.fillStyle.ToolTip = "Solid, #FF000000";
        this.fillStyle.FillStyleChanged += new System.EventHandler(this.FillStyleFillStyleChanged);
        // 
        // checkUseBoardColor
        // 
        this.checkUseBoardColor.Location = new System.Drawing.Point(5, 57);
        this.checkUseBoardColor.Name = "checkUseBoardColor";
        this.checkUseBoardColor.Properties.Caption = "Use Default Color";
        this.checkUseBoardColor.Size = new System.Drawing.Size(206, 19);
        this.checkUseBoardColor.TabIndex = 3;
        this.checkUseBoardColor.CheckedChanged += new System.EventHandler(this.CheckUseBoardColorCheckedChanged);
        // 
        // groupBox2
        // 
        this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.groupBox2.Controls.Add(this.textTotalValue);
        this.groupBox2.Controls.Add(this.label2);
        this.groupBox2.Controls.Add(this.label1);
        this.groupBox2.Controls.Add(this.textTotalName);
        this.groupBox2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this.groupBox2.Location = new System.Drawing.Point(236, 347);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(213, 82);
        this.groupBox2.TabIndex = 8;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Total";
        // 
        // textTotalValue
        // 
        this.textTotalValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.textTotalValue.Location = new System.Drawing.Point(89, 56);
        this.textTotalValue.Name = "textTotalValue";
        this.textTotalValue.Size = new System.Drawing.Size(118, 20);
        this.textTotalValue.TabIndex = 10;
        this.textTotalValue.TextChanged += new System.EventHandler(this.TextTotalValueTextChanged);
        // 
        // label2
        // 
        this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.label2.Location = new System.Drawing.Point(10, 60);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(78, 13);
        this.label2.TabIndex = 9;
        this.label2.Text = "Custom Value";
        // 
        // label1
        // 
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.label1.Location = new System.Drawing.Point(11, 33);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(36, 13);
        this.label1.TabIndex = 8;
        this.label1.Text = "Name";
        // 
        // textTotalName
        // 
        this.textTotalName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.textTotalName.Location = new System.Drawing.Point(89, 29);
        this.textTotalName.Name = "textTotalName";
        this.textTotalName.Size = new System.Drawing.Size(118, 20);
        this.textTotalName.TabIndex = 7;
        this.textTotalName.TextChanged += new System.EventHandler(this.TextTotalNameTextChanged);
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox1.Controls.Add(this.checkedColumns);
        this.groupBox1.Controls.Add(this.textCaptionName);
        this.groupBox1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
        this.groupBox1.Location = new System.Drawing.Point(455, 348);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(450, 81);
        this.groupBox1.TabIndex = 7;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Columns";
        // 
        // checkedColumns
        // 
        this.checkedColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.checkedColumns.EditValue = "";
        this.checkedColumns.Location = new System.Drawing.Point(6, 29);
        this.checkedColumns.Name = "checkedColumns";
        this.checkedColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.checkedColumns.Size = new System.Drawing.Size(435, 20);
        this.checkedColumns.TabIndex = 3;
        this.checkedColumns.EditValueChanged += new System.EventHandler(this.CheckedColumnsEditValueChanged);
        // 
        // textCaptionName
        // 
        this.textCaptionName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.textCaptionName.Location = new System.Drawing.Point(6, 55);
        this.textCaptionName.Name = "textCaptionName";
        this.textCaptionName.Size = new System.Drawing.Size(435, 20);
        this.textCaptionName.TabIndex = 2;
        this.textCaptionName.TextChanged += new System.EventHandler(this.TextCaptionNameTextChanged);
        // 
        // dataGrid
        // 
        this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.dataGrid.Location = new System.Drawing.Point(8, 8);
        this.dataGrid.MainView = this.dataGridView;
        this.dataGrid.Name = "dataGrid";
        this.dataGrid.Size = new System.Drawing.Size(898, 324);
        this.dataGrid.TabIndex = 0;
        this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.dataGridView});
        // 
        // dataGridView
        // 
        this.dataGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.columnVisible,
        this.columnPattern,
        this.columnName,
        this.columnDescription,
        this.columnDielectric,
        this.columnGerber,
        this.columnMaterial,
        this.columnThickness});
        this.dataGridView.GridControl = this.dataGrid;
        this.dataGridView.Name = "dataGridView";
        this.dataGridView.OptionsCustomization.AllowGroup = false;
        this.dataGridView.OptionsFilter.AllowColumnMRUFilterList = false;
        this.dataGridView.OptionsFilter.AllowFilterEditor = false;
        this.dataGridView.OptionsFilter.AllowMRUFilterList = false;
        this.dataGridView.OptionsFind.ShowFindButton = false;
        this.dataGridView.OptionsView.ShowGroupPanel = false;
        this.dataGridView.OptionsMenu.EnableColumnMenu = false;
        this.dataGridView.OptionsMenu.EnableGroupPanelMenu = false;
        this.dataGridView.OptionsView.EnableAppearanceEvenRow = true;
        this.dataGridView.OptionsView.EnableAppearanceOddRow = true;
        this.dataGridView.OptionsView.ShowGroupPanel = false;
        this.dataGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
        this.dataGridView.OptionsView.ShowIndicator = false;
        this.dataGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
        this.dataGridView.PaintStyleName = "MixedXP";
        this.dataGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
        this.dataGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.DataGridView_FocusedRowChanged);
        this.dataGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.DataGridView_FocusedColumnChanged);
        this.dataGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.DataGridView_CellValueChanged);
        // 
        // columnVisible
        // 
        this.columnVisible.Caption = "Visible";
        this.columnVisible.FieldName = "IsVisible";
        this.columnVisible.Name = "columnVisible";
        this.columnVisible.Tag = -3;
        this.columnVisible.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
        this.columnVisible.Visible = true;
        this.columnVisible.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnVisible.OptionsColumn.AllowMove = false;
        this.columnVisible.OptionsFilter.AllowFilter = false;
        this.columnVisible.VisibleIndex = 0;
        // 
        // columnPattern
        // 
        this.columnPattern.Caption = "Pattern";
        this.columnPattern.FieldName = "Pattern";
        this.columnPattern.Name = "columnPattern";
        this.columnPattern.OptionsColumn.AllowEdit = false;
        this.columnPattern.Tag = -2;
        this.columnPattern.Visible = true;
        this.columnPattern.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnPattern.OptionsColumn.AllowMove = false;
        this.columnPattern.OptionsFilter.AllowFilter = false;
        this.columnPattern.VisibleIndex = 1;
        // 
        // columnName
        // 
        this.columnName.Caption = "Name";
        this.columnName.FieldName = "LayerName";
        this.columnName.Name = "columnName";
        this.columnName.Tag = 0;
        this.columnName.Visible = true;
        this.columnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnName.OptionsColumn.AllowMove = false;
        this.columnName.OptionsFilter.AllowFilter = false;
        this.columnName.VisibleIndex = 2;
        // 
        // columnDescription
        // 
        this.columnDescription.Caption = "Description";
        this.columnDescription.FieldName = "Description";
        this.columnDescription.Name = "columnDescription";
        this.columnDescription.Tag = 4;
        this.columnDescription.Visible = true;
        this.columnDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnDescription.OptionsColumn.AllowMove = false;
        this.columnDescription.OptionsFilter.AllowFilter = false;
        this.columnDescription.VisibleIndex = 3;
        // 
        // columnDielectric
        // 
        this.columnDielectric.Caption = "Dielectric";
        this.columnDielectric.FieldName = "Dielectric";
        this.columnDielectric.Name = "columnDielectric";
        this.columnDielectric.Tag = 3;
        this.columnDielectric.Visible = true;
        this.columnDielectric.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnDielectric.OptionsColumn.AllowMove = false;
        this.columnDielectric.OptionsFilter.AllowFilter = false;
        this.columnDielectric.VisibleIndex = 4;
        // 
        // columnGerber
        // 
        this.columnGerber.Caption = "Gerber";
        this.columnGerber.FieldName = "Gerber";
        this.columnGerber.Name = "columnGerber";
        this.columnGerber.Tag = 5;
        this.columnGerber.Visible = true;
        this.columnGerber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnGerber.OptionsColumn.AllowMove = false;
        this.columnGerber.OptionsFilter.AllowFilter = false;
        this.columnGerber.VisibleIndex = 5;
        // 
        // columnMaterial
        // 
        this.columnMaterial.Caption = "Material";
        this.columnMaterial.FieldName = "Material";
        this.columnMaterial.Name = "columnMaterial";
        this.columnMaterial.Tag = 1;
        this.columnMaterial.Visible = true;
        this.columnMaterial.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnMaterial.OptionsColumn.AllowMove = false;
        this.columnMaterial.OptionsFilter.AllowFilter = false;
        this.columnMaterial.VisibleIndex = 6;
        // 
        // columnThickness
        // 
        this.columnThickness.Caption = "Thickness";
        this.columnThickness.FieldName = "Thickness";
        this.columnThickness.Name = "columnThickness";
        this.columnThickness.Tag = 2;
        this.columnThickness.Visible = true;
        this.columnThickness.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
        this.columnThickness.OptionsColumn.AllowMove = false;
        this.columnThickness.OptionsFilter.AllowFilter = false;
        this.columnThickness.VisibleIndex = 7;
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.Location = new System.Drawing.Point(756, 449);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.Apply);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(839, 449);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.Click += new System.EventHandler(this.Cancel);
        // 
        // LayerStackConfigurations
        // 
        this.AcceptButton = this.okButton;
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(914, 473);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.Panel_Border);
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(914, 459);
        this.Name = "LayerStackConfigurations";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Layer Information";
        this.Panel_Border.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fillStyle.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkUseBoardColor.Properties)).EndInit();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textTotalValue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textTotalName.Properties)).EndInit();
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkedColumns.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textCaptionName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraGrid.Views.Grid.GridView dataGridView;
    private DevExpress.XtraGrid.GridControl dataGrid;
    private DevExpress.XtraGrid.Columns.GridColumn columnVisible;
    private DevExpress.XtraGrid.Columns.GridColumn columnPattern;
    private DevExpress.XtraGrid.Columns.GridColumn columnName;
    private DevExpress.XtraGrid.Columns.GridColumn columnDescription;
    private DevExpress.XtraGrid.Columns.GridColumn columnDielectric;
    private DevExpress.XtraGrid.Columns.GridColumn columnGerber;
    private DevExpress.XtraGrid.Columns.GridColumn columnMaterial;
    private DevExpress.XtraGrid.Columns.GridColumn columnThickness;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private System.Windows.Forms.GroupBox groupBox1;
    private DevExpress.XtraEditors.TextEdit textCaptionName;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private DevExpress.XtraEditors.TextEdit textTotalName;
    private DevExpress.XtraEditors.CheckedComboBoxEdit checkedColumns;
    private DevExpress.XtraEditors.TextEdit textTotalValue;
    private System.Windows.Forms.GroupBox groupBox3;
    private DevExpress.XtraEditors.CheckEdit checkUseBoardColor;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Panel Panel_Border;
    private FillStyleButtonEdit fillStyle;
}

/*
 * Options page for editing grid and snap preferences. Each control's change handler writes its
 * value straight into the imported preferences service, and GetStateControlsImpl writes all six
 * values again in one pass. SetStateControlsImpl loads the controls from the service and then
 * calls ClearModified, which snapshots the control values into the *Stored fields. GetModifiedImpl
 * compares the current control values against that snapshot. The Snap To Grid box is enabled only
 * while Snap is checked.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DevExpress.XtraEditors.Controls;

namespace Melnotro.Designer.PcbDrawing
{
  public class PreferencesGridsForm : global::DXP.OptionsForm
  {
    /// <summary>
    /// Filled by SatisfyImportsOnce in the constructor, so it is unset until that call returns.
    /// </summary>
    [Import]
    private IPreferencesService preferencesService;
    /// <summary>
    /// Baseline captured by ClearModified, which GetModifiedImpl compares the live control values
    /// against.
    /// </summary>
    private bool gridVisibleStored;
    private double gridSizeStored;
    private int gridMultiplierStored;
    private bool snapEnabledStored;
    private bool snapToGridStored;
    private System.Windows.Media.Color gridColorStored;
    private IComponentCompositionService componentCompositionService;
    private IMeasurementUnitConversionsProvider unitConversionsProvider;
    private IContainer components;
    private CheckBox gridVisibleCheckBox;
    private LengthTextBox gridSizeTextBox;
    private Label gridSizeLabel;
    private Label gridMultiplierLabel;
    private IntTextBox gridMultiplierTextBox;
    private CheckBox snapEnabledCheckBox;
    private CheckBox snapToGridCheckBox;
    private ExtendedColorPicker gridColorPickEdit;
    private Label gridColorLabel;
    private Melnotro.Controls.HeaderControl GridsHeader;
    private Melnotro.Controls.HeaderControl SnapHeader;

    public PreferencesGridsForm(IComponentCompositionService componentCompositionService)
    {
      // Must run first, because the following lines configure the text boxes it creates.
      this.InitializeComponent();
      this.componentCompositionService = componentCompositionService;
      // Runs before any handler can fire from user input, since every handler dereferences
      // preferencesService.
      this.componentCompositionService.SatisfyImportsOnce((object) this);
      this.unitConversionsProvider = (IMeasurementUnitConversionsProvider) new DialogMeasurementUnitConversionsProvider(this.componentCompositionService);
      this.gridSizeTextBox.UnitConversionsProvider = this.unitConversionsProvider;
      // Overrides the EnterMoveNextControl = true set in InitializeComponent for both text boxes.
      this.gridSizeTextBox.EnterMoveNextControl = false;
      this.gridMultiplierTextBox.EnterMoveNextControl = false;
    }

    private void GridVisibleCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      this.preferencesService.GridVisible = this.gridVisibleCheckBox.Checked;
    }

    private void GridSizeTextBox_EditValueChanged(object sender, EventArgs e)
    {
      this.preferencesService.GridSize = this.gridSizeTextBox.PropertyValue;
    }

    private void GridMultiplierTextBox_EditValueChanged(object sender, EventArgs e)
    {
      this.preferencesService.GridMultiplier = this.gridMultiplierTextBox.PropertyValue;
    }

    private void SnapEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      this.preferencesService.SnapEnabled = this.snapEnabledCheckBox.Checked;
      // Keeps the Snap To Grid box's enabled state in step with this box.
      this.UpdateControls();
    }

    private void SnapToGridCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      this.preferencesService.SnapToGrid = this.snapToGridCheckBox.Checked;
    }

    private void GridColorPickEdit_EditValueChanged(object sender, EventArgs e)
    {
      // The picker works with System.Drawing colors, while the service and the stored snapshot use
      // WPF colors.
      this.preferencesService.GridColor = this.gridColorPickEdit.Color.ToWpfColor();
    }

    protected override void GetStateControlsImpl()
    {
      this.preferencesService.GridVisible = this.gridVisibleCheckBox.Checked;
      this.preferencesService.GridSize = this.gridSizeTextBox.PropertyValue;
      this.preferencesService.GridMultiplier = this.gridMultiplierTextBox.PropertyValue;
      this.preferencesService.SnapEnabled = this.snapEnabledCheckBox.Checked;
      this.preferencesService.SnapToGrid = this.snapToGridCheckBox.Checked;
      this.preferencesService.GridColor = this.gridColorPickEdit.Color.ToWpfColor();
    }

    protected override void ClearModified()
    {
      this.gridVisibleStored = this.gridVisibleCheckBox.Checked;
      this.gridSizeStored = this.gridSizeTextBox.PropertyValue;
      this.gridMultiplierStored = this.gridMultiplierTextBox.PropertyValue;
      this.snapEnabledStored = this.snapEnabledCheckBox.Checked;
      this.snapToGridStored = this.snapToGridCheckBox.Checked;
      this.gridColorStored = this.gridColorPickEdit.Color.ToWpfColor();
    }

    protected override void SetStateControlsImpl()
    {
      // Assigning these controls fires their change handlers, which write the same values back
      // into the service.
      this.gridVisibleCheckBox.Checked = this.preferencesService.GridVisible;
      this.gridSizeTextBox.PropertyValue = this.preferencesService.GridSize;
      this.gridMultiplierTextBox.PropertyValue = this.preferencesService.GridMultiplier;
      this.snapEnabledCheckBox.Checked = this.preferencesService.SnapEnabled;
      this.snapToGridCheckBox.Checked = this.preferencesService.SnapToGrid;
      this.gridColorPickEdit.Color = this.preferencesService.GridColor.ToDrawingColor();
      this.UpdateControls();
      // Runs last, so the snapshot equals the freshly loaded values and GetModifiedImpl returns
      // false until the user edits something.
      this.ClearModified();
    }

    private void UpdateControls()
    {
      // For example, unchecking Snap greys out Snap To Grid but leaves its checked value and the
      // stored preference unchanged.
      this.snapToGridCheckBox.Enabled = this.snapEnabledCheckBox.Checked;
    }

    /// <summary>
    /// Assigning the controls fires their handlers, so the defaults reach the service immediately.
    /// ClearModified is not called, so GetModifiedImpl reports true wherever a default differs from
    /// the snapshot. UpdateControls is reached only through the Snap handler, which runs only when
    /// the Snap value actually changes.
    /// </summary>
    protected override void SetDefaultStateImpl()
    {
      this.gridVisibleCheckBox.Checked = this.preferencesService.GridVisibleDefault;
      this.gridSizeTextBox.PropertyValue = this.preferencesService.GridSizeDefault;
      this.gridMultiplierTextBox.PropertyValue = this.preferencesService.GridMultiplierDefault;
      this.snapEnabledCheckBox.Checked = this.preferencesService.SnapEnabledDefault;
      this.snapToGridCheckBox.Checked = this.preferencesService.SnapToGridDefault;
      this.gridColorPickEdit.Color = this.preferencesService.GridColorDefault.ToDrawingColor();
    }

    protected override bool GetModifiedImpl()
    {
      // The color is compared in WPF form, matching the type of gridColorStored.
      return this.gridVisibleStored != this.gridVisibleCheckBox.Checked || this.gridSizeStored != this.gridSizeTextBox.PropertyValue || this.gridMultiplierStored != this.gridMultiplierTextBox.PropertyValue || this.snapEnabledStored != this.snapEnabledCheckBox.Checked || this.snapToGridStored != this.snapToGridCheckBox.Checked || this.gridColorStored != this.gridColorPickEdit.Color.ToWpfColor();
    }

    protected override int GetNotificationCodeImpl()
    {
      // Returns -1 regardless of the form's state.
      return -1;
    }

    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on explicit disposal, not from a finalizer.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The editors' Properties are wrapped in BeginInit/EndInit and layout is suspended, so the
    /// property changes are applied together when the block ends.
    /// </summary>
    private void InitializeComponent()
    {
      this.gridVisibleCheckBox = new CheckBox();
      this.gridSizeLabel = new Label();
      this.gridMultiplierLabel = new Label();
      this.snapEnabledCheckBox = new CheckBox();
      this.snapToGridCheckBox = new CheckBox();
      this.gridColorPickEdit = new ExtendedColorPicker();
      this.gridColorLabel = new Label();
      this.GridsHeader = new Melnotro.Controls.HeaderControl();
      this.SnapHeader = new Melnotro.Controls.HeaderControl();
      this.gridMultiplierTextBox = new IntTextBox();
      this.gridSizeTextBox = new LengthTextBox();
      this.gridColorPickEdit.Properties.BeginInit();
      this.gridMultiplierTextBox.Properties.BeginInit();
      this.gridSizeTextBox.Properties.BeginInit();
      this.SuspendLayout();
      this.gridVisibleCheckBox.AutoSize = true;
      this.gridVisibleCheckBox.Location = new System.Drawing.Point(37, 60);
      this.gridVisibleCheckBox.Name = "gridVisibleCheckBox";
      this.gridVisibleCheckBox.Size = new System.Drawing.Size(85, 17);
      this.gridVisibleCheckBox.TabIndex = 0;
      this.gridVisibleCheckBox.Text = "Grid Visible";
      this.gridVisibleCheckBox.UseVisualStyleBackColor = true;
      this.gridVisibleCheckBox.CheckedChanged += new EventHandler(this.GridVisibleCheckBox_CheckedChanged);
      this.gridSizeLabel.AutoSize = true;
      this.gridSizeLabel.Location = new System.Drawing.Point(37, 101);
      this.gridSizeLabel.Name = "gridSizeLabel";
      this.gridSizeLabel.Size = new System.Drawing.Size(52, 13);
      this.gridSizeLabel.TabIndex = 2;
      this.gridSizeLabel.Text = "Grid Size";
      this.gridMultiplierLabel.AutoSize = true;
      this.gridMultiplierLabel.Location = new System.Drawing.Point(37, 139);
      this.gridMultiplierLabel.Name = "gridMultiplierLabel";
      this.gridMultiplierLabel.Size = new System.Drawing.Size(82, 13);
      this.gridMultiplierLabel.TabIndex = 2;
      this.gridMultiplierLabel.Text = "Grid Multiplier";
      this.snapEnabledCheckBox.AutoSize = true;
      this.snapEnabledCheckBox.Location = new System.Drawing.Point(391, 60);
      this.snapEnabledCheckBox.Name = "snapEnabledCheckBox";
      this.snapEnabledCheckBox.Size = new System.Drawing.Size(52, 17);
      this.snapEnabledCheckBox.TabIndex = 4;
      this.snapEnabledCheckBox.Text = "Snap";
      this.snapEnabledCheckBox.UseVisualStyleBackColor = true;
      this.snapEnabledCheckBox.CheckedChanged += new EventHandler(this.SnapEnabledCheckBox_CheckedChanged);
      this.snapToGridCheckBox.AutoSize = true;
      this.snapToGridCheckBox.Location = new System.Drawing.Point(410, 96);
      this.snapToGridCheckBox.Name = "snapToGridCheckBox";
      this.snapToGridCheckBox.Size = new System.Drawing.Size(92, 17);
      this.snapToGridCheckBox.TabIndex = 4;
      this.snapToGridCheckBox.Text = "Snap To Grid";
      this.snapToGridCheckBox.UseVisualStyleBackColor = true;
      this.snapToGridCheckBox.CheckedChanged += new EventHandler(this.SnapToGridCheckBox_CheckedChanged);
      this.gridColorPickEdit.EditValue = (object) Color.Empty;
      this.gridColorPickEdit.Location = new System.Drawing.Point(133, 177);
      this.gridColorPickEdit.Name = "gridColorPickEdit";
      this.gridColorPickEdit.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.gridColorPickEdit.Size = new System.Drawing.Size(205, 20);
      this.gridColorPickEdit.TabIndex = 5;
      this.gridColorPickEdit.EditValueChanged += new EventHandler(this.GridColorPickEdit_EditValueChanged);
      this.gridColorLabel.AutoSize = true;
      this.gridColorLabel.Location = new System.Drawing.Point(37, 179);
      this.gridColorLabel.Name = "gridColorLabel";
      this.gridColorLabel.Size = new System.Drawing.Size(60, 13);
      this.gridColorLabel.TabIndex = 2;
      this.gridColorLabel.Text = "Grid Color";
      this.GridsHeader.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
      this.GridsHeader.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.GridsHeader.Location = new System.Drawing.Point(22, 14);
      this.GridsHeader.Name = "GridsHeader";
      this.GridsHeader.Padding = new Padding(7, 7, 7, 8);
      this.GridsHeader.Size = new System.Drawing.Size(332, 35);
      this.GridsHeader.TabIndex = 6;
      this.GridsHeader.Text = "Grids";
      this.SnapHeader.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Left;
      this.SnapHeader.BackColor = System.Drawing.Color.FromArgb(240, 242, 245);
      this.SnapHeader.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.SnapHeader.Location = new System.Drawing.Point(371, 14);
      this.SnapHeader.Name = "SnapHeader";
      this.SnapHeader.Padding = new Padding(7, 7, 7, 8);
      this.SnapHeader.Size = new System.Drawing.Size(504, 35);
      this.SnapHeader.TabIndex = 6;
      this.SnapHeader.Text = "Snap";
      this.gridMultiplierTextBox.EnterMoveNextControl = true;
      this.gridMultiplierTextBox.Location = new System.Drawing.Point(133, 137);
      this.gridMultiplierTextBox.Name = "gridMultiplierTextBox";
      this.gridMultiplierTextBox.PropertyName = (string) null;
      this.gridMultiplierTextBox.Size = new System.Drawing.Size(205, 20);
      this.gridMultiplierTextBox.TabIndex = 3;
      this.gridMultiplierTextBox.EditValueChanged += new EventHandler(this.GridMultiplierTextBox_EditValueChanged);
      this.gridSizeTextBox.EnterMoveNextControl = true;
      this.gridSizeTextBox.Location = new System.Drawing.Point(133, 98);
      this.gridSizeTextBox.Name = "gridSizeTextBox";
      this.gridSizeTextBox.PropertyName = (string) null;
      this.gridSizeTextBox.Size = new System.Drawing.Size(205, 20);
      this.gridSizeTextBox.TabIndex = 1;
      this.gridSizeTextBox.EditValueChanged += new EventHandler(this.GridSizeTextBox_EditValueChanged);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.White;
      this.ClientSize = new System.Drawing.Size(899, 702);
      this.Controls.Add((Control) this.SnapHeader);
      this.Controls.Add((Control) this.GridsHeader);
      this.Controls.Add((Control) this.gridColorPickEdit);
      this.Controls.Add((Control) this.snapToGridCheckBox);
      this.Controls.Add((Control) this.snapEnabledCheckBox);
      this.Controls.Add((Control) this.gridMultiplierTextBox);
      this.Controls.Add((Control) this.gridColorLabel);
      this.Controls.Add((Control) this.gridMultiplierLabel);
      this.Controls.Add((Control) this.gridSizeLabel);
      this.Controls.Add((Control) this.gridSizeTextBox);
      this.Controls.Add((Control) this.gridVisibleCheckBox);
      this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.KeyPreview = true;
      this.Name = "PreferencesGridsForm";
      this.Text = "PreferencesGridsForm";
      this.gridColorPickEdit.Properties.EndInit();
      this.gridMultiplierTextBox.Properties.EndInit();
      this.gridSizeTextBox.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

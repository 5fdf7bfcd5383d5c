/*
 * A modal dialog for editing an arrow style: head style, width, length and full length. The
 * constructor fills the MEF imports, builds the controls and then connects the three length boxes
 * to the unit-conversion provider. Callers write the ArrowStyle property to load the controls and
 * read it back after the dialog closes with OK. The head-style combo box draws each list entry,
 * and its own face, as a small arrow preview through the imported preview service.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DXP;
using Melnotro.Designer.PcbDrawing.Contracts.UI;
using DevExpress.XtraEditors.Drawing;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    public class ArrowStyleEditorForm : ServerDialog
    {
        #region Constructor

        public ArrowStyleEditorForm(IMeasurementUnitConversionsProvider measurementUnitConversionsProvider)
        {
            // Composition runs first so that graphicResourcesPreviewService is set before any
            // combo box painting can call DrawHeadStylePreview.
            measurementUnitConversionsProvider.ComponentCompositionService.SatisfyImportsOnce(this);

            InitializeComponent();
            
            // setup all of the modeled item combo boxes
            this.headStyleComboBox.Items = typeof(ArrowHeadStyle).GetEnumValues().Cast<object>();

            this.widthTextBox.UnitConversionsProvider = measurementUnitConversionsProvider;
            this.lengthTextBox.UnitConversionsProvider = measurementUnitConversionsProvider;
            this.fullLengthTextBox.UnitConversionsProvider = measurementUnitConversionsProvider;
        }

        #endregion

        #region Private methods

        private void OkButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void HeadStyleComboBox_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Marking the event handled stops the default text drawing, so each list entry shows
            // only its background and the arrow preview.
            e.Handled = true;
            e.Appearance.DrawBackground(e.Cache, e.Bounds);

            var previewRectangle = e.Bounds;
            // Inflating by the negative margin shrinks the rectangle on every side. For example,
            // 253x20 bounds at (0,0) become 247x14 at (3,3).
            previewRectangle.Inflate(-HeadStylePreviewMargin, -HeadStylePreviewMargin);

            DrawHeadStylePreview((ArrowHeadStyle)((ObjectWithDisplayValue)e.Item).Value, e.Graphics, previewRectangle);
        }

        private void HeadStyleComboBox_Paint(object sender, PaintEventArgs e)
        {
            var previewRectangle = e.ClipRectangle;
            previewRectangle.Inflate(-HeadStylePreviewMargin, -HeadStylePreviewMargin);
            // Reduces the width by the first editor button's default text width less one margin.
            // After a 247-pixel inset width and a 20-pixel text width, the preview is 247 - (20 -
            // 3) = 230 pixels wide.
            previewRectangle.Width -= headStyleComboBox.Properties.Buttons[0].Appearance.CalcDefaultTextSize().Width - HeadStylePreviewMargin;
            // The window brush is painted first so the preview covers the combo box's own face.
            e.Graphics.FillRectangle(SystemBrushes.Window, previewRectangle);

            DrawHeadStylePreview((ArrowHeadStyle)this.headStyleComboBox.SelectedItem, e.Graphics, previewRectangle);
        }
        
        /// <summary>
        /// Fixed sizes of 30, 12 and 5 are used instead of the user's values, so every preview has
        /// the same scale and differs only in head style.
        /// </summary>
        private void DrawHeadStylePreview(ArrowHeadStyle style, Graphics graphics, Rectangle rect)
        {
            // draw arrow using the style, scaling the lengths and width so they fit well within the preview area
            graphicResourcesPreviewService.DrawArrowStylePreview(new ArrowStyle
            {
                HeadStyle = style,
                FullLength = 30,
                Length = 12,
                Width = 5
            }, graphics, rect);
        }

        #endregion

        #region MEF imports

        [Import]
        private IGraphicResourcesPreviewService graphicResourcesPreviewService = null;

        #endregion

        #region Properties

        /// <summary>
        /// The getter builds a new ArrowStyle from the current control values on each read. The
        /// setter copies each field of the given style into its control.
        /// </summary>
        public ArrowStyle ArrowStyle
        {
            get
            {
                return new ArrowStyle
                {
                    Width = this.widthTextBox.PropertyValue,
                    Length = this.lengthTextBox.PropertyValue,
                    FullLength = this.fullLengthTextBox.PropertyValue,
                    HeadStyle = (ArrowHeadStyle)this.headStyleComboBox.PropertyValue,
                };
            }
            set
            {
                this.headStyleComboBox.PropertyValue = value.HeadStyle;
                this.widthTextBox.PropertyValue = value.Width;
                this.lengthTextBox.PropertyValue = value.Length;
                this.fullLengthTextBox.PropertyValue = value.FullLength;
            }   
        }

        #endregion

        #region Constants

        /// <summary>
        /// Pixel inset applied on each side of a preview rectangle.
        /// </summary>
        private const int HeadStylePreviewMargin = 3;
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label headStyleLabel;
        private System.Windows.Forms.Label widthLabel;
        private LengthTextBox widthTextBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private PropertyComboBox headStyleComboBox;
        private LengthTextBox lengthTextBox;
        private System.Windows.Forms.Label lengthLabel;
        private LengthTextBox fullLengthTextBox;
        private System.Windows.Forms.Label fullLengthLabel;
        private DevExpress.Utils.ToolTipController toolTipController;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.headStyleLabel = new System.Windows.Forms.Label();
            this.widthLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.fullLengthLabel = new System.Windows.Forms.Label();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.fullLengthTextBox = new LengthTextBox();
            this.lengthTextBox = new LengthTextBox();
            this.headStyleComboBox = new PropertyComboBox();
            this.widthTextBox = new LengthTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fullLengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headStyleComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // headStyleLabel
            // 
            this.headStyleLabel.AutoSize = true;
            this.headStyleLabel.Location = new System.Drawing.Point(12, 21);
            this.headStyleLabel.Name = "headStyleLabel";
            this.headStyleLabel.Size = new System.Drawing.Size(62, 13);
            this.headStyleLabel.TabIndex = 1;
            this.headStyleLabel.Text = "Head Style:";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(12, 63);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Size = new System.Drawing.Size(38, 13);
            this.widthLabel.TabIndex = 1;
            this.widthLabel.Text = "Width:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(273, 198);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 27);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(187, 198);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 27);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // lengthLabel
            // 
            this.lengthLabel.AutoSize = true;
            this.lengthLabel.Location = new System.Drawing.Point(12, 105);
            this.lengthLabel.Name = "lengthLabel";
            this.lengthLabel.Size = new System.Drawing.Size(43, 13);
            this.lengthLabel.TabIndex = 5;
            this.lengthLabel.Text = "Length:";
            // 
            // fullLengthLabel
            // 
            this.fullLengthLabel.AutoSize = true;
            this.fullLengthLabel.Location = new System.Drawing.Point(12, 147);
            this.fullLengthLabel.Name = "fullLengthLabel";
            this.fullLengthLabel.Size = new System.Drawing.Size(62, 13);
            this.fullLengthLabel.TabIndex = 7;
            this.fullLengthLabel.Text = "Full Length:";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 1000;
            this.toolTipController.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            // 
            // fullLengthTextBox
            // 
            this.fullLengthTextBox.EnterMoveNextControl = true;
            this.fullLengthTextBox.Location = new System.Drawing.Point(100, 144);
            this.fullLengthTextBox.MaxValue = null;
            this.fullLengthTextBox.MinValue = null;
            this.fullLengthTextBox.Name = "fullLengthTextBox";
            this.fullLengthTextBox.PropertyName = null;
            this.fullLengthTextBox.Size = new System.Drawing.Size(253, 20);
            this.fullLengthTextBox.TabIndex = 3;
            // 
            // lengthTextBox
            // 
            this.lengthTextBox.EnterMoveNextControl = true;
            this.lengthTextBox.Location = new System.Drawing.Point(100, 102);
            this.lengthTextBox.MaxValue = null;
            this.lengthTextBox.MinValue = null;
            this.lengthTextBox.Name = "lengthTextBox";
            this.lengthTextBox.PropertyName = null;
            this.lengthTextBox.Size = new System.Drawing.Size(253, 20);
            this.lengthTextBox.TabIndex = 2;
            // 
            // headStyleComboBox
            // 
            this.headStyleComboBox.EnterMoveNextControl = true;
            this.headStyleComboBox.Location = new System.Drawing.Point(100, 18);
            this.headStyleComboBox.Name = "headStyleComboBox";
            this.headStyleComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.headStyleComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.headStyleComboBox.PropertyName = null;
            this.headStyleComboBox.PropertyValue = null;
            this.headStyleComboBox.ShowItemTooltips = true;
            this.headStyleComboBox.Size = new System.Drawing.Size(253, 20);
            this.headStyleComboBox.TabIndex = 0;
            this.headStyleComboBox.ToolTipController = this.toolTipController;
            this.headStyleComboBox.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.HeadStyleComboBox_DrawItem);
            this.headStyleComboBox.Paint += new System.Windows.Forms.PaintEventHandler(this.HeadStyleComboBox_Paint);
            // 
            // widthTextBox
            // 
            this.widthTextBox.EnterMoveNextControl = true;
            this.widthTextBox.Location = new System.Drawing.Point(100, 60);
            this.widthTextBox.MaxValue = null;
            this.widthTextBox.MinValue = null;
            this.widthTextBox.Name = "widthTextBox";
            this.widthTextBox.PropertyName = null;
            this.widthTextBox.Size = new System.Drawing.Size(253, 20);
            this.widthTextBox.TabIndex = 1;
            // 
            // ArrowStyleEditorForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(365, 237);
            this.Controls.Add(this.fullLengthTextBox);
            this.Controls.Add(this.fullLengthLabel);
            this.Controls.Add(this.lengthTextBox);
            this.Controls.Add(this.lengthLabel);
            this.Controls.Add(this.headStyleComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.widthTextBox);
            this.Controls.Add(this.widthLabel);
            this.Controls.Add(this.headStyleLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArrowStyleEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Arrow Style";
            ((System.ComponentModel.ISupportInitialize)(this.fullLengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headStyleComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

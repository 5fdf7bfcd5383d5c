/*
 * Edits the table style held in the base class's NotifyObject through a WinForms panel. Control
 * events write each edited value into the style, converting System.Drawing colors to WPF colors,
 * while OnPropertyChanged does the reverse and reloads every control from the style and from the
 * document's line style settings. The row color pickers and their labels appear only when the
 * object also implements IColoredTableStyle. Changes to document options either repaint the line
 * style editor or recompute whether the font editor is enabled.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard
{
    public class StandardTableStylesControl : StandardBaseControl
    {
        public StandardTableStylesControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// MEF fills this through [Import]. OnPropertyChanged hands it to the line style editor, so
        /// the editor gets whatever value the field holds at that moment.
        /// </summary>
        [Import]
        private IComponentCompositionService componentCompositionService;
        /// <summary>
        /// Both views cast with `as`, so each is null when NotifyObject is not of that type.
        /// ColoredTableStyleObject can therefore be null while TableStyleObject is not.
        /// </summary>
        public ITableStyle TableStyleObject => NotifyObject as ITableStyle;

        public IColoredTableStyle ColoredTableStyleObject => NotifyObject as IColoredTableStyle;

        protected override void OnNotifyObjectChanged()
        {
            // The even and non-even row pickers and their labels sit in layout rows 2 and 3. They
            // are hidden together for a plain table style, since their handlers write only to
            // ColoredTableStyleObject.
            var visibe = ColoredTableStyleObject != null;
            colorEditEvenRow.Visible = visibe;
            colorEditNonEvenRow.Visible = visibe;
            label5.Visible = visibe;
            label6.Visible = visibe;
        }

        public override void OnUnitConversionProviderChanged()
        {
            lineStyleButtonEdit.UnitConversionsProvider = UnitsConversionsProvider;
        }
        private void LineStyleButtonEditLineStyleChanged(object sender, EventArgs e)
        {
            this.TableStyleObject.LineStyle = lineStyleButtonEdit.LineStyle;
        }

        /// <summary>
        /// The picker's System.Drawing color is converted to a WPF color before it is stored, and
        /// OnPropertyChanged converts it back.
        /// </summary>
        private void ColorEditEvenRowColorChanged(object sender, EventArgs e)
        {
            this.ColoredTableStyleObject.EvenRowColor = colorEditEvenRow.Color.ToWpfColor();
        }

        private void ColorEditNonEvenRowColorChanged(object sender, EventArgs e)
        {
            this.ColoredTableStyleObject.NonEvenRowColor = colorEditNonEvenRow.Color.ToWpfColor();
        }

        private void CheckBoxUseDocumentFontCheckedChanged(object sender, EventArgs e)
        {
            this.TableStyleObject.UseDocumentFont = checkBoxUseDocumentFont.Checked;
        }

        private void CheckBoxHeaderDownCheckedChanged(object sender, EventArgs e)
        {
            this.TableStyleObject.IsTableHeaderBottom = checkBoxHeaderDown.Checked;
        }

        private void FontButtonEdit1FontStyleChanged(object sender, EventArgs e)
        {
            // A clone is stored so that the style and the font editor never hold the same font
            // style instance.
            this.TableStyleObject.TextFontStyle = fontButtonEdit1.FontStyle.Clone();
        }

        private void ColorEditTextColorChanged(object sender, EventArgs e)
        {
            TableStyleObject.TextColor = colorEditText.Color.ToWpfColor();
        }
        /// <summary>
        /// Whatever property changed, this reloads every control from the style, so the panel
        /// always mirrors the whole object.
        /// </summary>
        public override void OnPropertyChanged(INotifyPropertyChanged sender, string propertyName)
        {
            if (this.ColoredTableStyleObject != null)
            {
                colorEditEvenRow.Color = this.ColoredTableStyleObject.EvenRowColor.ToDrawingColor();
                colorEditNonEvenRow.Color = this.ColoredTableStyleObject.NonEvenRowColor.ToDrawingColor();
            }

            lineStyleButtonEdit.LineStyle = this.TableStyleObject.LineStyle;
            lineStyleButtonEdit.ComponentCompositionService = componentCompositionService;
            lineStyleButtonEdit.LineStyleSettings = this.Document.DocumentOptions.LineStyleSettings;
            checkBoxUseDocumentFont.Checked = this.TableStyleObject.UseDocumentFont;
            checkBoxHeaderDown.Checked = this.TableStyleObject.IsTableHeaderBottom;
            // Cloning here means edits inside the font editor do not change the stored style until
            // FontStyleChanged writes a fresh clone back.
            fontButtonEdit1.FontStyle = this.TableStyleObject.TextFontStyle.Clone();
            colorEditText.Color = this.TableStyleObject.TextColor.ToDrawingColor();

            // This runs after the checkbox is loaded so that font enabling follows the style's
            // current UseDocumentFont.
            UpdateControls();
        }

        private void UpdateControls()
        {
            // The font editor is disabled while the document font is in use. For example,
            // UseDocumentFont = true sets Enabled to false.
            fontButtonEdit1.Enabled = !TableStyleObject.UseDocumentFont;
        }

        protected override void DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // The editor already holds the document's LineStyleSettings from
                // OnPropertyChanged, so a repaint is enough to show the change.
                case nameof(Document.DocumentOptions.LineStyleSettings):
                    lineStyleButtonEdit.Invalidate();
                    break;
                case nameof(Document.DocumentOptions.FontStyle):
                    // A change to the document font matters only to a style that follows it, and
                    // the check also guards the moment before any style is attached.
                    if(this.TableStyleObject != null && this.TableStyleObject.UseDocumentFont)
                    {
                        UpdateControls();
                    }
                    break;
                default:
                    break;
            }
            // The base handler receives this control as sender rather than the original sender.
            base.DocumentOptionsChanged(this, e);
            
        }


        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lineStyleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lineStyleButtonEdit = new Melnotro.Designer.PcbDrawing.LineStyleButtonEdit();
            this.checkBoxUseDocumentFont = new System.Windows.Forms.CheckBox();
            this.fontButtonEdit1 = new Melnotro.Designer.PcbDrawing.FontButtonEdit();
            this.labelThickness = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.colorEditEvenRow = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.colorEditNonEvenRow = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.colorEditText = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
            this.checkBoxHeaderDown = new System.Windows.Forms.CheckBox();
            this.lineStyleTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditEvenRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditNonEvenRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lineStyleTableLayoutPanel
            // 
            this.lineStyleTableLayoutPanel.AutoSize = true;
            this.lineStyleTableLayoutPanel.ColumnCount = 2;
            this.lineStyleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lineStyleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lineStyleTableLayoutPanel.Controls.Add(this.lineStyleButtonEdit, 1, 0);
            this.lineStyleTableLayoutPanel.Controls.Add(this.checkBoxUseDocumentFont, 0, 4);
            this.lineStyleTableLayoutPanel.Controls.Add(this.fontButtonEdit1, 1, 5);
            this.lineStyleTableLayoutPanel.Controls.Add(this.labelThickness, 0, 0);
            this.lineStyleTableLayoutPanel.Controls.Add(this.label5, 0, 2);
            this.lineStyleTableLayoutPanel.Controls.Add(this.label6, 0, 3);
            this.lineStyleTableLayoutPanel.Controls.Add(this.colorEditEvenRow, 1, 2);
            this.lineStyleTableLayoutPanel.Controls.Add(this.colorEditNonEvenRow, 1, 3);
            this.lineStyleTableLayoutPanel.Controls.Add(this.label7, 0, 5);
            this.lineStyleTableLayoutPanel.Controls.Add(this.label9, 0, 6);
            this.lineStyleTableLayoutPanel.Controls.Add(this.colorEditText, 1, 6);
            this.lineStyleTableLayoutPanel.Controls.Add(this.checkBoxHeaderDown, 0, 7);
            this.lineStyleTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lineStyleTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.lineStyleTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lineStyleTableLayoutPanel.Name = "lineStyleTableLayoutPanel";
            this.lineStyleTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.lineStyleTableLayoutPanel.RowCount = 8;
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.lineStyleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lineStyleTableLayoutPanel.Size = new System.Drawing.Size(285, 191);
            this.lineStyleTableLayoutPanel.TabIndex = 2;
            // 
            // lineStyleButtonEdit
            // 
            this.lineStyleButtonEdit.ComponentCompositionService = null;
            this.lineStyleButtonEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lineStyleButtonEdit.EditValue = "#FF000000 ";
            this.lineStyleButtonEdit.LineStyleSettings = null;
            this.lineStyleButtonEdit.Location = new System.Drawing.Point(123, 8);
            this.lineStyleButtonEdit.Margin = new System.Windows.Forms.Padding(4);
            this.lineStyleButtonEdit.Name = "lineStyleButtonEdit";
            this.lineStyleButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lineStyleButtonEdit.Properties.ComponentCompositionService = null;
            this.lineStyleButtonEdit.Properties.LineStyleSettings = null;
            this.lineStyleButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.lineStyleButtonEdit.Size = new System.Drawing.Size(154, 20);
            this.lineStyleButtonEdit.TabIndex = 1;
            this.lineStyleButtonEdit.LineStyleChanged += new System.EventHandler(this.LineStyleButtonEditLineStyleChanged);
            // 
            // checkBoxUseDocumentFont
            // 
            this.checkBoxUseDocumentFont.AutoSize = true;
            this.lineStyleTableLayoutPanel.SetColumnSpan(this.checkBoxUseDocumentFont, 2);
            this.checkBoxUseDocumentFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseDocumentFont.Location = new System.Drawing.Point(12, 88);
            this.checkBoxUseDocumentFont.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.checkBoxUseDocumentFont.Name = "checkBoxUseDocumentFont";
            this.checkBoxUseDocumentFont.Size = new System.Drawing.Size(265, 17);
            this.checkBoxUseDocumentFont.TabIndex = 9;
            this.checkBoxUseDocumentFont.Text = "Use Document Font";
            this.checkBoxUseDocumentFont.UseVisualStyleBackColor = true;
            this.checkBoxUseDocumentFont.CheckedChanged += new System.EventHandler(this.CheckBoxUseDocumentFontCheckedChanged);
            // 
            // fontButtonEdit1
            // 
            this.fontButtonEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fontButtonEdit1.EditValue = "Arial, 8pt";
            this.fontButtonEdit1.Location = new System.Drawing.Point(123, 113);
            this.fontButtonEdit1.Margin = new System.Windows.Forms.Padding(4);
            this.fontButtonEdit1.Name = "fontButtonEdit1";
            this.fontButtonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fontButtonEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.fontButtonEdit1.Size = new System.Drawing.Size(154, 20);
            this.fontButtonEdit1.TabIndex = 7;
            this.fontButtonEdit1.FontStyleChanged += new System.EventHandler<System.EventArgs>(this.FontButtonEdit1FontStyleChanged);
            // 
            // labelThickness
            // 
            this.labelThickness.AutoSize = true;
            this.labelThickness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelThickness.Location = new System.Drawing.Point(8, 10);
            this.labelThickness.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.labelThickness.Name = "labelThickness";
            this.labelThickness.Size = new System.Drawing.Size(107, 18);
            this.labelThickness.TabIndex = 0;
            this.labelThickness.Text = "Table Line Style";
            this.labelThickness.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(8, 38);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Even Row Color";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(8, 64);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 16);
            this.label6.TabIndex = 5;
            this.label6.Text = "Non-Even Row Color";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colorEditEvenRow
            // 
            this.colorEditEvenRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorEditEvenRow.EditValue = System.Drawing.Color.Empty;
            this.colorEditEvenRow.Location = new System.Drawing.Point(122, 35);
            this.colorEditEvenRow.Name = "colorEditEvenRow";
            this.colorEditEvenRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditEvenRow.Size = new System.Drawing.Size(156, 20);
            this.colorEditEvenRow.TabIndex = 6;
            this.colorEditEvenRow.ColorChanged += new System.EventHandler(this.ColorEditEvenRowColorChanged);
            // 
            // colorEditNonEvenRow
            // 
            this.colorEditNonEvenRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorEditNonEvenRow.EditValue = System.Drawing.Color.Empty;
            this.colorEditNonEvenRow.Location = new System.Drawing.Point(122, 61);
            this.colorEditNonEvenRow.Name = "colorEditNonEvenRow";
            this.colorEditNonEvenRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditNonEvenRow.Size = new System.Drawing.Size(156, 20);
            this.colorEditNonEvenRow.TabIndex = 7;
            this.colorEditNonEvenRow.ColorChanged += new System.EventHandler(this.ColorEditNonEvenRowColorChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(8, 115);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 18);
            this.label7.TabIndex = 8;
            this.label7.Text = "Font";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(8, 143);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 16);
            this.label9.TabIndex = 11;
            this.label9.Text = "Text Color";
            // 
            // colorEditText
            // 
            this.colorEditText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorEditText.EditValue = System.Drawing.Color.Empty;
            this.colorEditText.Location = new System.Drawing.Point(122, 140);
            this.colorEditText.Name = "colorEditText";
            this.colorEditText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditText.Size = new System.Drawing.Size(156, 20);
            this.colorEditText.TabIndex = 12;
            this.colorEditText.ColorChanged += new System.EventHandler(this.ColorEditTextColorChanged);
            // 
            // checkBoxHeaderDown
            // 
            this.checkBoxHeaderDown.AutoSize = true;
            this.lineStyleTableLayoutPanel.SetColumnSpan(this.checkBoxHeaderDown, 2);
            this.checkBoxHeaderDown.Location = new System.Drawing.Point(12, 167);
            this.checkBoxHeaderDown.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
            this.checkBoxHeaderDown.Name = "checkBoxHeaderDown";
            this.checkBoxHeaderDown.Size = new System.Drawing.Size(127, 16);
            this.checkBoxHeaderDown.TabIndex = 13;
            this.checkBoxHeaderDown.Text = "Table Header Bottom";
            this.checkBoxHeaderDown.UseVisualStyleBackColor = true;
            this.checkBoxHeaderDown.CheckedChanged += new System.EventHandler(this.CheckBoxHeaderDownCheckedChanged);
            // 
            // StandardTableStylesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lineStyleTableLayoutPanel);
            this.Name = "StandardTableStylesControl";
            this.Size = new System.Drawing.Size(285, 198);
            this.lineStyleTableLayoutPanel.ResumeLayout(false);
            this.lineStyleTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineStyleButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fontButtonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditEvenRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditNonEvenRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditText.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

      #endregion

        private System.Windows.Forms.TableLayoutPanel lineStyleTableLayoutPanel;
        private LineStyleButtonEdit lineStyleButtonEdit;
        private System.Windows.Forms.CheckBox checkBoxUseDocumentFont;
        private FontButtonEdit fontButtonEdit1;
        private System.Windows.Forms.Label labelThickness;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private ExtendedColorPicker colorEditEvenRow;
        private ExtendedColorPicker colorEditNonEvenRow;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private ExtendedColorPicker colorEditText;
        private System.Windows.Forms.CheckBox checkBoxHeaderDown;
    }
}

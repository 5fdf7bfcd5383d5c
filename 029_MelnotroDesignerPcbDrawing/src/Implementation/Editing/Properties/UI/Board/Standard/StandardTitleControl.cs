/*
 * Edits the title settings of a board item in a property panel: title text, visibility, font,
 * document-font use, text colour and alignment. Each control's change handler writes its value
 * into the ITitle held as NotifyObject, unless events are frozen. OnPropertyChanged runs the other
 * way. It copies every title property back into the controls inside FreezeEvents so those
 * assignments do not echo back, then recomputes which controls are enabled. The alignment list is
 * loaded when the notify object changes, and a change to the document font style refreshes the
 * controls when the title follows the document font.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems;
using LinkedTextElementItem = Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard
{
	public class StandardTitleControl : StandardBaseControl
	{
		public StandardTitleControl()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The as cast yields null when NotifyObject does not implement ITitle.
		/// </summary>
		public ITitle TitleObject
		{
			get { return NotifyObject as ITitle; }
			set
			{
				NotifyObject = value;
			}
		}

		private void ShowTitleCheckBoxCheckedChanged(object sender, EventArgs e)
		{
			if (IsEventsFreezing)
				return;

			TitleObject.IsShowTitle = showTitleCheckBox.Checked;
		}

		private void TitleTextBoxEditValueChanged(object sender, EventArgs e)
		{
			if (IsEventsFreezing)
				return;
			TitleObject.Title = titleTextBox.Text;
		}

		private void TitleFontButtonEditFontStyleChanged(object sender, EventArgs e)
		{
			if (IsEventsFreezing)
				return;

			// Stores a clone of the editor's font style rather than the editor's own object.
			TitleObject.TitleFontStyle = titleFontButtonEdit.FontStyle.Clone();
		}

		private void UseDocumentFontCheckedChanged(object sender, EventArgs e)
		{
			if (IsEventsFreezing)
				return;

			TitleObject.UseTitleDocumentFont = useDocumentFont.Checked;
		}

		private void ColorTextColorChanged(object sender, EventArgs e)
		{
			if (IsEventsFreezing)
				return;

			// Converts the WinForms colour to the WPF colour type the title uses;
			// OnPropertyChanged converts it back with ToDrawingColor.
			TitleObject.TitleTextColor = colorText.Color.ToWpfColor();
		}

		private void ComboPosition_SelectedValueChanged(object sender, EventArgs e)
		{
			if (IsEventsFreezing)
				return;

			TitleObject.TextAlignment = (LinkedTextElementItem.TextAlignment)comboPosition.PropertyValue;
		}
		
		protected override void OnNotifyObjectChanged()
		{
			// Nothing is loaded until IsValid holds; the list is assigned inside FreezeEvents so
			// filling the combo does not write an alignment back to the title.
			if (IsValid == false)
				return;
			using (FreezeEvents())
			{
				comboPosition.Items = TitleObject.TextAlignments.Cast<object>();
			}
		}

		/// <summary>
		/// Ignores propertyName and refreshes every control; UpdateEnables runs after the freeze
		/// has ended.
		/// </summary>
		public override void OnPropertyChanged(INotifyPropertyChanged sender, string propertyName)
		{
			using (FreezeEvents())
			{
				showTitleCheckBox.Checked = TitleObject.IsShowTitle;
				titleTextBox.Text = TitleObject.Title;
				titleFontButtonEdit.FontStyle = TitleObject.TitleFontStyle;
				useDocumentFont.Checked = TitleObject.UseTitleDocumentFont;
				colorText.Color = TitleObject.TitleTextColor.ToDrawingColor();
				comboPosition.SelectedItem = TitleObject.TextAlignment;
			}
			UpdateEnables();
		}

		/// <summary>
		/// Every title control follows IsShowTitle, and the font editor is also disabled while the
		/// document font is used; e.g. a shown title using the document font leaves only the font
		/// editor disabled.
		/// </summary>
		private void UpdateEnables()
		{
			var showTitle = TitleObject.IsShowTitle;
			var useDocumentFontValue = TitleObject.UseTitleDocumentFont;

			titleTextBox.Enabled = showTitle;
			useDocumentFont.Enabled = showTitle;
			titleFontButtonEdit.Enabled = showTitle && !useDocumentFontValue;
			colorText.Enabled = showTitle;
			comboPosition.Enabled = showTitle;
		}

		protected override void DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "FontStyle":
					// Only a title that follows the document font shows that font, so only then is
					// a refresh needed; IsValid is checked before TitleObject is read.
					if (IsValid && TitleObject.UseTitleDocumentFont)
					{
						OnPropertyChanged(NotifyObject, "TitleFontStyle");
					}
					break;
			}
			// The base handler receives this control as sender, not the original sender.
			base.DocumentOptionsChanged(this, e);
		}

		[SuppressMessage("ReSharper", "PossibleNullReferenceException")]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.viewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.comboPosition = new PropertyComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.titleFontButtonEdit = new Melnotro.Designer.PcbDrawing.FontButtonEdit();
			this.titleFontLabel = new System.Windows.Forms.Label();
			this.titleTextBox = new StringTextBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.showTitleCheckBox = new System.Windows.Forms.CheckBox();
			this.useDocumentFont = new System.Windows.Forms.CheckBox();
			this.colorText = new Melnotro.Designer.PcbDrawing.ExtendedColorPicker();
			this.labelTextColor = new System.Windows.Forms.Label();

			this.viewTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboPosition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleFontButtonEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorText.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// viewTableLayoutPanel
			// 
			this.viewTableLayoutPanel.AutoSize = true;
			this.viewTableLayoutPanel.ColumnCount = 2;
			this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.viewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.viewTableLayoutPanel.Controls.Add(this.comboPosition, 1, 2);
			this.viewTableLayoutPanel.Controls.Add(this.label3, 0, 2);
			this.viewTableLayoutPanel.Controls.Add(this.titleFontButtonEdit, 1, 4);
			this.viewTableLayoutPanel.Controls.Add(this.titleFontLabel, 0, 4);
			this.viewTableLayoutPanel.Controls.Add(this.titleTextBox, 1, 1);
			this.viewTableLayoutPanel.Controls.Add(this.titleLabel, 0, 1);
			this.viewTableLayoutPanel.Controls.Add(this.showTitleCheckBox, 0, 0);
			this.viewTableLayoutPanel.Controls.Add(this.useDocumentFont, 0, 3);
			this.viewTableLayoutPanel.Controls.Add(this.colorText, 1, 5);
			this.viewTableLayoutPanel.Controls.Add(this.labelTextColor, 0, 5);
			this.viewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.viewTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.viewTableLayoutPanel.Name = "viewTableLayoutPanel";
			this.viewTableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
			this.viewTableLayoutPanel.RowCount = 6;
			this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.viewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.viewTableLayoutPanel.Size = new System.Drawing.Size(262, 168);
			this.viewTableLayoutPanel.TabIndex = 3;
			// 
			// comboPosition
			//
			this.comboPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.comboPosition.EnterMoveNextControl = true;
			this.comboPosition.Location = new System.Drawing.Point(71, 61);
			this.comboPosition.Margin = new Padding(4);
			this.comboPosition.Name = "comboPosition";
			this.comboPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.comboPosition.Properties.Items.AddRange(new object[] {
            "Imperial",
            "Metric",
            "Imperial (Metric)",
            "Metric (Imperial)"});
			this.comboPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboPosition.PropertyName = null;
			this.comboPosition.PropertyValue = null;
			this.comboPosition.Size = new System.Drawing.Size(183, 20);
			this.comboPosition.TabIndex = 16;
			this.comboPosition.SelectedValueChanged += ComboPosition_SelectedValueChanged;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 63);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Location";
			// 
			// titleFontButtonEdit
			//
			this.titleFontButtonEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.titleFontButtonEdit.EditValue = "Arial, 8pt";
			this.titleFontButtonEdit.Location = new System.Drawing.Point(71, 114);
			this.titleFontButtonEdit.Margin = new System.Windows.Forms.Padding(4);
			this.titleFontButtonEdit.Name = "titleFontButtonEdit";
			this.titleFontButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			this.titleFontButtonEdit.Size = new System.Drawing.Size(183, 20);
			this.titleFontButtonEdit.TabIndex = 8;
			this.titleFontButtonEdit.FontStyleChanged += TitleFontButtonEditFontStyleChanged;
			// 
			// titleFontLabel
			// 
			this.titleFontLabel.AutoSize = true;
			this.titleFontLabel.Location = new System.Drawing.Point(8, 116);
			this.titleFontLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
			this.titleFontLabel.Name = "titleFontLabel";
			this.titleFontLabel.Size = new System.Drawing.Size(28, 13);
			this.titleFontLabel.TabIndex = 5;
			this.titleFontLabel.Text = "Font";
			// 
			// titleTextBox
			//
			this.titleTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.titleTextBox.EditValue = "";
			this.titleTextBox.EnterMoveNextControl = true;
			this.titleTextBox.Location = new System.Drawing.Point(71, 33);
			this.titleTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.titleTextBox.Name = "titleTextBox";
			this.titleTextBox.PropertyName = null;
			this.titleTextBox.Size = new System.Drawing.Size(183, 20);
			this.titleTextBox.TabIndex = 4;
			this.titleTextBox.EditValueChanged += TitleTextBoxEditValueChanged;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(8, 35);
			this.titleLabel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(27, 13);
			this.titleLabel.TabIndex = 2;
			this.titleLabel.Text = "Title";
			// 
			// showTitleCheckBox
			// 
			this.showTitleCheckBox.AutoSize = true;
			this.viewTableLayoutPanel.SetColumnSpan(this.showTitleCheckBox, 2);
			this.showTitleCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.showTitleCheckBox.Location = new System.Drawing.Point(12, 8);
			this.showTitleCheckBox.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
			this.showTitleCheckBox.Name = "showTitleCheckBox";
			this.showTitleCheckBox.Size = new System.Drawing.Size(242, 17);
			this.showTitleCheckBox.TabIndex = 6;
			this.showTitleCheckBox.Text = "Show Title";
			this.showTitleCheckBox.UseVisualStyleBackColor = true;
			this.showTitleCheckBox.CheckedChanged += new System.EventHandler(this.ShowTitleCheckBoxCheckedChanged);
			// 
			// useDocumentFont
			// 
			this.useDocumentFont.AutoSize = true;
			this.viewTableLayoutPanel.SetColumnSpan(this.useDocumentFont, 2);
			this.useDocumentFont.Dock = System.Windows.Forms.DockStyle.Top;
			this.useDocumentFont.Location = new System.Drawing.Point(12, 89);
			this.useDocumentFont.Margin = new System.Windows.Forms.Padding(8, 4, 4, 4);
			this.useDocumentFont.Name = "useDocumentFont";
			this.useDocumentFont.Size = new System.Drawing.Size(242, 17);
			this.useDocumentFont.TabIndex = 9;
			this.useDocumentFont.Text = "Use Document Font";
			this.useDocumentFont.UseVisualStyleBackColor = true;
			this.useDocumentFont.CheckedChanged += new System.EventHandler(this.UseDocumentFontCheckedChanged);
			// 
			// colorText
			// 
			this.colorText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorText.EditValue = System.Drawing.Color.Empty;
			this.colorText.Location = new System.Drawing.Point(70, 141);
			this.colorText.Name = "colorText";
			this.colorText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.colorText.Size = new System.Drawing.Size(185, 20);
			this.colorText.TabIndex = 10;
			this.colorText.ColorChanged += new System.EventHandler(this.ColorTextColorChanged);
			// 
			// labelTextColor
			// 
			this.labelTextColor.AutoSize = true;
			this.labelTextColor.Location = new System.Drawing.Point(8, 144);
			this.labelTextColor.Margin = new System.Windows.Forms.Padding(4, 6, 4, 4);
			this.labelTextColor.Name = "labelTextColor";
			this.labelTextColor.Size = new System.Drawing.Size(55, 13);
			this.labelTextColor.TabIndex = 11;
			this.labelTextColor.Text = "Text Color";
			// 
			// StandardTitleControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.viewTableLayoutPanel);
			this.Name = "StandardTitleControl";
			this.Size = new System.Drawing.Size(262, 170);
			this.viewTableLayoutPanel.ResumeLayout(false);
			this.viewTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboPosition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleFontButtonEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.titleTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorText.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private TableLayoutPanel viewTableLayoutPanel;
		private FontButtonEdit titleFontButtonEdit;
		private Label titleFontLabel;
		private StringTextBox titleTextBox;
		private Label titleLabel;
		private CheckBox showTitleCheckBox;
		private CheckBox useDocumentFont;
		private ExtendedColorPicker colorText;
		private Label labelTextColor;
		private Label label3;
		private PropertyComboBox comboPosition;
	}
}

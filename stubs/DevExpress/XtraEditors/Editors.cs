// Plain stand-in for the DevExpress control library (DevExpress.XtraEditors and its Controls, Repository
// namespaces; DevExpress.Utils appearances), which no registry serves. The editors are plain WinForms
// controls whose EditValue/Text, check state, buttons and checked items work as the forms use them: a text
// editor holds a WinForms text box (typing sets EditValue), a button editor's buttons are WinForms buttons
// and a combo box lists its items in a drop-down menu; the appearance objects only keep their values. Only
// the members the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>How a value is formatted as text (FormatString in the FormatType's syntax).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
    }

    /// <summary>Colours, font and text options a control is painted with.</summary>
    public class AppearanceObject : IDisposable
    {
        public AppearanceObject()
        {
        }

        /// <summary>A copy of the other appearance.</summary>
        public AppearanceObject(AppearanceObject other)
        {
            BackColor = other.BackColor;
            ForeColor = other.ForeColor;
            BorderColor = other.BorderColor;
            Font = other.Font;
            TextOptions.Assign(other.TextOptions);
        }

        public Color BackColor { get; set; }
        /// <summary>The second colour of a gradient background.</summary>
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        private Font FontOrDefault => Font ?? SystemFonts.DefaultFont;

        public Size CalcDefaultTextSize()
        {
            return System.Windows.Forms.TextRenderer.MeasureText("Wg", FontOrDefault);
        }

        /// <summary>
        /// Ignores the cache and returns a new brush on each call, which the caller then owns;
        /// DevExpress takes the brush from the GraphicsCache.
        /// </summary>
        public Brush GetForeBrush(DevExpress.Utils.Drawing.GraphicsCache cache) => new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor);

        public StringFormat GetStringFormat() => TextOptions.GetStringFormat();

        public void DrawBackground(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds)
        {
            using var brush = new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor);
            cache.FillRectangle(brush, bounds);
        }

        public void Dispose()
        {
        }

        public void Reset()
        {
            BackColor = ForeColor = BorderColor = Color.Empty;
            Font = null;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleCenter,
    }

    /// <summary>An editor: a control holding an EditValue, shown as its Text.</summary>
    public class BaseEdit : Control, DevExpress.LookAndFeel.ISupportLookAndFeel
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        private object editValue;

        /// <summary>
        /// ToolTip and ToolTipController are only kept and no tooltip is ever shown, unlike in
        /// DevExpress.
        /// </summary>
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        public string ToolTip { get; set; }

        public BaseEdit()
        {
            // An editor registered under its name gets the registered settings type.
            var registered = DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors[EditorTypeName];
            Properties = registered?.PropertiesType != null ? (RepositoryItem)Activator.CreateInstance(registered.PropertiesType) : CreateProperties();
            Properties.OwnerEdit = this;
        }

        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();

        public RepositoryItem Properties { get; }

        public virtual string EditorTypeName => GetType().Name;

        /// <summary>Called once the editor's control is created.</summary>
        protected virtual void OnLoaded()
        {
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            OnLoaded();
        }

        /// <summary>A registered editor's content is drawn by its registered view info and painter.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var registered = DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (registered?.Painter == null || registered.ViewInfoType == null)
                return;
            var viewInfo = (DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo)Activator.CreateInstance(registered.ViewInfoType, Properties);
            viewInfo.ContentRect = ClientRectangle;
            registered.Painter.Draw(new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(viewInfo, e.Graphics));
        }

        public BorderStyles BorderStyle
        {
            get => Properties.BorderStyle;
            set => Properties.BorderStyle = value;
        }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                base.Text = value?.ToString() ?? string.Empty;
                OnEditValueChanged();
            }
        }

        public override string Text
        {
            get => base.Text;
            set => EditValue = value;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
    }

    /// <summary>
    /// A text editor: its text box (MaskBox) shows the EditValue's text, and typing into it sets EditValue; the
    /// editor has the focus while its text box has it, and the text box's keys reach the editor's KeyDown.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private bool showingValue;

        public TextEdit()
        {
            MaskBox = new TextBox { Dock = DockStyle.Fill };
            MaskBox.TextChanged += (sender, e) =>
            {
                if (!showingValue)
                    EditValue = MaskBox.Text;
            };
            MaskBox.KeyDown += (sender, e) => OnKeyDown(e);
            Controls.Add(MaskBox);
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public TextBox MaskBox { get; }

        public override bool Focused => base.Focused || MaskBox.Focused;

        /// <summary>The caret (and selection) in the text box.</summary>
        public int SelectionStart
        {
            get => MaskBox.SelectionStart;
            set => MaskBox.SelectionStart = value;
        }

        public int SelectionLength
        {
            get => MaskBox.SelectionLength;
            set => MaskBox.SelectionLength = value;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            MaskBox.Focus();
        }

        protected override void OnEditValueChanged()
        {
            if (MaskBox.Text != Text)
            {
                showingValue = true;
                try
                {
                    MaskBox.Text = Text;
                }
                finally
                {
                    showingValue = false;
                }
            }
            base.OnEditValueChanged();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// A text editor with buttons, each a WinForms button beside the text box; pressing one raises ButtonClick.
    /// Unless the TextEditStyle is Standard, the text is shown and not typed.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> buttonControls = new List<Button>();

        public ButtonEdit()
        {
            Properties.Buttons.CollectionChanged += (s, e) => UpdateButtons();
            UpdateButtons();
            UpdateTextEditStyle();
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        public void PerformClick(EditorButton button)
        {
            OnClickButton(button);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }

        internal void UpdateTextEditStyle()
        {
            // Making the text box read-only is the style's only effect: HideTextEditor still shows
            // the text box, which DevExpress hides.
            MaskBox.ReadOnly = Properties.TextEditStyle != TextEditStyles.Standard;
        }

        private void UpdateButtons()
        {
            foreach (var control in buttonControls)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            buttonControls.Clear();
            foreach (var button in Properties.Buttons.Where(b => b.Visible))
            {
                var control = new Button
                {
                    Dock = button.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = button.Width > 0 ? button.Width : 20,
                    Image = button.Image,
                    Text = button.Image != null ? button.Caption : button.Kind == ButtonPredefines.Ellipsis ? "..." : "v",
                    Enabled = button.Enabled,
                    TabStop = false,
                };
                control.Click += (sender, e) => PerformClick(button);
                buttonControls.Add(control);
                Controls.Add(control);
            }
            // Docked last, the text box fills what the buttons leave.
            MaskBox.BringToFront();
        }
    }

    /// <summary>A drop-down list: SelectedIndex into its items, shown as the selected item's text.</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        private int selectedIndex = -1;

        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        /// <summary>
        /// Raised only through RaiseDrawItem, because the drop-down here is a menu that draws its
        /// own entries; DevExpress raises DrawItem as it paints each list item.
        /// </summary>
        public event ListBoxDrawItemEventHandler DrawItem;

        public ComboBoxEdit()
        {
            // A list whose text is not typed opens when its text is clicked.
            MaskBox.Click += (sender, e) =>
            {
                if (MaskBox.ReadOnly)
                    ShowPopup();
            };
        }

        /// <summary>Lists the items under the editor; the one clicked is selected.</summary>
        public void ShowPopup()
        {
            var list = new ContextMenuStrip();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var item = new ToolStripMenuItem(Properties.Items[i]?.ToString()) { Checked = i == SelectedIndex };
                item.Click += (sender, e) => SelectedIndex = index;
                list.Items.Add(item);
            }
            list.Show(this, 0, Height);
        }

        /// <summary>The drop-down button opens the list.</summary>
        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.Down)
                ShowPopup();
            else
                base.OnClickButton(button);
        }

        /// <summary>
        /// The index lives in its own field and changes only through this setter or SelectedItem,
        /// so setting EditValue or Text leaves it as it was; DevExpress finds the EditValue among
        /// the items.
        /// </summary>
        public int SelectedIndex
        {
            get => selectedIndex < Properties.Items.Count ? selectedIndex : -1;
            set
            {
                value = value >= 0 && value < Properties.Items.Count ? value : -1;
                if (selectedIndex == value)
                    return;
                selectedIndex = value;
                EditValue = SelectedItem;
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        public object SelectedItem
        {
            get => SelectedIndex >= 0 ? Properties.Items[SelectedIndex] : null;
            set => SelectedIndex = Properties.Items.IndexOf(value);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
            SelectedValueChanged?.Invoke(this, e);
        }

        /// <summary>Lets the handlers draw an item of the list; true when one of them did.</summary>
        public bool RaiseDrawItem(ListBoxDrawItemEventArgs e)
        {
            DrawItem?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, Rectangle bounds, object item, int index)
        {
            Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics);
            Bounds = bounds;
            Item = item;
            Index = index;
        }

        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public object Item { get; }
        public int Index { get; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>A colour editor: Color is its EditValue; changing it raises ColorChanged.</summary>
    public class ColorPickEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemColorPickEdit();

        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

        public event EventHandler ColorChanged;

        public ColorPickEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public Color Color
        {
            get => EditValue is Color color ? color : Color.Empty;
            set => EditValue = value;
        }

        /// <summary>The drop-down button picks the colour in the colour dialog.</summary>
        protected override void OnClickButton(EditorButton button)
        {
            // Any button, not only the drop-down one, opens the WinForms ColorDialog, and
            // ButtonClick is not raised; DevExpress opens its own colour palette popup.
            using var dialog = new ColorDialog { Color = Color, FullOpen = true };
            if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                Color = dialog.Color;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ColorChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A drop-down of checkable items; its EditValue is the checked values joined by ", ", and checking
    /// an item updates it.
    /// </summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public CheckedComboBoxEdit()
        {
            Properties.Items.ItemCheckChanged += (s, e) => OnItemCheck(this, e);
            // The link runs one way: checking items sets EditValue, but setting EditValue checks
            // no item, which DevExpress does by splitting the value at its separator.
            Properties.Items.CheckedChanged += (s, e) =>
            {
                EditValue = string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value));
            };
        }

        /// <summary>An item was checked or unchecked.</summary>
        protected virtual void OnItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
    }

    /// <summary>
    /// Draws no check box and no Caption, and a click does not toggle it; Checked changes only in
    /// code or through EditValue, whereas the DevExpress CheckEdit draws a check box and toggles
    /// when clicked.
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => EditValue is bool b && b;
            set => EditValue = value;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class PanelControl : Panel
    {
    }

    public class LabelControl : Label
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public enum ProgressViewStyle
    {
        Solid,
        Broken,
    }

    public class RadioGroup : BaseEdit
    {
    }

    /// <summary>A progress bar: Position between the Minimum and Maximum of its settings.</summary>
    public class ProgressBarControl : BaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemProgressBar();

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        /// <summary>
        /// Position is clamped to Minimum..Maximum as in DevExpress, but nothing draws the bar, so
        /// StartColor, EndColor and ProgressViewStyle have no effect.
        /// </summary>
        public int Position
        {
            get => EditValue is int i ? i : Properties.Minimum;
            set => EditValue = System.Math.Max(Properties.Minimum, System.Math.Min(Properties.Maximum, value));
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
    }

    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Down,
        Glyph,
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor,
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        /// <summary>
        /// ImageLocation, shortcut, appearance, superTip and enableImageTransparency are dropped
        /// here, as are the hovered, pressed and disabled appearances in the longer overload;
        /// DevExpress keeps them all on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.AppearanceObject appearance, string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
            ToolTip = toolTip;
            Tag = tag;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, DevExpress.Utils.KeyShortcut shortcut, DevExpress.Utils.AppearanceObject appearance, DevExpress.Utils.AppearanceObject appearanceHovered, DevExpress.Utils.AppearanceObject appearancePressed, DevExpress.Utils.AppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, enableImageTransparency)
        {
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.ObservableCollection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons)
                Add(button);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>An edited value being checked; a handler sets Valid false (and ErrorText) to refuse it.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }
        public CheckState State { get; }
    }

    /// <summary>An item of a list box: its value, shown as its text.</summary>
    public class ListBoxItem
    {
        public ListBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public override string ToString() => Value?.ToString() ?? string.Empty;
    }

    public class ComboBoxItemCollection : System.Collections.ObjectModel.Collection<object>
    {
        public void AddRange(IEnumerable items)
        {
            foreach (var item in items)
                Add(item);
        }
    }

    /// <summary>An item of a checked list: its value and check state.</summary>
    public class CheckedListBoxItem
    {
        private CheckState checkState;

        public CheckedListBoxItem(object value)
            : this(value, false)
        {
        }

        public CheckedListBoxItem(object value, bool isChecked)
        {
            Value = value;
            checkState = isChecked ? CheckState.Checked : CheckState.Unchecked;
        }

        internal event EventHandler CheckStateChanged;

        public object Value { get; set; }

        public string Description { get; set; }

        public CheckState CheckState
        {
            get => checkState;
            set
            {
                if (checkState == value)
                    return;
                checkState = value;
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override string ToString() => Description ?? Value?.ToString();
    }

    public class CheckedListBoxItemCollection : System.Collections.ObjectModel.Collection<CheckedListBoxItem>
    {
        public event EventHandler CheckedChanged;

        internal event EventHandler<ItemCheckEventArgs> ItemCheckChanged;

        public void AddRange(CheckedListBoxItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        public CheckedListBoxItem Add(object value, bool isChecked = false)
        {
            var item = new CheckedListBoxItem(value, isChecked);
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.CheckStateChanged += OnItemCheckChanged;
            base.InsertItem(index, item);
            OnItemChanged(item, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                item.CheckStateChanged -= OnItemCheckChanged;
            base.ClearItems();
            OnItemChanged(this, EventArgs.Empty);
        }

        private void OnItemChanged(object sender, EventArgs e) => CheckedChanged?.Invoke(sender, e);

        private void OnItemCheckChanged(object sender, EventArgs e)
        {
            var item = (CheckedListBoxItem)sender;
            ItemCheckChanged?.Invoke(this, new ItemCheckEventArgs(IndexOf(item), item.CheckState));
            OnItemChanged(sender, e);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor: border, appearances and the context menu of its text box.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceFocused { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceDisabled { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject AppearanceReadOnly { get; } = new DevExpress.Utils.AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public bool AllowFocused { get; set; } = true;
        /// <summary>
        /// ReadOnly, AllowFocused and ContextMenuStrip are only kept and no editor here reads them,
        /// so the text stays editable and the text box shows its default menu; DevExpress applies
        /// all three.
        /// </summary>
        public bool ReadOnly { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;

        /// <summary>The value of an editor made from these settings changed.</summary>
        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        /// <summary>The editor these settings belong to; null for settings of no editor (a grid column's).</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public virtual string EditorTypeName => OwnerEdit?.EditorTypeName ?? GetType().Name;

        /// <summary>Takes the other settings' values.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            // Copies only these four settings, leaving out the appearances and the settings of
            // derived types; DevExpress Assign copies all of an item's settings.
            BorderStyle = item.BorderStyle;
            AllowFocused = item.AllowFocused;
            ReadOnly = item.ReadOnly;
            ContextMenuStrip = item.ContextMenuStrip;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>
        /// The mask and both format objects are only kept: typed text is not checked against
        /// EditMask, and the text shown is the value's ToString, not its DisplayFormat; DevExpress
        /// applies both.
        /// </summary>
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
        public DevExpress.Utils.FormatInfo EditFormat { get; } = new DevExpress.Utils.FormatInfo();
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items)
                Add(item);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        /// <summary>
        /// Starts empty, so a new editor shows no button until one is added; in DevExpress, a new
        /// ButtonEdit has one ellipsis button and a ComboBoxEdit has a drop-down button.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public virtual TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set
            {
                textEditStyle = value;
                (OwnerEdit as ButtonEdit)?.UpdateTextEditStyle();
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public bool AutoComplete { get; set; } = true;

        /// <summary>Item changes between BeginUpdate and EndUpdate are shown once, at the end.</summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
            OwnerEdit?.Invalidate();
        }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool ShowWebSafeColors { get; set; } = true;
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public bool AllowMultiSelect { get; set; } = true;

        public bool SelectAllItemVisible { get; set; } = true;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public DevExpress.Utils.AppearanceObject AppearanceDropDown { get; } = new DevExpress.Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx,
    }

    /// <summary>What a text editor accepts: EditMask in the MaskType's syntax.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

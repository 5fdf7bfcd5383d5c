// Plain stand-in for the DevExpress control library (DevExpress.XtraEditors and its Controls, Repository
// namespaces; DevExpress.Utils appearances), which no registry serves. The editors are plain WinForms
// controls whose EditValue/Text, check state, buttons and checked items work as the forms use them; the
// appearance objects only keep their values. It draws nothing of its own. Only the members the parts call.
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
    }

    /// <summary>Colours and font a control is painted with.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();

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

        public BaseEdit()
        {
            Properties = CreateProperties();
        }

        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();

        public RepositoryItem Properties { get; }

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
        }
    }

    public class TextEdit : BaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
    }

    public class MemoEdit : TextEdit
    {
    }

    /// <summary>A text editor with buttons; pressing one raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        public void PerformClick(EditorButton button)
        {
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
        }
    }

    public class ComboBoxEdit : ButtonEdit
    {
    }

    /// <summary>
    /// A drop-down of checkable items; its EditValue is the checked values joined by ", ", and checking
    /// an item updates it.
    /// </summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        public CheckedComboBoxEdit()
        {
            Properties.Items.CheckedChanged += (s, e) => EditValue = string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value));
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckedComboBoxEdit();

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
    }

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

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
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

    /// <summary>An item of a checked list: its value and check state.</summary>
    public class CheckedListBoxItem
    {
        private CheckState checkState;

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

        public CheckedListBoxItem Add(object value, bool isChecked)
        {
            var item = new CheckedListBoxItem(value, isChecked);
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.CheckStateChanged += OnItemChanged;
            base.InsertItem(index, item);
            OnItemChanged(item, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                item.CheckStateChanged -= OnItemChanged;
            base.ClearItems();
            OnItemChanged(this, EventArgs.Empty);
        }

        private void OnItemChanged(object sender, EventArgs e) => CheckedChanged?.Invoke(sender, e);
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
        public bool ReadOnly { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle { get; set; }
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
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public DevExpress.Utils.AppearanceObject AppearanceDropDown { get; } = new DevExpress.Utils.AppearanceObject();
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// An item of the pages' combo boxes: the value and the text shown for it (an enum value's
    /// description, otherwise the value's text).
    /// </summary>
    public class ObjectWithDisplayValue
    {
        public ObjectWithDisplayValue(object value)
        {
            Value = value;
            DisplayValue = value is Enum enumValue ? enumValue.GetEnumDescription() : value?.ToString() ?? string.Empty;
        }

        public object Value { get; }

        public string DisplayValue { get; }

        public override string ToString() => DisplayValue;
    }

    /// <summary>
    /// The text editor of one property of the pages: PropertyValue is the typed value its text shows.
    /// A change the user made is committed (PropertyValueChangeCommitted) when the editor is left or
    /// Enter is pressed (which also moves on to the next control with EnterMoveNextControl); values
    /// set through PropertyValue are not committed back.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class PropertyTextBox<T> : TextEdit
    {
        private string committedText = string.Empty;

        /// <summary>
        /// The name of the edited property; the pages' handlers know it themselves.
        /// </summary>
        public string PropertyName { get; set; }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>
        /// The limits, as typed in the editor (e.g. "0.0100mm"); null for none.
        /// </summary>
        public string MinValue { get; set; }

        public string MaxValue { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public abstract T PropertyValue { get; set; }

        public event EventHandler PropertyValueChangeCommitted;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (!Focused)
            {
                committedText = Text;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            CommitChange();
            if (EnterMoveNextControl)
            {
                Parent?.SelectNextControl(this, true, true, true, true);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            CommitChange();
        }

        /// <summary>
        /// Raises PropertyValueChangeCommitted when the text differs from the one last committed or set.
        /// </summary>
        public void CommitChange()
        {
            if (Text == committedText)
            {
                return;
            }

            // The value is read back so that an out-of-range value is shown clamped.
            PropertyValue = PropertyValue;
            committedText = Text;
            PropertyValueChangeCommitted?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A length (in points) shown in the document's units; MinValue/MaxValue clamp it, and text that is no
    /// length reads as the value last set.
    /// </summary>
    [ToolboxItem(true)]
    public class LengthTextBox : PropertyTextBox<double>, IUnitControl
    {
        private double value;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double PropertyValue
        {
            get
            {
                if (UnitConversionsProvider == null || string.IsNullOrWhiteSpace(Text)
                    || !UnitConversionsProvider.TryParseLength(Text, UnitConversionsProvider.CurrentMeasurementSystem, out var value))
                {
                    return this.value;
                }

                if (TryParseLimit(MinValue, out var min) && value < min)
                {
                    value = min;
                }
                if (TryParseLimit(MaxValue, out var max) && value > max)
                {
                    value = max;
                }
                return value;
            }
            set
            {
                this.value = value;
                if (UnitConversionsProvider == null)
                {
                    return;
                }

                Text = UnitConversionsProvider.ToLengthString(value, UnitConversionsProvider.CurrentMeasurementSystem);
            }
        }

        public void OnMeasurementSystemChanged()
        {
            PropertyValue = PropertyValue;
        }

        private bool TryParseLimit(string limit, out double value)
        {
            value = 0.0;
            return !string.IsNullOrWhiteSpace(limit) && UnitConversionsProvider.TryParseLength(limit, UnitConversionsProvider.CurrentMeasurementSystem, out value);
        }
    }

    [ToolboxItem(true)]
    public class StringTextBox : PropertyTextBox<string>
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string PropertyValue
        {
            get => Text;
            set => Text = value ?? string.Empty;
        }
    }

    /// <summary>
    /// A whole number, kept within MinValue and MaxValue; text that is no number reads as the value last set.
    /// </summary>
    [ToolboxItem(true)]
    public class IntTextBox : PropertyTextBox<int>
    {
        private int value;

        public new int? MinValue { get; set; }

        public new int? MaxValue { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int PropertyValue
        {
            get
            {
                if (!int.TryParse(Text, out var parsed))
                {
                    return value;
                }

                return Math.Min(Math.Max(parsed, MinValue ?? int.MinValue), MaxValue ?? int.MaxValue);
            }
            set
            {
                this.value = value;
                Text = value.ToString();
            }
        }
    }

    /// <summary>
    /// A multi-line text; Enter starts a new line (Ctrl+Enter commits), the change is committed when
    /// the editor is left. SelectionStart/SelectionLength are the caret in its text box.
    /// </summary>
    [ToolboxItem(true)]
    public class StringMemoEdit : MemoEdit
    {
        private string committedText = string.Empty;

        public string PropertyName { get; set; }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>
        /// Whether the editor tells the user how to enter a new line.
        /// </summary>
        public bool ShowNewLineHint { get; set; } = true;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PropertyValue
        {
            get => Text;
            set => Text = value ?? string.Empty;
        }

        public event EventHandler PropertyValueChangeCommitted;

        public void FocusMemo()
        {
            Focus();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (!Focused)
            {
                committedText = Text;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && e.Control)
            {
                CommitChange();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            CommitChange();
        }

        public void CommitChange()
        {
            if (Text == committedText)
            {
                return;
            }

            committedText = Text;
            PropertyValueChangeCommitted?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A drop-down list of values, each shown by its display text (ObjectWithDisplayValue);
    /// SelectedItem is the chosen value itself.
    /// </summary>
    [ToolboxItem(true)]
    public class ExtendedComboBox : ComboBoxEdit
    {
        private IEnumerable<object> items = Enumerable.Empty<object>();

        public ExtendedComboBox()
        {
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<object> Items
        {
            get => items;
            set
            {
                items = (value ?? Enumerable.Empty<object>()).ToArray();
                Properties.Items.Clear();
                foreach (var item in items)
                {
                    Properties.Items.Add(new ObjectWithDisplayValue(item));
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object SelectedItem
        {
            get => (base.SelectedItem as ObjectWithDisplayValue)?.Value;
            set => SelectedIndex = Properties.Items.Cast<ObjectWithDisplayValue>().ToList().FindIndex(item => Equals(item.Value, value));
        }
    }

    /// <summary>
    /// The combo box of one property: PropertyValue is the selected value; a choice the user made is
    /// committed (PropertyValueChangeCommitted), values set through PropertyValue or SelectedItem are not.
    /// </summary>
    [ToolboxItem(true)]
    public class PropertyComboBox : ExtendedComboBox
    {
        private bool settingValue;

        public string PropertyName { get; set; }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>
        /// Whether the list shows an item's text as its tooltip (for items wider than the list).
        /// </summary>
        public bool ShowItemTooltips { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object SelectedItem
        {
            get => base.SelectedItem;
            set
            {
                settingValue = true;
                try
                {
                    base.SelectedItem = value;
                }
                finally
                {
                    settingValue = false;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object PropertyValue
        {
            get => SelectedItem;
            set => SelectedItem = value;
        }

        public event EventHandler PropertyValueChangeCommitted;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!settingValue)
            {
                PropertyValueChangeCommitted?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The navigation bar of the properties pages.
    /// </summary>
    [ToolboxItem(true)]
    public class ExtendedNavBarControl : DevExpress.XtraNavBar.NavBarControl
    {
    }
}

// Plain stand-in for the DevExpress control library (DevExpress.Xpf.Editors and .Settings), which no
// registry serves. Editors are the WPF text box and combo box with the properties the parts set;
// settings copy their values onto an editor. Only the types and members the parts call.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DevExpress.Xpf.Editors
{
    public enum FindMode
    {
        Default,
        Always,
        FindClick
    }

    public interface IBaseEdit
    {
        object EditValue { get; set; }
    }

    public class TextEdit : TextBox, IBaseEdit
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(TextEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextEdit)d).Text = Convert.ToString(e.NewValue)));

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }
    }

    public class ButtonEdit : TextEdit
    {
        public bool AllowDefaultButton { get; set; } = true;
    }

    /// <summary>
    /// A numeric editor: the value is kept within MinValue and MaxValue and steps by Increment.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(decimal), typeof(SpinEdit),
            new FrameworkPropertyMetadata(0m, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, (d, v) => ((SpinEdit)d).Clamp((decimal)v)));

        public decimal MinValue { get; set; } = decimal.MinValue;

        public decimal MaxValue { get; set; } = decimal.MaxValue;

        public decimal Increment { get; set; } = 1m;

        public decimal Value
        {
            get => (decimal)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public void SpinUp() => Value += Increment;

        public void SpinDown() => Value -= Increment;

        private decimal Clamp(decimal value) => Math.Max(MinValue, Math.Min(MaxValue, value));
    }

    public class ComboBoxEdit : ComboBox, IBaseEdit
    {
        public event RoutedEventHandler PopupOpened
        {
            add => DropDownOpened += (s, e) => value(s, new RoutedEventArgs());
            // Removing a handler does nothing in this stub, so a handler once added keeps firing;
            // removing a handler from the library's event detaches it.
            remove { }
        }

        public event RoutedEventHandler PopupClosed
        {
            add => DropDownClosed += (s, e) => value(s, new RoutedEventArgs());
            remove { }
        }

        public object EditValue
        {
            // EditValue here is the selected item itself, with no value member taken into account,
            // unlike the library's ComboBoxEdit.
            get => SelectedItem;
            set => SelectedItem = value;
        }
    }

    public class CustomComboBoxItem
    {
        public object DisplayValue { get; set; }

        public object EditValue { get; set; }
    }

    /// <summary>
    /// Highlight colours of the text a search matched.
    /// </summary>
    public class TextEditStyleSettings : DependencyObject
    {
        public Brush HighlightedTextBackground { get; set; }

        public Brush HighlightedTextForeground { get; set; }
    }
}

namespace DevExpress.Xpf.Editors.Popups
{
    public class PopupListBox : ListBox
    {
    }
}

namespace DevExpress.Xpf.Editors.Native
{
    /// <summary>
    /// The parts of a lookup editor's popup: its inner list.
    /// </summary>
    public class LookUpEditVisualClient
    {
        public LookUpEditVisualClient(FrameworkElement innerEditor)
        {
            InnerEditor = innerEditor;
        }

        public FrameworkElement InnerEditor { get; }
    }

    public static class LookUpEditHelper
    {
        public static LookUpEditVisualClient GetVisualClient(DevExpress.Xpf.Editors.ComboBoxEdit editor)
        {
            var list = editor?.Template?.FindName("PART_Content", editor) as FrameworkElement
                       ?? new DevExpress.Xpf.Editors.Popups.PopupListBox { ItemsSource = editor?.ItemsSource };
            return new LookUpEditVisualClient(list);
        }
    }
}

namespace DevExpress.Xpf.Editors.Settings
{
    using DevExpress.Xpf.Editors;

    /// <summary>
    /// Editor settings: a column's editor is made by the provider for the settings type, and the
    /// settings then assign their values to it.
    /// </summary>
    public class BaseEditSettings : DependencyObject
    {
        public void AssignToEdit(IBaseEdit edit) => AssignToEditCore(edit);

        protected virtual void AssignToEditCore(IBaseEdit edit)
        {
        }

        protected void SetValueFromSettings(DependencyProperty property, Action setter)
        {
            if (ReadLocalValue(property) != DependencyProperty.UnsetValue || property.OwnerType != GetType())
                setter();
        }
    }

    public class TextEditSettings : BaseEditSettings
    {
    }

    public class ButtonEditSettings : TextEditSettings
    {
        public bool AllowDefaultButton { get; set; } = true;

        protected override void AssignToEditCore(IBaseEdit edit)
        {
            base.AssignToEditCore(edit);
            if (edit is ButtonEdit buttonEdit)
                buttonEdit.AllowDefaultButton = AllowDefaultButton;
        }
    }

    /// <summary>
    /// These properties have no CLR wrappers and AssignToEditCore is not overridden here, so a
    /// SpinEdit made from these settings keeps its own MinValue, MaxValue and Increment; the
    /// library's SpinEditSettings carries them onto the editor.
    /// </summary>
    public class SpinEditSettings : ButtonEditSettings
    {
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(decimal), typeof(SpinEditSettings), new PropertyMetadata(decimal.MinValue));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(decimal), typeof(SpinEditSettings), new PropertyMetadata(decimal.MaxValue));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(decimal), typeof(SpinEditSettings), new PropertyMetadata(1m));
    }
}

namespace DevExpress.Xpf.Editors.Helpers
{
    using System;
    using System.Collections.Generic;
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.Editors.Settings;

    /// <summary>
    /// A brush taken as one colour: a solid brush as it is, a gradient by its first stop, anything else
    /// (or none) as transparent.
    /// </summary>
    public static class BrushHelper
    {
        public static System.Windows.Media.SolidColorBrush ToSolidColorBrush(System.Windows.Media.Brush brush)
        {
            switch (brush)
            {
                case System.Windows.Media.SolidColorBrush solid:
                    return solid;
                case System.Windows.Media.GradientBrush gradient when gradient.GradientStops.Count > 0:
                    return new System.Windows.Media.SolidColorBrush(gradient.GradientStops[0].Color);
                default:
                    return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            }
        }
    }

    /// <summary>
    /// Which editor type goes with which settings type.
    /// </summary>
    public class EditorSettingsProvider
    {
        private readonly Dictionary<Type, Func<IBaseEdit>> editorsBySettings = new Dictionary<Type, Func<IBaseEdit>>();
        private readonly Dictionary<Type, Func<BaseEditSettings>> settingsByEditor = new Dictionary<Type, Func<BaseEditSettings>>();

        public static EditorSettingsProvider Default { get; } = new EditorSettingsProvider();

        public void RegisterUserEditor(Type editType, Type editSettingsType, Func<IBaseEdit> createEdit, Func<BaseEditSettings> createEditSettings)
        {
            editorsBySettings[editSettingsType] = createEdit;
            settingsByEditor[editType] = createEditSettings;
        }

        public IBaseEdit CreateEditor(BaseEditSettings settings)
        {
            if (settings == null || !editorsBySettings.TryGetValue(settings.GetType(), out var create))
                return null;
            var edit = create();
            settings.AssignToEdit(edit);
            return edit;
        }

        public BaseEditSettings CreateEditorSettings(Type editType)
        {
            return settingsByEditor.TryGetValue(editType, out var create) ? create() : null;
        }
    }
}

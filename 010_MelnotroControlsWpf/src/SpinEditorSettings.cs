/*
 * Button-edit settings that carry decimal MinValue, MaxValue and Increment values and copy them
 * onto a SpinEdit, registered so they create SpinEditor instances. Registration runs from both
 * this class's and SpinEditor's static constructors, so whichever type is touched first makes the
 * pair available.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using System.Windows;

namespace Melnotro.Controls.Wpf;

public class SpinEditorSettings : DevExpress.Xpf.Editors.Settings.ButtonEditSettings
{
    public static readonly DependencyProperty MinValueProperty;
    public static readonly DependencyProperty MaxValueProperty;
    public static readonly DependencyProperty IncrementProperty;

    public decimal MinValue
    {
        get => (decimal)GetValue(MinValueProperty);
        set => SetValue(MinValueProperty, value);
    }
    
    public decimal MaxValue
    {
        get => (decimal)GetValue(MaxValueProperty);
        set => SetValue(MaxValueProperty, value);
    }
    
    public decimal Increment
    {
        get => (decimal)GetValue(IncrementProperty);
        set => SetValue(IncrementProperty, value);
    }
    
    static SpinEditorSettings()
    {
        // Defaults are a minimum of 0, a maximum of decimal.MaxValue and a step of 1. These
        // properties are registered before RegisterCustomEdit runs.
        MinValueProperty = DependencyProperty.Register("MinValue", typeof(decimal), typeof(SpinEditorSettings), new PropertyMetadata(decimal.Zero));
        MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(decimal), typeof(SpinEditorSettings), new PropertyMetadata(decimal.MaxValue));
        IncrementProperty = DependencyProperty.Register("Increment", typeof(decimal), typeof(SpinEditorSettings), new PropertyMetadata(decimal.One));
        RegisterCustomEdit();
    }
    
    public static void RegisterCustomEdit()
    {
        EditorSettingsProvider.Default.RegisterUserEditor(typeof(SpinEditor), typeof(SpinEditorSettings), () => new SpinEditor(), () => new SpinEditorSettings());
    }
    
    public SpinEditorSettings()
    {
        // Turns off the default button of the button-edit base.
        base.AllowDefaultButton = false;
    }
    
    protected override void AssignToEditCore(IBaseEdit edit)
    {
        base.AssignToEditCore(edit);
        // Editors that are not a SpinEdit receive only the base settings; a SpinEdit also receives
        // the three values through SetValueFromSettings.
        if (edit is not DevExpress.Xpf.Editors.SpinEdit spinEdit)
            return;
        
        base.SetValueFromSettings(MinValueProperty, () => spinEdit.MinValue = MinValue);
        base.SetValueFromSettings(MaxValueProperty, () => spinEdit.MaxValue = MaxValue);
        base.SetValueFromSettings(IncrementProperty, () => spinEdit.Increment = Increment);
    }
}

/*
 * A SpinEdit subclass whose static constructor registers it with its settings class for grid use.
 * It also sets the default style key to its own type.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using System.Windows;

namespace Melnotro.Controls.Wpf;

public class SpinEditor : DevExpress.Xpf.Editors.SpinEdit
{
    static SpinEditor()
    {
        SpinEditorSettings.RegisterCustomEdit();
        DefaultStyleKeyProperty.OverrideMetadata(typeof(SpinEditor), new FrameworkPropertyMetadata(typeof(SpinEditor)));
    }
}

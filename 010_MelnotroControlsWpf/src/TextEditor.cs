/*
 * A TextEdit subclass whose static constructor registers it with TextEditorSettings and sets the
 * default style key to its own type.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using System.Windows;

namespace Melnotro.Controls.Wpf;

public class TextEditor : DevExpress.Xpf.Editors.TextEdit
{
    static TextEditor()
    {
        TextEditorSettings.RegisterCustomEdit();
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TextEditor), new FrameworkPropertyMetadata(typeof(TextEditor)));
    }
}

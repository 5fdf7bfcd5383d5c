/*
 * Text-edit settings registered so they create TextEditor instances. AssignToEditCore adds nothing
 * to the base assignment.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using System.Windows;

namespace Melnotro.Controls.Wpf;

public class TextEditorSettings : DevExpress.Xpf.Editors.Settings.TextEditSettings
{
    static TextEditorSettings()
    {
        RegisterCustomEdit();
    }

    public static void RegisterCustomEdit()
    {
        EditorSettingsProvider.Default.RegisterUserEditor(typeof(TextEditor), typeof(TextEditorSettings), () => new TextEditor(), () => new TextEditorSettings());
    }

    protected override void AssignToEditCore(IBaseEdit edit)
    {
        base.AssignToEditCore(edit);
    }
}

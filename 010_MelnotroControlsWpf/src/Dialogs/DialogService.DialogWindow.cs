using System;
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Dialogs;

/// <summary>
/// Represents the Window in which <see cref="DialogService" /> will open the content.
/// </summary>
internal class DialogWindow : ExternallyOwnedWindow
{
    #region Constructors

    internal DialogWindow(IntPtr parentWindow, string title) : base(parentWindow)
    {
        SizeToContent = SizeToContent.WidthAndHeight;
        // Centres on the owner window passed in; the title-only constructor uses the current
        // process window as owner.
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Title = title;
        // The content's templates: the hosts have no WPF Application, so the window holds them.
        Resources.MergedDictionaries.Add(new DialogTemplates());
        PreviewKeyDown += DialogWindow_PreviewKeyDown;
    }

    internal DialogWindow(string title) : this(GetCurrentProcessWindow(), title)
    {
    }

    private void DialogWindow_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Escape closes without setting a result, so the caller gets the model's default Cancel.
        if (e.Key == Key.Escape)
        {
            Close();
            e.Handled = true;
        }
    }

    #endregion
}

using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Dialogs;

/// <summary>
/// The dialogs' views (DialogTemplates.xaml), merged into each DialogService window's resources.
/// </summary>
public partial class DialogTemplates : ResourceDictionary
{
    public DialogTemplates()
    {
        InitializeComponent();
    }

    /// <summary>
    /// A text block's inlines cannot be bound: the message's runs and hyperlink are moved into the
    /// block when it is shown.
    /// </summary>
    private void OnMessageLoaded(object sender, RoutedEventArgs e)
    {
        var textBlock = (TextBlock)sender;
        if (textBlock.DataContext is InformationDialogViewModel viewModel)
        {
            textBlock.Inlines.Clear();
            textBlock.Inlines.AddRange(viewModel.InlineList);
        }
    }
}

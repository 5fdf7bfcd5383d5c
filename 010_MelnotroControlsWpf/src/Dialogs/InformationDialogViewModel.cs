/*
 * Holds an icon and a message as a list of text inlines for a view to display. The message is
 * either one plain run, or leading text, a hyperlink whose command runs the given action, and
 * trailing text.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Documents;

namespace Melnotro.Controls.Wpf.Dialogs;

public class InformationDialogViewModel : ViewModelBase
{
    public ObservableCollection<Inline> InlineList { get; } = [];

    public InformationDialogViewModel(object icon, string message)
    {
        InlineList.Add(new Run(message));
        Icon = icon;
    }

    public InformationDialogViewModel(object icon, string messageStart, string hyperlinkText, string messageEnd, Action hyperlinkAction)
    {
        InlineList.Add(new Run(messageStart));
        var hyperlink = new Hyperlink(new Run(hyperlinkText))
        {
            Command = new SimpleCommand(hyperlinkAction),
        };
        InlineList.Add(hyperlink);
        InlineList.Add(new Run(messageEnd));

        Icon = icon;
    }

    public object Icon { get; }
}

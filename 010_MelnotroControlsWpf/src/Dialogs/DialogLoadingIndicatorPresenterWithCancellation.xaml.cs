/*
 * Code-behind for the cancellable loading indicator view; DialogServiceWithCancellation places it
 * inside a LoadingIndicatorWrapperWindow, which makes the ProcessViewModel its data context.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Melnotro.Controls.Wpf.Dialogs;

/// <summary>
/// Interaction logic for DialogLoadingIndicatorPresenterWithCancellation.xaml
/// </summary>
public partial class DialogLoadingIndicatorPresenterWithCancellation : UserControl, IComponentConnector
{
    public DialogLoadingIndicatorPresenterWithCancellation()
    {
        InitializeComponent();
    }
}

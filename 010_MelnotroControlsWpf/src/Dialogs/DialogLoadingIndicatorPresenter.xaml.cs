/*
 * Shows a borderless loading indicator window whose title and description are dependency
 * properties that its XAML binds to. Each activation sets an extra style bit on the native handle,
 * re-centres the window on the screen under the mouse and enters the "Active" visual state.
 * Closing enters "Inactive" first. CloseControl lets code on another thread, such as
 * DialogService, close the window through the window's own dispatcher.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Markup;

namespace Melnotro.Controls.Wpf.Dialogs;

/// <summary>
/// Interaction logic for DialogLoadingIndicatorPresenter.xaml
/// </summary>
public partial class DialogLoadingIndicatorPresenter : Window, IComponentConnector
{
    public static readonly DependencyProperty LoadingProgressDescriptionProperty = DependencyProperty.Register(
        nameof(LoadingProgressDescription),
        typeof(string),
        typeof(DialogLoadingIndicatorPresenter),
        new PropertyMetadata(null));

    public static readonly DependencyProperty LoadingProgressTitleProperty = DependencyProperty.Register(
        nameof(LoadingProgressTitle),
        typeof(string),
        typeof(DialogLoadingIndicatorPresenter),
        new PropertyMetadata(null));

    public static readonly DependencyProperty DescriptionVisibilityProperty = DependencyProperty.Register(
        nameof(DescriptionVisibility),
        typeof(Visibility),
        typeof(DialogLoadingIndicatorPresenter),
        new PropertyMetadata(Visibility.Visible));

    /// <summary>
    /// The description area collapses when description is null or empty, so ("Saving", "") shows
    /// only the title.
    /// </summary>
    public DialogLoadingIndicatorPresenter(string title, string description)
    {
        InitializeComponent();
        LoadingProgressDescription = description;
        LoadingProgressTitle = title;
        DescriptionVisibility = string.IsNullOrEmpty(description) ? Visibility.Collapsed : Visibility.Visible;
    }

    public static void MakeTransparent(IntPtr hwnd)
    {
        // Reads the value at index -20, ORs in bit 0x20 and writes it back, which keeps bits that
        // are already set. Repeating this on later activations leaves the value unchanged after
        // the first time.
        var value = DialogsExtensions.GetWindowLong(hwnd, -20);
        DialogsExtensions.SetWindowLong(hwnd, -20, value | 0x20);
    }

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        MakeTransparent(new System.Windows.Interop.WindowInteropHelper(this).Handle);

        this.CenterWindowOnMouseScreen();

        VisualStateManager.GoToElementState(this, "Active", false);
    }

    public Visibility DescriptionVisibility
    {
        get => (Visibility)GetValue(DescriptionVisibilityProperty);
        set => SetValue(DescriptionVisibilityProperty, value);
    }

    public string LoadingProgressTitle
    {
        get => GetValue(LoadingProgressTitleProperty) as string;
        set => SetValue(LoadingProgressTitleProperty, value);
    }

    public string LoadingProgressDescription
    {
        get => GetValue(LoadingProgressDescriptionProperty) as string;
        set => SetValue(LoadingProgressDescriptionProperty, value);
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        VisualStateManager.GoToElementState(this, "Inactive", false);
        base.OnClosing(e);
    }

    public void CloseControl()
    {
        // Invoke runs Close synchronously on the thread that owns the window. WPF requires this
        // because DialogService calls it from another thread while holding its lock.
        Dispatcher?.Invoke(new System.Windows.Forms.MethodInvoker(Close));
    }
}

/*
 * Adds a "Copy value" item to an element's context menu as the menu opens, if the element is a
 * TextBlock with non-empty text, and copies that text to the clipboard when the item is chosen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;

namespace Melnotro.Controls.Wpf.Behaviors;

/// <summary>
/// Provides the basic context menu commands for FrameworkElement
/// </summary>
public class TextCommonActionsMenuBehavior : Behavior<FrameworkElement>
{
    public TextCommonActionsMenuBehavior()
    {
        CopyCommand = new SimpleCommand(CopyText);
        // A single MenuItem is created lazily on first use and reused on every later opening.
        CopyMenuItem = new Lazy<MenuItem>(CreateCopyMenuItem);
    }

    /// <summary>
    /// Only TextBlock text counts; any other element yields an empty string, so no item is ever
    /// added for it.
    /// </summary>
    private string Text
    {
        get
        {
            if (AssociatedObject is TextBlock textBlock)
            {
                return textBlock.Text;
            }

            return string.Empty;
        }
    }

    private Lazy<MenuItem> CopyMenuItem { get; }

    private ICommand CopyCommand { get; }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.ContextMenuOpening += AssociatedObject_ContextMenuOpening;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();
        AssociatedObject.ContextMenuOpening -= AssociatedObject_ContextMenuOpening;
    }

    private void AssociatedObject_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        if (string.IsNullOrEmpty(Text) == false)
        {
            var copy = CopyMenuItem.Value;

            // Without a menu, a new one holding only the copy item is assigned. With a menu, the
            // item goes first unless it is already there, so repeated openings add it once.
            // Nothing removes it if the text later becomes empty.
            if (AssociatedObject.ContextMenu == null)
            {
                AssociatedObject.ContextMenu = BuildContextMenu();
            }
            else if (AssociatedObject.ContextMenu.Items.Contains(copy) == false)
            {
                AssociatedObject.ContextMenu.Items.Insert(0, copy);
            }
        }
    }

    private MenuItem CreateCopyMenuItem()
    {
        var menuItem = new MenuItem
        {
            Command = CopyCommand,
            Header = "Copy value"
        };
        return menuItem;
    }

    private void CopyText()
    {
        // Text is read when the command runs, so the copy holds the current text.
        Clipboard.SetDataObject(Text);
    }

    private ContextMenu BuildContextMenu()
    {
        return new ContextMenu
        {
            Items = { CopyMenuItem.Value }
        };
    }
}

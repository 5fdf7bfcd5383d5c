/*
 * Replaces the grid's built-in menu for column headers, the group panel and bands with a
 * ContextMenu that each derived class supplies through HeaderContextMenu. When the view raises
 * ShowGridMenu for one of those three menu types, the supplied menu is opened on the view and the
 * event is marked handled; other menu types pass through untouched. While that menu is visible,
 * the standard WPF ContextMenuOpening on the view is cancelled, so the view's own ContextMenu
 * cannot open at the same time.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Behaviors;

public abstract class GridBaseViewCustomContextMenuBehaviour<T> : Behavior<T> where T : GridDataViewBase
{
    public T View => this.AssociatedObject;
    public abstract ContextMenu HeaderContextMenu { get; set; }

    protected override void OnAttached()
    {
        this.View.ShowGridMenu += View_ShowGridMenu;
        this.View.ContextMenuOpening += View_ContextMenuOpening;
    }

    private void View_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        if(this.HeaderContextMenu?.IsVisible == true)
        {
            e.Handled = true;
        }
    }

    protected override void OnDetaching()
    {
        this.View.ShowGridMenu -= View_ShowGridMenu;
        this.View.ContextMenuOpening -= View_ContextMenuOpening;
        
    }

    private void View_ShowGridMenu(object sender, GridMenuEventArgs args)
    {
        if (args.MenuType is null)
        {
            return;
        }

        switch (args.MenuType)
        {
            case GridMenuType.Column:
            case GridMenuType.GroupPanel:
            case GridMenuType.Band:
                // Handled is true only when a menu exists, so with a null HeaderContextMenu the
                // grid still shows its default menu.
                args.Handled = TryShowMenu(HeaderContextMenu);
                break;
            default:
                break;
        }
    }

    private bool TryShowMenu(ContextMenu menu)
    {
        if (menu is null)
        {
            return false;
        }

        // PlacementTarget ties the menu's position to the view before it is opened.
        menu.PlacementTarget = this.View;
        menu.IsOpen = true;
        return true;
    }
}

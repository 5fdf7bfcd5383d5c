namespace Melnotro.Designer.Mechatronic.Controls.Enums
{
    // How the collaboration panel's post and notification panels were closed (written from ModernCollaborationUi's
    // and MainPanel's handlers): Control is the panel's own action button (post, view the changes), Close its close
    // button.

    public enum PanelClosedResult
    {
        Close,
        Control
    }

    public enum NotificationPanelClosedResult
    {
        Close,
        Control
    }
}

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// The library's context menu, as plug-ins create it for their own pop-up choices; it keeps the
    /// WPF look.
    /// </summary>
    public class ContextMenu : System.Windows.Controls.ContextMenu
    {
    }
}

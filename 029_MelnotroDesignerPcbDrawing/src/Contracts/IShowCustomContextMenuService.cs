/*
 * Shows either the table or the callout context menu.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    internal interface IShowCustomContextMenuService
    {
        void ShowTableMenu();
        void ShowCalloutMenu();
    }
}

/*
 * Internal contract with a single parameterless Show call for the table context menu.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    internal interface IShowTableContextMenuService
    {
        void Show();
    }
}

/*
 * Delegate for handlers that receive ItemMovedEventArgs.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public delegate void ItemMovedEventHandler(object sender, ItemMovedEventArgs args);
}

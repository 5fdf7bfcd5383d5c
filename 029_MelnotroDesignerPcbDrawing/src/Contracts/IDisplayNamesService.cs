/*
 * Maps any value to a string for display.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IDisplayNamesService
    {
        string GetDisplayName(object value);
    }
}

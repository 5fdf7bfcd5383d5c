/*
 * Adds unit name display, value precision and dual-unit display with its own precision.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IUnitsProperties : ICommandUnitsProperties
    {
        bool ShowUnitNames { get; set; }
        int ValuePrecision { get; set; }
        bool ShowDualUnits { get; set; }
        int DualValuePrecision { get; set; }
    }
}

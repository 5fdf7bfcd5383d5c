/*
 * Extends the command unit settings with display options: whether unit names and dual units are
 * shown, and the decimal precision for the main and the dual values.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items
{
    public interface IUnitsProperties : ICommandUnitsProperties
    {
        bool ShowUnitNames { get; set; }

        int ValuePrecision { get; set; }

        bool ShowDualUnits { get; set; }

        int DualValuePrecision{ get; set; }

    }
}

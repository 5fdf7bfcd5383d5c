/*
 * A reversible command that sets an item's primary units and whether the item follows the
 * document's units. It is built like the dual-units command, but reads and writes item.Units and
 * item.UseDocumentUnits. Execute records both values, and Rollback restores them.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;

/// <summary>
/// Set primary units dimension command.
/// </summary>
internal class SetPrimaryUnitsDimensionCommand : CommandBase
{
    private readonly ICommandUnitsProperties item;
    private readonly MeasurementSystem unit;
    private readonly bool useDocumentUnit;
    /// <summary>
    /// These two fields are the snapshot from the latest Execute. Each later Execute replaces them.
    /// </summary>
    private MeasurementSystem oldUnit;
    private bool oldUseDocumentUnit;

    /// <summary>
    /// Set primary units dimension command.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="unit"></param>
    /// <param name="useDocumentUnit"></param>
    public SetPrimaryUnitsDimensionCommand(ICommandUnitsProperties item, MeasurementSystem unit, bool useDocumentUnit)
    {
        // Document is taken from the item instead of being passed to a base constructor.
        Document = item.Document;
        this.item = item;
        this.unit = unit;
        this.useDocumentUnit = useDocumentUnit;
    }

    /// <inheritdoc />
    public override void Execute()
    {
        // The snapshot is taken before any write, so Rollback restores the pre-command state.
        oldUnit = Units;
        oldUseDocumentUnit = item.UseDocumentUnits;
        // When the new flag is true, it is written before the unit. When it is false, the unit is
        // written while the old flag is still in place, and the flag is cleared afterwards.
        if (useDocumentUnit)
        {
            item.UseDocumentUnits = this.useDocumentUnit;
            Units = this.unit;
        }
        else
        {
            Units = this.unit;
            item.UseDocumentUnits = this.useDocumentUnit;
        }
    }

    /// <inheritdoc />
    public override void Rollback()
    {
        // The undo uses the same flag-first or unit-first rule, chosen by the old flag.
        if (oldUseDocumentUnit)
        {
            item.UseDocumentUnits = oldUseDocumentUnit;
            Units = oldUnit;
        }
        else
        {
            Units = oldUnit;
            item.UseDocumentUnits = oldUseDocumentUnit;
        }
    }

    /// <summary>
    /// This wrapper only forwards reads and writes to item.Units.
    /// </summary>
    private MeasurementSystem Units
    {
        get => item.Units;
        set => item.Units = value;
    }
}

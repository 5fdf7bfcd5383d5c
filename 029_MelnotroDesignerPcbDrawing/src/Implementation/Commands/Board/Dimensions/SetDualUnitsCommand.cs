/*
 * A reversible command that sets the dual-units system on an item and whether that item follows
 * the document's dual units. Execute first records the item's current pair of values. Rollback
 * writes that pair back in a matching order.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;

/// <summary>
/// Set dual units command.
/// </summary>
internal class SetDualUnitsCommand : CommandBase
{
    private readonly ICommandUnitsProperties item;
    private readonly MeasurementSystem unit;
    private readonly bool useDocumentUnit;
    /// <summary>
    /// These two fields hold the item's values from the latest Execute. Each Execute overwrites
    /// them.
    /// </summary>
    private MeasurementSystem oldUnit;
    private bool oldUseDocumentUnit;

    /// <summary>
    /// Set dual units command.
    /// </summary>
    /// <param name="item"></param>
    /// <param name="unit"></param>
    /// <param name="useDocumentUnit"></param>
    public SetDualUnitsCommand(ICommandUnitsProperties item, MeasurementSystem unit, bool useDocumentUnit)
    {
        // Document comes from the item rather than from a constructor argument.
        Document = item.Document;
        this.item = item;
        this.unit = unit;
        this.useDocumentUnit = useDocumentUnit;
    }

    /// <inheritdoc />
    public override void Execute()
    {
        // Both old values are read before anything is written, so Rollback restores the state as
        // it was before this command.
        this.oldUnit = item.DualUnits;
        this.oldUseDocumentUnit = item.UseDocumentDualUnits;
        // The order of writes depends on the new flag. When it is true, the flag is written before
        // the unit. When it is false, the unit is written first and the flag is cleared last.
        if (this.useDocumentUnit)
        {
            item.UseDocumentDualUnits = this.useDocumentUnit;
            item.DualUnits = this.unit;
        }
        else
        {
            item.DualUnits = this.unit;
            item.UseDocumentDualUnits = this.useDocumentUnit;
        }
    }

    /// <inheritdoc />
    public override void Rollback()
    {
        // Rollback follows the same ordering rule, keyed on the old flag. For example, undoing a
        // change from true to false writes the flag back to true first, then the old unit.
        if (this.oldUseDocumentUnit)
        {
            item.UseDocumentDualUnits = this.oldUseDocumentUnit;
            item.DualUnits = this.oldUnit;
        }
        else
        {
            item.DualUnits = this.oldUnit;
            item.UseDocumentDualUnits = this.oldUseDocumentUnit;
        }
    }
}

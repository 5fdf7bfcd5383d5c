/*
 * Removes a row as an undoable command, saving its position so Rollback can reinsert and reselect
 * it.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns.FeatureControlFrame;

public class RemoveRowCommand : FeatureControlFrameCommandBase
{
    private int removedIndex = -1;

    public RemoveRowCommand(FeatureControlFrameDocumentItem featureControlFrame, FeatureControlFrameRow? row)
        : base(featureControlFrame, row)
    {
    }

    public override void Execute()
    {
        // The last remaining row is never removed, and removedIndex then stays -1, so Rollback
        // does nothing.
        if (Row != null && FeatureControlFrame.Rows.Count > 1)
        {
            var rows = FeatureControlFrame.Rows;
            var rowIndex = Row.Index;
            rows.Remove(Row);
            removedIndex = rowIndex;
            // Removing index 2 of 3 rows leaves 2, so Min(2, 1) selects index 1.
            rowIndex = Math.Max(0, Math.Min(rowIndex, rows.Count - 1));
            FeatureControlFrame.SelectedRow = rows[rowIndex];
        }
    }

    public override void Rollback()
    {
        if (Row != null && removedIndex >= 0)
        {
            FeatureControlFrame.Rows.Insert(removedIndex, Row);
            // Reset so a repeated Rollback does not insert the row twice.
            removedIndex = -1;
            FeatureControlFrame.SelectedRow = Row;
        }
    }
}

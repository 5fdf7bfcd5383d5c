/*
 * Adds a row to a feature control frame as an undoable command: Execute appends it and selects it,
 * and Rollback takes it back out.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns.FeatureControlFrame;

public class AddRowCommand : FeatureControlFrameCommandBase
{
    public AddRowCommand(FeatureControlFrameDocumentItem featureControlFrame)
        : base(featureControlFrame, null)
    {
    }

    public override void Execute()
    {
        // The base gets no row, so one is made on the first Execute only, and a redo after
        // Rollback re-adds that same row.
        Row ??= new FeatureControlFrameRow(FeatureControlFrame);
        FeatureControlFrame.Rows.Add(Row);
        FeatureControlFrame.SelectedRow = Row;
    }

    public override void Rollback()
    {
        if (Row == null)
            return;

        int selectedIndex = Math.Min(Row.Index, 0);
        FeatureControlFrame.Rows.Remove(Row);
        if (FeatureControlFrame.Rows.Count > selectedIndex)
        {
            FeatureControlFrame.SelectedRow = FeatureControlFrame.Rows[selectedIndex];
        }
    }
}

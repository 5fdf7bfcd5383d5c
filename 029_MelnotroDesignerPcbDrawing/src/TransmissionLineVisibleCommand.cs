/*
 * Undoable command that shows or hides one transmission line row, or every row when RowId is 0, by
 * editing the table's VisibleLines list. A null VisibleLines means every line is visible. Hiding a
 * line from that state expands the null into an explicit list of all the other line ids. Rollback
 * applies the opposite of Visible.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    internal class TransmissionLineVisibleCommand : CommandBase
    {
        public TransmissionLineTable Table { get; set; }

        public int RowId { get; set; }

        public bool Visible { get; set; }

        private void SetVisible(bool visible)
        {
            if (visible)
            {
                // Showing all resets the list to the null all-visible state, and the null check
                // below then returns.
                if (RowId == 0) // "ALL"
                    Table.VisibleLines = null;

                if (Table.VisibleLines == null)
                    return;

                var exists = Table.VisibleLines.Any(x => x == RowId);
                if (!exists)
                    Table.VisibleLines.Add(RowId);
            }
            else
            {
                if (Table.VisibleLines == null)
                {
                    var visibleLines = new ObservableCollection<int>();

                    if (RowId != 0) // "ALL"
                    {
                        foreach(var line in Table.BoardData.LayerStack.TransmissionLines.Lines)
                        {
                            if (line.Id != RowId)
                                visibleLines.Add(line.Id);
                        }
                    }

                    Table.VisibleLines = visibleLines;
                    return;
                }

                if (RowId == 0) // "ALL"
                {
                    // Hiding all with an explicit list empties it rather than setting it to null,
                    // because null would mean every line is visible.
                    Table.VisibleLines.Clear();
                    return;
                }

                var hasRowID = Table.VisibleLines.Any(x => x == RowId);
                if (hasRowID)
                    Table.VisibleLines.Remove(RowId);
            }
        }

        public override void Execute()
        {
            SetVisible(Visible);
        }

        public override void Rollback()
        {
            SetVisible(!Visible);
        }
    }
}

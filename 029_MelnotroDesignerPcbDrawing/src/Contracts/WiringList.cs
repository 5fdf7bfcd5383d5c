using System.Linq;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Harness table listing the wires of the board data's wire list, one row per wire, paged when
    /// its height is limited.
    /// </summary>
    public class WiringList : BoardDataTableDocumentItem<WireListColumnType>
    {
        public WiringList(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public WiringList(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.WiringList;

        /// <summary>
        /// A list left without columns gets the default ones.
        /// </summary>
        public void UpdateColumns()
        {
            if (Columns == null || !Columns.GetColumns().Any())
                Columns = new TableColumnList<WireListColumnType>();
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new WiringList(document, BoardReference);
            clone.CopyFrom(this);
            return clone;
        }
    }
}

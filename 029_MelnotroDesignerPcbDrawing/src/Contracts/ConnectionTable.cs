using System.Linq;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Harness;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Harness table of the connections of one component (<see cref="Component"/>, empty for all):
    /// its wires, its wires and parts, or its unconnected pins, as <see cref="DisplayMode"/> says.
    /// </summary>
    public class ConnectionTable : BoardDataTableDocumentItem<ConnectionTableColumnType>
    {
        private string component;
        private ConnectionTableDisplayMode displayMode = ConnectionTableDisplayMode.Wires;

        public ConnectionTable(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public ConnectionTable(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.ConnectionTable;

        public string Component
        {
            get => component;
            set
            {
                if (component == value) return;
                component = value;
                OnPropertyChanged();
            }
        }

        public ConnectionTableDisplayMode DisplayMode
        {
            get => displayMode;
            set
            {
                if (displayMode == value) return;
                displayMode = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A table left without columns gets the default ones.
        /// </summary>
        public void UpdateColumns()
        {
            if (Columns == null || !Columns.GetColumns().Any())
                Columns = new TableColumnList<ConnectionTableColumnType>();
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new ConnectionTable(document, BoardReference);
            clone.CopyFrom(this);
            clone.Component = Component;
            clone.DisplayMode = DisplayMode;
            return clone;
        }
    }
}

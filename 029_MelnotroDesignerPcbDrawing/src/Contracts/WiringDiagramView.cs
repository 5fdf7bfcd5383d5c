/*
 * Places a harness wiring diagram on a sheet, adding three settings to the board view base, each
 * assigned through the base's Set. Clone builds a new view on the target document, runs CopyFrom
 * for the base state, and then copies the three settings.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Harness wiring diagram placed on a sheet: the geometry of the source document
    /// (<see cref="SourceDocumentName"/>) from the board data's WiringDiagram, with an optional border.
    /// </summary>
    public class WiringDiagramView : BoardViewBase
    {
        /// <summary>
        /// A new view shows its border unless told otherwise, while AutoSize starts false.
        /// </summary>
        private bool showBorder = true;
        private bool autoSize;
        private string sourceDocumentName;

        public WiringDiagramView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public WiringDiagramView(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.WiringDiagramView;

        public bool ShowBorder
        {
            get => showBorder;
            set => Set(ref showBorder, value);
        }

        public bool AutoSize
        {
            get => autoSize;
            set => Set(ref autoSize, value);
        }

        /// <summary>
        /// When empty, the harness retrieval service uses the full path of the project's first
        /// wiring diagram.
        /// </summary>
        public string SourceDocumentName
        {
            get => sourceDocumentName;
            set => Set(ref sourceDocumentName, value);
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // The clone is made without a board reference and without reading target.
            var clone = new WiringDiagramView(document);
            clone.CopyFrom(this);
            clone.ShowBorder = ShowBorder;
            clone.AutoSize = AutoSize;
            clone.SourceDocumentName = SourceDocumentName;
            return clone;
        }
    }
}

/*
 * Holds the fabrication geometry of a board document: the outline's bounding rectangle, the
 * outline contour and the cutout contours. Both constructors run the same Initialize step, whose
 * body is empty.
 */
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>Represents all fabrication information available in a <see cref="Board"/> document.</summary>
    public class BoardFabricationInformation : DrawingDocumentObjectBase
    {
        public BoardFabricationInformation(DrawingDocument document) : base(document)
        {
            Initialize();
        }

        public BoardFabricationInformation(int id) : base(id)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        /// <summary>
        /// Set independently of BoardOutline; nothing in this class derives one from the other.
        /// </summary>
        public Rect BoardOutlineBounds { get; set; }
        public DrawingContour BoardOutline { get; set; }
        public IEnumerable<DrawingContour> Cutouts { get; set; }
    }
}

using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Keeps items with the sheet edge they are anchored to (DrawingDocumentItem.Anchor) when the sheet
    /// size or its margins change. Page coordinates grow up and to the right from the bottom-left corner:
    /// a bigger sheet moves right- and top-anchored items, a bigger margin moves the items anchored to
    /// that edge inward. Items anchored to no edge keep their place.
    /// </summary>
    [Export(typeof(IAnchorService))]
    internal class AnchorService : IAnchorService
    {
        public void ApplyAnchorToPrimitive(DrawingDocumentItem primitive, Vector deltaSize)
        {
            var anchor = primitive.Anchor;
            var shift = new Vector(
                anchor.HasFlag(AnchorStyles.Right) && !anchor.HasFlag(AnchorStyles.Left) ? deltaSize.X : 0,
                anchor.HasFlag(AnchorStyles.Top) && !anchor.HasFlag(AnchorStyles.Bottom) ? deltaSize.Y : 0);
            Move(primitive, shift);
        }

        /// <summary>
        /// marginTopLeft: growth of the left and top margins; marginBottomRight: the negated growth of
        /// the right and bottom margins.
        /// </summary>
        public void ApplyAnchorToPrimitive(DrawingDocumentItem primitive, Vector marginTopLeft, Vector marginBottomRight)
        {
            var anchor = primitive.Anchor;
            double x = anchor.HasFlag(AnchorStyles.Left) ? marginTopLeft.X
                : anchor.HasFlag(AnchorStyles.Right) ? marginBottomRight.X : 0;
            double y = anchor.HasFlag(AnchorStyles.Top) ? -marginTopLeft.Y
                : anchor.HasFlag(AnchorStyles.Bottom) ? -marginBottomRight.Y : 0;
            Move(primitive, new Vector(x, y));
        }

        private static void Move(DrawingDocumentItem primitive, Vector shift)
        {
            if (shift.X != 0 || shift.Y != 0)
            {
                primitive.Location += shift;
            }
        }
    }
}

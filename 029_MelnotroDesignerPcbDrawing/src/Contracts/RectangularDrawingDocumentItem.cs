using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// An item placed by a rectangle on the page (rectangle, text frame, picture), which may be
    /// rotated.
    /// </summary>
    public abstract class RectangularDrawingDocumentItem : DrawingDocumentUnitsItem
    {
        private Rect rect;
        private double rotation;

        protected RectangularDrawingDocumentItem(DrawingDocument document) : base(document)
        {
        }

        protected RectangularDrawingDocumentItem(int id) : base(id)
        {
        }

        public Rect Rect
        {
            get => rect;
            set => Set(ref rect, value);
        }

        /// <summary>
        /// The rectangle's width; setting it keeps the left and top edges.
        /// </summary>
        public double Width
        {
            get => Rect.Width;
            set => Rect = new Rect(Rect.X, Rect.Y, value, Rect.Height);
        }

        /// <summary>
        /// The rectangle's height; setting it keeps the left and top edges.
        /// </summary>
        public double Height
        {
            get => Rect.Height;
            set => Rect = new Rect(Rect.X, Rect.Y, Rect.Width, value);
        }

        /// <summary>
        /// The left edge; setting it moves the rectangle and keeps its size (the properties panel's start point X).
        /// </summary>
        public double LocationX
        {
            get => Rect.X;
            set => Rect = new Rect(value, Rect.Y, Rect.Width, Rect.Height);
        }

        /// <summary>
        /// The top edge; setting it moves the rectangle and keeps its size (the properties panel's start point Y).
        /// </summary>
        public double LocationY
        {
            get => Rect.Y;
            set => Rect = new Rect(Rect.X, value, Rect.Width, Rect.Height);
        }

        /// <summary>
        /// Angle in degrees.
        /// </summary>
        public double Rotation
        {
            get => rotation;
            set => Set(ref rotation, value);
        }

        public override bool CanRotate()
        {
            return true;
        }
    }
}

/*
 * Adds an end point to a simple shape, so open segments can be compared, flipped and checked for
 * closure. The two Parse overloads turn an editor track or a stroke record into a Line. Reverse
 * swaps the two ends, using SimpleShape's SetBasePoint for the start. Align relies on Reverse to
 * make a segment start at a given point, which mutates the shape in place.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
    /// <summary>
    /// Simple not-closed shape.
    /// </summary>
    public abstract class SimpleNotClosedShape : SimpleShape, INotClosedShape
    {
        private BoardPoint endPoint;

        public static Line Parse(PCB.IPCB_Track ipcbTrack)
        {
            var basePoint = new BoardPoint(new InternalMeasure(ipcbTrack.GetState_X1()),
                                           new InternalMeasure(ipcbTrack.GetState_Y1()));
            var endPoint = new BoardPoint(new InternalMeasure(ipcbTrack.GetState_X2()),
                                           new InternalMeasure(ipcbTrack.GetState_Y2()));
            var outlineWidth = new InternalMeasure(ipcbTrack.GetState_Width());
            // Track coordinates and width are wrapped as InternalMeasure values with no unit
            // conversion here.
            return new Line(basePoint, endPoint, outlineWidth);
        }

        /// <summary>
        /// A stroke record supplies no width, so the caller passes the outline width.
        /// </summary>
        public static Line Parse(PCB.IStrokeRecord ipcbStroke,
                                 InternalMeasure outlineWidth)
        {
            var basePoint = new BoardPoint(new InternalMeasure(ipcbStroke.GetX1()),
                                           new InternalMeasure(ipcbStroke.GetY1()));
            var endPoint = new BoardPoint(new InternalMeasure(ipcbStroke.GetX2()),
                                          new InternalMeasure(ipcbStroke.GetY2()));
            return new Line(basePoint, endPoint, outlineWidth);
        }

        protected SimpleNotClosedShape(BoardPoint startPoint, BoardPoint endPoint,
                                         InternalMeasure outlineWidth) :
            base(startPoint, outlineWidth)
        {
            this.endPoint = endPoint;
        }

        public void Align(BoardPoint startPoint)
        {
            // If startPoint matches neither end, the segment is still reversed. The new base point
            // is then the old end point, not startPoint.
            if (!BasePoint.Equals(startPoint))
                Reverse();
        }

        public virtual void Reverse()
        {
            var tempPoint = BasePoint;
            SetBasePoint(endPoint);
            this.endPoint = tempPoint;
        }

        /// <summary>
        /// Gets end point.
        /// </summary>
        public BoardPoint EndPoint
        {
            get { return this.endPoint; }
        }


        public bool GetIsClosed()
        {
            // A segment whose two ends coincide, such as a zero-length line, counts as closed.
            return BasePoint.Equals(EndPoint);
        }

        public override bool Equals(object obj)
        {
            var o = obj as SimpleNotClosedShape;

            if (o == null)
                return false;

            // base.Equals compares the base point and outline width, and this adds the end point.
            // As a result, a segment and its reversed copy are not equal.
            return base.Equals(obj) && endPoint.Equals(o.endPoint);
        }

        public override int GetHashCode()
        {
            // XORs both ends and ignores width. Equal objects still hash alike, and a segment and
            // its reversed copy also hash alike although they are not equal.
            return BasePoint.GetHashCode() ^ endPoint.GetHashCode();
        }

        public override string ToString()
        {
            // Doubled braces escape literal braces in string.Format, producing a JSON-like object
            // text.
            return string.Format("{{\"basePoint\": {0}, \"endPoint\": {1}, \"outlineWidth\": {2}}}",
                                 this.BasePoint, this.EndPoint, OutlineWidth);
        }
    }
}

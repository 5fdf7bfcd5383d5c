/*
 * Wraps an SRect behind IRect, holding four edge values and two corner points, each readable as a
 * property and through a getter. Corner points pass through Point: the IRect constructor unwraps
 * them with Point.Data, and the corner getters wrap them back in new Point objects.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class Rect : IRect
    {
        private SRect data;

        public Rect() { }
        
        public Rect(SRect argVal)
        {
            data = argVal;
        }
        
        public Rect(IRect argVal)
        {
            if (argVal == null) return;
            data.Left = argVal.GetLeft();
            data.Top = argVal.GetTop();
            data.Right = argVal.GetRight();
            data.Bottom = argVal.GetBottom();
            // If argVal.GetTopLeft() returns null, the Point constructor returns early and its
            // default Data is stored, so a missing corner does not throw. The same holds for
            // BottomRight on the next line.
            data.TopLeft = new Point(argVal.GetTopLeft()).Data;
            data.BottomRight = new Point(argVal.GetBottomRight()).Data;
        }

        public SRect Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// The edge setters write only their own field and do no syncing with TopLeft or
        /// BottomRight, so the edges and the corner points are set independently.
        /// </summary>
        public int Left
        {
            get { return data.Left; }
            set { data.Left = value; }
        }

        public int Top
        {
            get { return data.Top; }
            set { data.Top = value; }
        }

        public int Right
        {
            get { return data.Right; }
            set { data.Right = value; }
        }

        public int Bottom
        {
            get { return data.Bottom; }
            set { data.Bottom = value; }
        }

        public SPoint TopLeft
        {
            get { return data.TopLeft; }
            set { data.TopLeft = value; }
        }

        public SPoint BottomRight
        {
            get { return data.BottomRight; }
            set { data.BottomRight = value; }
        }

        public int GetLeft()
        {
            return data.Left;
        }

        public int GetTop()
        {
            return data.Top;
        }

        public int GetRight()
        {
            return data.Right;
        }

        public int GetBottom()
        {
            return data.Bottom;
        }

        /// <summary>
        /// Each call builds a new Point wrapper around the stored value rather than returning a
        /// cached object.
        /// </summary>
        public IPoint GetTopLeft()
        {
            return new Point(data.TopLeft);
        }

        public IPoint GetBottomRight()
        {
            return new Point(data.BottomRight);
        }
    }
}

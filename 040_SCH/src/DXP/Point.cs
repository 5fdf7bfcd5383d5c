/*
 * Wraps an SPoint with X and Y, exposed as properties and through the IPoint getters, all backed
 * by one private field.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class Point : IPoint
    {
        private SPoint data;

        public Point() { }
        
        public Point(SPoint argVal)
        {
            data = argVal;
        }
        
        /// <summary>
        /// Copies X and Y through argVal's getters. Rect relies on a null argVal leaving the point
        /// at its default instead of throwing.
        /// </summary>
        public Point(IPoint argVal)
        {
            if (argVal == null) return;
            data.X = argVal.GetX();
            data.Y = argVal.GetY();
        }

        public SPoint Data
        {
            get { return data; }
            set { data = value; }
        }

        public int X
        {
            get { return data.X; }
            set { data.X = value; }
        }

        public int Y
        {
            get { return data.Y; }
            set { data.Y = value; }
        }

        public int GetX()
        {
            return data.X;
        }

        public int GetY()
        {
            return data.Y;
        }
    }
}

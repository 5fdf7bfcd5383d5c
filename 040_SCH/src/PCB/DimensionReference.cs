/*
 * Keeps a dimension reference, a point plus an integer Anchor, in one private data field behind
 * IDimensionReference. The field is filled in one of three ways: left as it is by the
 * parameterless constructor, taken whole from a record, or rebuilt from another
 * IDimensionReference. Properties and Get methods all work on that same field, and GetPoint hands
 * the point out inside a new CoordPoint on each call.
 */
using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Dimension Reference]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class DimensionReference : IDimensionReference
    {
        private SDimensionReference data;

        public DimensionReference()
        {

        }

        public DimensionReference( SDimensionReference argVal)
        {
            data = argVal;
        }

        public DimensionReference(IDimensionReference argVal)
        {
            // A null source returns before any copying, which leaves data exactly as the
            // parameterless constructor does.
            if(argVal == null)
                return;

            // The point arrives as an interface, so it is turned back into record form through a
            // CoordPoint built from it, and that CoordPoint's Data is stored.
            data.Point = new CoordPoint(argVal.GetPoint()).Data;
            data.Anchor = argVal.GetAnchor();
        }
        
        /// <summary>
        /// [Dimension Reference]
        /// </summary>
        public SDimensionReference Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        
        /// <summary>
        /// [Dimension Reference]
        /// </summary>
        public SCoordPoint Point
        {
            get
            {
                return data.Point;
            }
            set
            {
                data.Point = value;
            }
        }
        
        /// <summary>
        /// [Dimension Reference]
        /// </summary>
        public int Anchor
        {
            get
            {
                return data.Anchor;
            }
            set
            {
                data.Anchor = value;
            }
        }
        /// <summary>
        /// [Dimension Reference]
        /// </summary>
        public ICoordPoint GetPoint()
        {
            return new CoordPoint(data.Point);
        }
        /// <summary>
        /// [Dimension Reference]
        /// </summary>
        public int GetAnchor()
        {            
            return data.Anchor;
        }
    }
}

/*
 * Stores four integers, X1, Y1, X2 and Y2, in a private record and exposes them as read-write
 * properties and through the IStrokeRecord getters. The interface constructor copies a stroke
 * field by field through those getters, while the record constructor takes all four at once.
 * Either way they end up in the one field that every property and getter reads.
 */
using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Stroke Record]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class StrokeRecord : IStrokeRecord
    {
        private SStrokeRecord data;

        public StrokeRecord()
        {

        }

        public StrokeRecord( SStrokeRecord argVal)
        {
            data = argVal;
        }

        public StrokeRecord(IStrokeRecord argVal)
        {
            // With a null source nothing is copied, and the stroke keeps the parameterless
            // constructor's state.
            if(argVal == null)
                return;

            // Values are copied in the order X1, Y1, X2, Y2, with one getter call each. No check
            // compares the two pairs, so a stroke with X1 greater than X2, or with both pairs
            // equal, is stored as given.
            data.X1 = argVal.GetX1();
            data.Y1 = argVal.GetY1();
            data.X2 = argVal.GetX2();
            data.Y2 = argVal.GetY2();
        }
        
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public SStrokeRecord Data
        {
            get
            {
                return data;
            }
            // Assigning Data replaces all four values in one step, whereas each property setter
            // changes only its own field and leaves the other three as they were.
            set
            {
                data = value;
            }
        }
        
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int X1
        {
            get
            {
                return data.X1;
            }
            set
            {
                data.X1 = value;
            }
        }
        
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int Y1
        {
            get
            {
                return data.Y1;
            }
            set
            {
                data.Y1 = value;
            }
        }
        
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int X2
        {
            get
            {
                return data.X2;
            }
            set
            {
                data.X2 = value;
            }
        }
        
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int Y2
        {
            get
            {
                return data.Y2;
            }
            set
            {
                data.Y2 = value;
            }
        }
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int GetX1()
        {            
            return data.X1;
        }
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int GetY1()
        {            
            return data.Y1;
        }
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int GetX2()
        {            
            return data.X2;
        }
        /// <summary>
        /// [Stroke Record]
        /// </summary>
        public int GetY2()
        {            
            return data.Y2;
        }
    }
}

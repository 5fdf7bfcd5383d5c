using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extensions][Spline Point 2D]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class SplinePoint2D : ISplinePoint2D
    {
        /// <summary>
        /// Backing structure holding both coordinates; properties and getters read the same copy.
        /// </summary>
        private SSplinePoint2D data;

        public SplinePoint2D()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public SplinePoint2D( SSplinePoint2D argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves both coordinates at zero, giving the origin point.
        /// </summary>
        public SplinePoint2D(ISplinePoint2D argVal)
        {
            if(argVal == null)
                return;

            data.X = argVal.GetX();
            data.Y = argVal.GetY();
        }
        
        /// <summary>
        /// [Reserved for future extensions][Spline Point 2D]
        /// </summary>
        public SSplinePoint2D Data
        {
            // Returns a copy of the structure, so edits to the returned value are not stored back.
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
        /// [Reserved for future extensions][Spline Point 2D]
        /// </summary>
        public double X
        {
            get
            {
                return data.X;
            }
            set
            {
                data.X = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extensions][Spline Point 2D]
        /// </summary>
        public double Y
        {
            get
            {
                return data.Y;
            }
            set
            {
                data.Y = value;
            }
        }
        /// <summary>
        /// [Reserved for future extensions][Spline Point 2D]
        /// </summary>
        public double GetX()
        {            
            return data.X;
        }
        /// <summary>
        /// [Reserved for future extensions][Spline Point 2D]
        /// </summary>
        public double GetY()
        {            
            return data.Y;
        }
    }
}

using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extending][Define a builtin line math object]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GeomLine : IGeomLine
    {
        /// <summary>
        /// Backing structure holding the origin and direction of the line.
        /// </summary>
        private SGeomLine data;

        public GeomLine()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public GeomLine( SGeomLine argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves both the origin and the direction at zero.
        /// </summary>
        public GeomLine(IGeomLine argVal)
        {
            if(argVal == null)
                return;

            // Both points pass through GeomPoint3D, so a null point from the source becomes zero.
            // The direction is kept as given, without being normalised.
            data.Origin = new GeomPoint3D(argVal.GetOrigin()).Data;
            data.Direction = new GeomPoint3D(argVal.GetDirection()).Data;
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin line math object]
        /// </summary>
        public SGeomLine Data
        {
            // Returns a copy of the structure; edits to it are not written back.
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
        /// [Reserved for future extending][Define a builtin line math object]
        /// </summary>
        public SGeomPoint3D Origin
        {
            get
            {
                return data.Origin;
            }
            set
            {
                data.Origin = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin line math object]
        /// </summary>
        public SGeomPoint3D Direction
        {
            get
            {
                return data.Direction;
            }
            set
            {
                data.Direction = value;
            }
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin line math object]
        /// </summary>
        public IGeomPoint3D GetOrigin()
        {
            // Returns a new wrapper over a copy of the origin; changes made through it do not
            // reach this line.
            return new GeomPoint3D(data.Origin);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin line math object]
        /// </summary>
        public IGeomPoint3D GetDirection()
        {
            return new GeomPoint3D(data.Direction);
        }
    }
}

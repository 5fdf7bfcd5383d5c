/*
 * Holds a point of three double coordinates in a private record, exposed both as X, Y and Z
 * properties and through the IGeomPoint3D getters. GeomCircle, GeomCone, GeomCylinder, GeomLine,
 * GeomPlane and GeomSphere use it in both directions. Their getters wrap a stored point record in
 * a new GeomPoint3D. Their copy constructors turn each IGeomPoint3D back into a record through
 * this class's interface constructor and Data.
 */
using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Builtin point 3D]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GeomPoint3D : IGeomPoint3D
    {
        private SGeomPoint3D data;

        public GeomPoint3D()
        {

        }

        public GeomPoint3D( SGeomPoint3D argVal)
        {
            data = argVal;
        }

        public GeomPoint3D(IGeomPoint3D argVal)
        {
            // Because of this guard, a shape copied from a source whose point getter returns null
            // gets that point in the parameterless constructor's state instead of throwing.
            if(argVal == null)
                return;

            data.X = argVal.GetX();
            data.Y = argVal.GetY();
            data.Z = argVal.GetZ();
        }
        
        /// <summary>
        /// [Builtin point 3D]
        /// </summary>
        public SGeomPoint3D Data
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
        /// [Builtin point 3D]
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
        /// [Builtin point 3D]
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
        /// [Builtin point 3D]
        /// </summary>
        public double Z
        {
            get
            {
                return data.Z;
            }
            set
            {
                data.Z = value;
            }
        }
        /// <summary>
        /// [Builtin point 3D]
        /// </summary>
        public double GetX()
        {            
            // GetX, GetY and GetZ read the same fields as the X, Y and Z properties, so the two
            // ways of reading always agree.
            return data.X;
        }
        /// <summary>
        /// [Builtin point 3D]
        /// </summary>
        public double GetY()
        {            
            return data.Y;
        }
        /// <summary>
        /// [Builtin point 3D]
        /// </summary>
        public double GetZ()
        {            
            return data.Z;
        }
    }
}

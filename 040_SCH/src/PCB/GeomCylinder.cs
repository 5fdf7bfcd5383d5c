using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extending][Define a builtin Cylinder math object]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GeomCylinder : IGeomCylinder
    {
        /// <summary>
        /// Backing structure holding the axis origin, axis direction and radius.
        /// </summary>
        private SGeomCylinder data;

        public GeomCylinder()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public GeomCylinder( SGeomCylinder argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves the origin, the direction and the radius all at zero.
        /// </summary>
        public GeomCylinder(IGeomCylinder argVal)
        {
            if(argVal == null)
                return;

            // Points are flattened through GeomPoint3D, so a null point from the source becomes
            // the zero point.
            data.Origin = new GeomPoint3D(argVal.GetOrigin()).Data;
            data.Direction = new GeomPoint3D(argVal.GetDirection()).Data;
            data.Radius = argVal.GetRadius();
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cylinder math object]
        /// </summary>
        public SGeomCylinder Data
        {
            // Returns a copy; edits to the returned structure are not stored back.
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
        /// [Reserved for future extending][Define a builtin Cylinder math object]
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
        /// [Reserved for future extending][Define a builtin Cylinder math object]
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
        /// [Reserved for future extending][Define a builtin Cylinder math object]
        /// </summary>
        public double Radius
        {
            get
            {
                return data.Radius;
            }
            set
            {
                data.Radius = value;
            }
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cylinder math object]
        /// </summary>
        public IGeomPoint3D GetOrigin()
        {
            // Returns a new wrapper over a copy of the origin; changes made through it do not
            // reach this cylinder.
            return new GeomPoint3D(data.Origin);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cylinder math object]
        /// </summary>
        public IGeomPoint3D GetDirection()
        {
            return new GeomPoint3D(data.Direction);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cylinder math object]
        /// </summary>
        public double GetRadius()
        {            
            return data.Radius;
        }
    }
}

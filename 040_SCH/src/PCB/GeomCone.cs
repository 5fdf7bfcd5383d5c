using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extending][Define a builtin Cone math object]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GeomCone : IGeomCone
    {
        /// <summary>
        /// Backing structure holding the apex, axis origin, axis direction, radius and semi-angle.
        /// </summary>
        private SGeomCone data;

        public GeomCone()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public GeomCone( SGeomCone argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves all three points and both numbers at zero.
        /// </summary>
        public GeomCone(IGeomCone argVal)
        {
            if(argVal == null)
                return;

            // The three points are flattened through GeomPoint3D, so a null point from the source
            // becomes the zero point. The semi-angle is copied as given, with no unit conversion
            // and no range check.
            data.Apex = new GeomPoint3D(argVal.GetApex()).Data;
            data.Origin = new GeomPoint3D(argVal.GetOrigin()).Data;
            data.Direction = new GeomPoint3D(argVal.GetDirection()).Data;
            data.Radius = argVal.GetRadius();
            data.SemiAngle = argVal.GetSemiAngle();
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public SGeomCone Data
        {
            // Returns a copy of the whole structure; editing it does not change this cone.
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
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public SGeomPoint3D Apex
        {
            get
            {
                return data.Apex;
            }
            set
            {
                data.Apex = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cone math object]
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
        /// [Reserved for future extending][Define a builtin Cone math object]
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
        /// [Reserved for future extending][Define a builtin Cone math object]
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
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public double SemiAngle
        {
            get
            {
                return data.SemiAngle;
            }
            set
            {
                data.SemiAngle = value;
            }
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public IGeomPoint3D GetApex()
        {
            // Each point getter returns a new wrapper over a copy; changes made through it are not
            // written back to this cone.
            return new GeomPoint3D(data.Apex);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public IGeomPoint3D GetOrigin()
        {
            return new GeomPoint3D(data.Origin);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public IGeomPoint3D GetDirection()
        {
            return new GeomPoint3D(data.Direction);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public double GetRadius()
        {            
            return data.Radius;
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Cone math object]
        /// </summary>
        public double GetSemiAngle()
        {            
            return data.SemiAngle;
        }
    }
}

using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extending][Define a builtin Sphere math object]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GeomSphere : IGeomSphere
    {
        /// <summary>
        /// Backing structure holding the origin, the main direction, the X and Y reference
        /// directions and the radius.
        /// </summary>
        private SGeomSphere data;

        public GeomSphere()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public GeomSphere( SGeomSphere argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves all four points and the radius at zero.
        /// </summary>
        public GeomSphere(IGeomSphere argVal)
        {
            if(argVal == null)
                return;

            // Each of the four points is flattened through GeomPoint3D, so a null point becomes
            // zero. The directions are copied as given, without normalising them or checking that
            // they are perpendicular.
            data.Origin = new GeomPoint3D(argVal.GetOrigin()).Data;
            data.Direction = new GeomPoint3D(argVal.GetDirection()).Data;
            data.Xdirection = new GeomPoint3D(argVal.GetXdirection()).Data;
            data.Ydirection = new GeomPoint3D(argVal.GetYdirection()).Data;
            data.Radius = argVal.GetRadius();
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public SGeomSphere Data
        {
            // Returns a copy; editing the returned structure does not change the sphere.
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
        /// [Reserved for future extending][Define a builtin Sphere math object]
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
        /// [Reserved for future extending][Define a builtin Sphere math object]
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
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public SGeomPoint3D Xdirection
        {
            get
            {
                return data.Xdirection;
            }
            set
            {
                data.Xdirection = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public SGeomPoint3D Ydirection
        {
            get
            {
                return data.Ydirection;
            }
            set
            {
                data.Ydirection = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Sphere math object]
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
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public IGeomPoint3D GetOrigin()
        {
            // Each point getter returns a new wrapper over a copy; writes made through it are not
            // stored back.
            return new GeomPoint3D(data.Origin);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public IGeomPoint3D GetDirection()
        {
            return new GeomPoint3D(data.Direction);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public IGeomPoint3D GetXdirection()
        {
            return new GeomPoint3D(data.Xdirection);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public IGeomPoint3D GetYdirection()
        {
            return new GeomPoint3D(data.Ydirection);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Sphere math object]
        /// </summary>
        public double GetRadius()
        {            
            return data.Radius;
        }
    }
}

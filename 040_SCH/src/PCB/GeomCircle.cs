using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extending][Define a builtin Circle math object]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GeomCircle : IGeomCircle
    {
        /// <summary>
        /// Backing structure holding the center, the main direction, the X and Y reference
        /// directions and the radius.
        /// </summary>
        private SGeomCircle data;

        public GeomCircle()
        {

        }

        /// <summary>
        /// Copies the structure by value.
        /// </summary>
        public GeomCircle( SGeomCircle argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves the center, all directions and the radius at zero.
        /// </summary>
        public GeomCircle(IGeomCircle argVal)
        {
            if(argVal == null)
                return;

            // Points are flattened through GeomPoint3D, so a null point becomes the zero point.
            // Directions are stored as given, without normalising them and without checking that
            // they are perpendicular.
            data.Center = new GeomPoint3D(argVal.GetCenter()).Data;
            data.Direction = new GeomPoint3D(argVal.GetDirection()).Data;
            data.Xdirection = new GeomPoint3D(argVal.GetXdirection()).Data;
            data.Ydirection = new GeomPoint3D(argVal.GetYdirection()).Data;
            data.Radius = argVal.GetRadius();
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Circle math object]
        /// </summary>
        public SGeomCircle Data
        {
            // Returns a copy; changes to the returned value are not stored back.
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
        /// [Reserved for future extending][Define a builtin Circle math object]
        /// </summary>
        public SGeomPoint3D Center
        {
            get
            {
                return data.Center;
            }
            set
            {
                data.Center = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin Circle math object]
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
        /// [Reserved for future extending][Define a builtin Circle math object]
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
        /// [Reserved for future extending][Define a builtin Circle math object]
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
        /// [Reserved for future extending][Define a builtin Circle math object]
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
        /// [Reserved for future extending][Define a builtin Circle math object]
        /// </summary>
        public IGeomPoint3D GetCenter()
        {
            // Each point getter returns a new wrapper over a copy, so writing through it leaves
            // this circle unchanged.
            return new GeomPoint3D(data.Center);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Circle math object]
        /// </summary>
        public IGeomPoint3D GetDirection()
        {
            return new GeomPoint3D(data.Direction);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Circle math object]
        /// </summary>
        public IGeomPoint3D GetXdirection()
        {
            return new GeomPoint3D(data.Xdirection);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Circle math object]
        /// </summary>
        public IGeomPoint3D GetYdirection()
        {
            return new GeomPoint3D(data.Ydirection);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin Circle math object]
        /// </summary>
        public double GetRadius()
        {            
            return data.Radius;
        }
    }
}

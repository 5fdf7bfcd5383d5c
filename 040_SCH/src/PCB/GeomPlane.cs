using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extending][Define a builtin plane math object]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GeomPlane : IGeomPlane
    {
        /// <summary>
        /// Backing structure holding the four coefficients together with an origin point and a
        /// direction.
        /// </summary>
        private SGeomPlane data;

        public GeomPlane()
        {

        }

        /// <summary>
        /// Copies the structure by value, including both nested points.
        /// </summary>
        public GeomPlane( SGeomPlane argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves all coefficients and both points at zero.
        /// </summary>
        public GeomPlane(IGeomPlane argVal)
        {
            if(argVal == null)
                return;

            data.A = argVal.GetA();
            data.B = argVal.GetB();
            data.C = argVal.GetC();
            data.D = argVal.GetD();
            // Each nested point passes through a GeomPoint3D wrapper and is flattened with Data. A
            // null point from the source becomes the zero point instead of throwing.
            data.Origin = new GeomPoint3D(argVal.GetOrigin()).Data;
            data.Direction = new GeomPoint3D(argVal.GetDirection()).Data;
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public SGeomPlane Data
        {
            // Returns a copy of the whole structure, nested points included; editing the returned
            // value does not change this plane.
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
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double A
        {
            get
            {
                return data.A;
            }
            set
            {
                data.A = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double B
        {
            get
            {
                return data.B;
            }
            set
            {
                data.B = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double C
        {
            get
            {
                return data.C;
            }
            set
            {
                data.C = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double D
        {
            get
            {
                return data.D;
            }
            set
            {
                data.D = value;
            }
        }
        
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public SGeomPoint3D Origin
        {
            // Returns the origin by value; assigning to a field of the result does not change the
            // stored origin.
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
        /// [Reserved for future extending][Define a builtin plane math object]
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
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double GetA()
        {            
            return data.A;
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double GetB()
        {            
            return data.B;
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double GetC()
        {            
            return data.C;
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public double GetD()
        {            
            return data.D;
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public IGeomPoint3D GetOrigin()
        {
            // Each call returns a new wrapper over a copy, so changes made through it are not
            // written back to this plane.
            return new GeomPoint3D(data.Origin);
        }
        /// <summary>
        /// [Reserved for future extending][Define a builtin plane math object]
        /// </summary>
        public IGeomPoint3D GetDirection()
        {
            return new GeomPoint3D(data.Direction);
        }
    }
}

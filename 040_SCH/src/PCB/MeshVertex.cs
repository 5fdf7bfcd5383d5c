/*
 * Holds three float coordinates in a private record, readable and writable through X, Y and Z, and
 * readable through the IMeshVertex getters. It follows the same layout as GeomPoint3D, but its
 * fields are float rather than double.
 */
using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MeshVertex : IMeshVertex
    {
        private SMeshVertex data;

        public MeshVertex()
        {

        }

        public MeshVertex( SMeshVertex argVal)
        {
            data = argVal;
        }

        public MeshVertex(IMeshVertex argVal)
        {
            // A null source returns early, so the object keeps the same data as one made with the
            // parameterless constructor.
            if(argVal == null)
                return;

            data.X = argVal.GetX();
            data.Y = argVal.GetY();
            data.Z = argVal.GetZ();
        }
        
        public SMeshVertex Data
        {
            get
            {
                return data;
            }
            // Assigning Data replaces all three coordinates at once, while the X, Y and Z setters
            // each change a single field.
            set
            {
                data = value;
            }
        }
        
        public float X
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
        
        public float Y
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
        
        public float Z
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
        public float GetX()
        {            
            return data.X;
        }
        public float GetY()
        {            
            return data.Y;
        }
        public float GetZ()
        {            
            return data.Z;
        }
    }
}

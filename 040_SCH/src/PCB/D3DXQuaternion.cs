using PCB;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// [Reserved for future extensions]
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class D3DXQuaternion : ID3DXQuaternion
    {
        /// <summary>
        /// Backing structure; every property and getter reads or writes this one copy, so edits
        /// through any member are visible to all others.
        /// </summary>
        private SD3DXQuaternion data;

        public D3DXQuaternion()
        {

        }

        /// <summary>
        /// Copies the structure by value, so later changes to the caller's variable do not reach
        /// this wrapper.
        /// </summary>
        public D3DXQuaternion( SD3DXQuaternion argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// A null source leaves every component at zero, so the result is the all-zero quaternion
        /// rather than an exception.
        /// </summary>
        public D3DXQuaternion(ID3DXQuaternion argVal)
        {
            if(argVal == null)
                return;

            // Reads each component through the interface getters, so any implementation of the
            // interface can be copied, not just this class.
            data.X = argVal.GetX();
            data.Y = argVal.GetY();
            data.Z = argVal.GetZ();
            data.W = argVal.GetW();
        }
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public SD3DXQuaternion Data
        {
            // Returns a copy of the structure; changing fields on the returned value does not
            // change this wrapper.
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
        /// [Reserved for future extensions]
        /// </summary>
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
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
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
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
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
        
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public float W
        {
            get
            {
                return data.W;
            }
            set
            {
                data.W = value;
            }
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public float GetX()
        {            
            return data.X;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public float GetY()
        {            
            return data.Y;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public float GetZ()
        {            
            return data.Z;
        }
        /// <summary>
        /// [Reserved for future extensions]
        /// </summary>
        public float GetW()
        {            
            return data.W;
        }
    }
}

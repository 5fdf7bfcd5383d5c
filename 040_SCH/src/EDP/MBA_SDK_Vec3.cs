/*
 * Wraps an SMBA_SDK_Vec3 of three floats with lower-case names x, y and z, readable and writable
 * as properties, as the whole Data value, or through the IMBA_SDK_Vec3 getters.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MBA_SDK_Vec3 : IMBA_SDK_Vec3
    {
        public MBA_SDK_Vec3() { }

        public MBA_SDK_Vec3(SMBA_SDK_Vec3 argVal)
        {
            data = argVal;
        }

        public MBA_SDK_Vec3(IMBA_SDK_Vec3 argVal)
        {
            // A null source skips the copy and leaves all three components at their defaults
            // instead of throwing.
            if(argVal == null) return;
            data.x = argVal.Getx();
            data.y = argVal.Gety();
            data.z = argVal.Getz();
        }

        private SMBA_SDK_Vec3 data;

        /// <summary>
        /// Data reads or replaces the three components as one value.
        /// </summary>
        public SMBA_SDK_Vec3 Data {
            get => data;
            set => data = value;
        }
        public float x {
            get => data.x;
            set => data.x = value;
        }
        public float y {
            get => data.y;
            set => data.y = value;
        }
        public float z {
            get => data.z;
            set => data.z = value;
        }

        public float Getx() { return data.x; }
        public float Gety() { return data.y; }
        public float Getz() { return data.z; }
    }
}

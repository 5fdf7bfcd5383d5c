/*
 * Wraps an SMBAVec3 of three doubles and exposes it as properties, as Data, and through the
 * IMBAVec3 getters. The mate settings classes use it to convert offsets between the raw value and
 * the interface form in both directions.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class MBAVec3 : IMBAVec3
    {
        public MBAVec3() { }

        public MBAVec3(SMBAVec3 argVal)
        {
            data = argVal;
        }

        public MBAVec3(IMBAVec3 argVal)
        {
            // A null source leaves X, Y and Z at their defaults, which is how a missing offset
            // becomes a default vector.
            if(argVal == null) return;
            data.X = argVal.GetX();
            data.Y = argVal.GetY();
            data.Z = argVal.GetZ();
        }

        private SMBAVec3 data;

        public SMBAVec3 Data {
            get => data;
            set => data = value;
        }
        public double X {
            get => data.X;
            set => data.X = value;
        }
        public double Y {
            get => data.Y;
            set => data.Y = value;
        }
        public double Z {
            get => data.Z;
            set => data.Z = value;
        }

        public double GetX() { return data.X; }
        public double GetY() { return data.Y; }
        public double GetZ() { return data.Z; }
    }
}

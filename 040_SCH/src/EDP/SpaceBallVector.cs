/*
 * Wraps an SSpaceBallVector of three floats X, Y and Z, exposing it as properties, as the whole
 * Data value, and through the ISpaceBallVector getters, which the copy constructor reads from
 * another instance.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class SpaceBallVector : ISpaceBallVector
    {
        public SpaceBallVector() { }

        public SpaceBallVector(SSpaceBallVector argVal)
        {
            data = argVal;
        }

        public SpaceBallVector(ISpaceBallVector argVal)
        {
            // A null source is ignored, leaving all three components at their defaults.
            if(argVal == null) return;
            data.X = argVal.GetX();
            data.Y = argVal.GetY();
            data.Z = argVal.GetZ();
        }

        private SSpaceBallVector data;

        public SSpaceBallVector Data {
            get => data;
            set => data = value;
        }
        /// <summary>
        /// The components are single-precision floats, unlike the doubles in MBAVec3.
        /// </summary>
        public float X {
            get => data.X;
            set => data.X = value;
        }
        public float Y {
            get => data.Y;
            set => data.Y = value;
        }
        public float Z {
            get => data.Z;
            set => data.Z = value;
        }

        public float GetX() { return data.X; }
        public float GetY() { return data.Y; }
        public float GetZ() { return data.Z; }
    }
}

/*
 * Wraps an SCMP_Point holding an X/Y pair of doubles, which callers read and write through the
 * properties, the whole Data value, or the ICMP_Point getters.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class CMP_Point : ICMP_Point
    {
        public CMP_Point() { }

        public CMP_Point(SCMP_Point argVal)
        {
            data = argVal;
        }

        public CMP_Point(ICMP_Point argVal)
        {
            // With a null source the point keeps its default coordinates and no exception is
            // raised.
            if(argVal == null) return;
            data.X = argVal.GetX();
            data.Y = argVal.GetY();
        }

        private SCMP_Point data;

        public SCMP_Point Data {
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

        public double GetX() { return data.X; }
        public double GetY() { return data.Y; }
    }
}

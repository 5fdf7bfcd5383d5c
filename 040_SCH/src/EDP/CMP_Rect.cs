/*
 * Keeps a rectangle's four double bounds in one SCMP_Rect value, reachable as properties, as Data,
 * or through the ICMP_Rect getters. A rectangle can also be filled by reading each bound from
 * another ICMP_Rect.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class CMP_Rect : ICMP_Rect
    {
        public CMP_Rect() { }

        public CMP_Rect(SCMP_Rect argVal)
        {
            data = argVal;
        }

        public CMP_Rect(ICMP_Rect argVal)
        {
            // A null source leaves all four bounds at their defaults.
            if(argVal == null) return;
            // Bounds are copied as given and are never checked or swapped, so a source with MinX 5
            // and MaxX 2 keeps that order.
            data.MinX = argVal.GetMinX();
            data.MinY = argVal.GetMinY();
            data.MaxX = argVal.GetMaxX();
            data.MaxY = argVal.GetMaxY();
        }

        private SCMP_Rect data;

        public SCMP_Rect Data {
            get => data;
            set => data = value;
        }
        public double MinX {
            get => data.MinX;
            set => data.MinX = value;
        }
        public double MinY {
            get => data.MinY;
            set => data.MinY = value;
        }
        public double MaxX {
            get => data.MaxX;
            set => data.MaxX = value;
        }
        public double MaxY {
            get => data.MaxY;
            set => data.MaxY = value;
        }

        public double GetMinX() { return data.MinX; }
        public double GetMinY() { return data.MinY; }
        public double GetMaxX() { return data.MaxX; }
        public double GetMaxY() { return data.MaxY; }
    }
}

/*
 * Wraps an SGUID value in a class that implements IGUID, readable through either properties or Get
 * methods. The properties and Get methods all use the same private field, so a change made through
 * D1 is seen by GetD1. The IGUID constructor copies D1, D2 and D3 through the interface's getters.
 * A null argument leaves data at its default.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class GUID : IGUID
    {
        private SGUID data;

        public GUID() { }
        
        public GUID(SGUID argVal)
        {
            data = argVal;
        }
        
        public GUID(IGUID argVal)
        {
            if (argVal == null) return;
            data.D1 = argVal.GetD1();
            data.D2 = argVal.GetD2();
            data.D3 = argVal.GetD3();
        }

        public SGUID Data
        {
            get { return data; }
            set { data = value; }
        }

        public uint D1
        {
            get { return data.D1; }
            set { data.D1 = value; }
        }

        public ushort D2
        {
            get { return data.D2; }
            set { data.D2 = value; }
        }

        public ushort D3
        {
            get { return data.D3; }
            set { data.D3 = value; }
        }

        public uint GetD1()
        {
            return data.D1;
        }

        public ushort GetD2()
        {
            return data.D2;
        }

        public ushort GetD3()
        {
            return data.D3;
        }
    }
}

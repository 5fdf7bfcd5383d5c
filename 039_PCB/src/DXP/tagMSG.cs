/*
 * Holds a message record in a data field and exposes its single HWND field, a uint, through both
 * GetHWND() and an HWND property. It can be built empty, from a StagMSG value, or from any
 * ItagMSG.
 */
using System.Runtime.InteropServices;

namespace DXP {
    [ClassInterface(ClassInterfaceType.None)]
    public class tagMSG : ItagMSG {
        private StagMSG data;public tagMSG() { }
        public tagMSG(StagMSG argVal) {
            this.data = argVal;
        }
        public tagMSG(ItagMSG argVal) {
            // A null source leaves data at its default. Otherwise only HWND is copied.
            if (argVal == null) { return; }
            this.data.HWND = argVal.GetHWND();
        }
        public StagMSG Data { get { return this.data; } set { this.data = value; } }
        public uint GetHWND() { return this.data.HWND; }
        public uint HWND { get { return this.data.HWND; } set { this.data.HWND = value; } }
    }
}

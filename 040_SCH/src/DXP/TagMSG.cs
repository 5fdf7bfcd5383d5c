/*
 * Wraps a StagMSG that exposes only its HWND value, both as a property and through the ItagMSG
 * getter.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class TagMSG : ItagMSG
    {
        private StagMSG data;

        public TagMSG() { }
        
        public TagMSG(StagMSG argVal)
        {
            data = argVal;
        }
        
        /// <summary>
        /// Copying from an ItagMSG reads HWND alone. A null source leaves data at its default.
        /// </summary>
        public TagMSG(ItagMSG argVal)
        {
            if (argVal == null) return;
            data.HWND = argVal.GetHWND();
        }

        public StagMSG Data
        {
            get { return data; }
            set { data = value; }
        }

        public uint HWND
        {
            get { return data.HWND; }
            set { data.HWND = value; }
        }

        public uint GetHWND()
        {
            return data.HWND;
        }
    }
}

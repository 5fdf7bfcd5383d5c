/*
 * Reads the name, multiplicity and values of one cabling parameter held behind a native handle.
 * Each native reply becomes a managed string or a ProParameterValue wrapper. The handle is only
 * stored here and is never freed by this class.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    public class ProCableParam
    {
        private IntPtr handle;

        public ProCableParam(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>
        /// Gives the native side a Unicode buffer with a capacity of 255 characters to fill, then
        /// returns whatever it wrote.
        /// </summary>
        public string Name
        {
            get
            {
                var StrBuilder = new StringBuilder(255);
                GetName(this.handle, StrBuilder);
                return StrBuilder.ToString();
            }
        }

        public bool IsMultiple
        {
            get
            {
                return Is_Multiple(this.handle);
            }
        }

        public int Size
        {
            get
            {
                return MultipleSize(this.handle);
            }
        }

        /// <summary>
        /// Wraps the handle from the one-argument ValueGet overload in a new ProParameterValue on
        /// every read.
        /// </summary>
        public ProParameterValue Value
        {
            get
            {
                return new ProParameterValue(ValueGet(this.handle));
            }
        }

        /// <summary>
        /// Calls the ValueGetSpecific entry and passes idx in its size parameter. The native side
        /// fills the 255-character buffer with a name and returns a value handle, and the result
        /// pairs the two.
        /// </summary>
        public Tuple<string,ProParameterValue> this[int idx]
        {
            get
            {
                var StrBuilder = new StringBuilder(255);
                var handle = ValueGet(this.handle,idx, StrBuilder);
                return new Tuple<string, ProParameterValue>(StrBuilder.ToString(), new ProParameterValue( handle)) ;
            }
        }


        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableparamWrapper_GetName", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetName(IntPtr handle, StringBuilder name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableparamWrapper_IsMultiple", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool Is_Multiple(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableparamWrapper_MultipleSize", CallingConvention = CallingConvention.Cdecl)]
        private static extern int MultipleSize(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableparamWrapper_ValueGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ValueGet(IntPtr handle);

        /// <summary>
        /// Shares its managed name with the single-value import; the argument count picks the
        /// overload.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableparamWrapper_ValueGetSpecific", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ValueGet(IntPtr handle, int size, StringBuilder name);
    }
}

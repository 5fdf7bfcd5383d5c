/*
 * Creates a native Creo session through PfcSession_create and wraps the returned handle, passing
 * PfcSession_delete to the base to release it.
 */
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class PfcSession : CreoApiObject
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "PfcSession_create", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCreate();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "PfcSession_delete", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDelete(IntPtr pfcSessionHandle);

        /// <summary>
        /// The constructor is protected, so outside code obtains sessions through Create.
        /// </summary>
        protected PfcSession(IntPtr handle) :
            base(handle, ApiDelete)
        {
        }

        public static PfcSession Create()
        {
            IntPtr handle = ApiCreate();
            return new PfcSession(handle);
        }
    }
}

/*
 * Wraps a native Creo model handle: the CreoApiObject base receives PfcModel_delete as the
 * function that releases the handle, and Display forwards to the native display call.
 */
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System;
using System.Runtime.InteropServices;
namespace CreoApp.CreoHost
{
    public class PfcModel : CreoApiObject
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "PfcModel_delete", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDelete(IntPtr pfcModelHandle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "PfcModel_display", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDisplay(IntPtr pfcModelHandle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "pfcModel_castwfcWSolid", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCastWfcWSolid(IntPtr pfcModelHandle);

        /// <summary>
        /// The caller supplies the handle, and the base later releases it through ApiDelete.
        /// </summary>
        public PfcModel(IntPtr handle) :
            base(handle, ApiDelete)
        {
        }

        public void Display()
        {
            ApiDisplay(this.Handle);
        }


    }
}

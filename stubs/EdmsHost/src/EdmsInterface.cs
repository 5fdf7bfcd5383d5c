// Plain stand-in for the host's native library EDMSInterface.dll (stubs/EdmsHost): the host side of it. The host
// stand-in publishes its workspace-server manager here; plug-ins then get it from the native library the way they
// do in the host (kernel32 LoadLibrary/GetProcAddress, API_GetEDMS_DXPServerManager, Marshal.GetObjectForIUnknown).
using System;
using System.Runtime.InteropServices;

namespace EdmsHost
{
    public static class EdmsInterface
    {
        [DllImport("EDMSInterface.dll")]
        private static extern int EDMS_SetServerManager(IntPtr unknown);

        /// <summary>Makes the server manager the one the library hands out; null: no server connection.</summary>
        public static void Publish(object serverManager)
        {
            EDMS_SetServerManager(serverManager == null ? IntPtr.Zero : Marshal.GetIUnknownForObject(serverManager));
        }
    }
}

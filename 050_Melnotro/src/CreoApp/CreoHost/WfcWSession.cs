/*
 * Wraps a native session object created from a PfcSession handle, with ApiDelete registered as its
 * release function. Through it the ribbon definition file is loaded, UI commands are created, each
 * with its own command listener, and the active part is fetched. Each method passes this object's
 * Handle to the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class WfcWSession : CreoApiObject
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "WfcWSession_create", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCreate(IntPtr pfcSessionHandle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "WfcWSession_delete", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDelete(IntPtr wfcWSessionHandle);

        /// <summary>
        /// CharSet.Auto marshals the string as Unicode on Windows.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "WfcWSession_RibbonDefinitionfileLoad", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiRibbonDefinitionfileLoad(IntPtr wfcWSessionHandle, string ribbonFileName);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "WfcWSession_UICreateCommand", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCreateUICommand(IntPtr wfcWSessionHandle, string commandName, IntPtr uiCommandListenerHandle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "WfcWSession_CreateSection2D", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiCreateSection2D(IntPtr wfcwSessionHandle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "WfcWSession_GetActivePart", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiGetActivePart(IntPtr wfcWSessionHandle);

        protected WfcWSession(IntPtr handle)
        : base(handle, ApiDelete)
        {
        }

        public static WfcWSession CastFromPfcSession(PfcSession pfcSession)
        {
            // A null session yields null rather than a wrapper.
            if (pfcSession != null)
            {
                return new WfcWSession(ApiCreate(pfcSession.Handle));
            }
            return null;
        }

        public void RibbonDefinitionfileLoad(string ribbonFileName)
        {
            ApiRibbonDefinitionfileLoad(Handle, ribbonFileName);
        }

        public PfcUiCommand UiCommand(string commandName)
        {
            // A new listener is created for each command and handed to PfcUiCommand together with
            // the native handle, so the command object keeps the listener that raises its events.
            UiCommandListener listener = UiCommandListener.CreateCommandListener();
            return new PfcUiCommand(ApiCreateUICommand(Handle, commandName, listener.Handle), listener, commandName);
        }

        public PfcModel GetActivePart()
        {
            var ptr = ApiGetActivePart(Handle);
            // A zero pointer means there is no active part and maps to null.
            return ptr == IntPtr.Zero
                ? null
                : new PfcModel(ptr);
        }
    }
}

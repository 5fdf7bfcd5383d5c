using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    class ProRibbonContext
    {
        /// <summary>
        /// Values are cast to and from the native int; UNKNOWN is -1 and NONE is 0, and the rest
        /// count up from 1 in declared order, so reordering changes what the native side receives.
        /// </summary>
        public enum Context {
            UNKNOWN = -1,
            NONE = 0,
            LAYOUT,
            TABLE,
            ANNOTATE,
            SKETCH,
            AUTOBUILDZ,
            REVIEW,
            PUBLISH
        };

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProRibbonContextWrapper_Set",
            CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiSet(int windowsId,int context);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProRibbonContextWrapper_Get",
            CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiGet(int windowId);
        /// <summary>
        /// Get ribbon context of window
        /// </summary>
        /// <param name="windowId">window id</param>
        /// <returns>context of ribbon</returns>
        public static Context GetRibbonContext(int windowId)
        {
            // The cast is unchecked, so a native value outside the enum comes back as an unnamed
            // Context value rather than failing.
            return (Context)ApiGet(windowId);
        }
        /// <summary>
        /// Set ribbon context of window to custom one
        /// </summary>
        /// <param name="windowId">window id</param>
        /// <param name="context">context</param>
        public static void SetRibbonContext(int windowId, Context context)
        {
            ApiSet(windowId, (int)context);
        }
    }
}

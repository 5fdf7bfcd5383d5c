/*
 * Reads the host application's current mode through a native call and exposes it as the Mode enum.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProMode
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProModeWrapper_CurrentGet")]
        private static extern Int32 ApiCurrentGet();

        /// <summary>
        /// Текущее окно проекта (сборка, деталь, чертеж...).
        /// </summary>
        public static Mode Current => (Mode)ApiCurrentGet();

        /// <summary>
        /// Mode types.
        /// </summary>
        public enum Mode
        {
            UNUSED = -1,
            SKETCHER = 0,
            /// <summary>
            /// Members after SKETCHER count upward from 0, so PART is 1, ASSEMBLY 5 and NC_MODEL
            /// 21. Current casts the native integer without a range check, so an unlisted number
            /// yields an unnamed Mode value.
            /// </summary>
            PART,
            SHEET_METAL,
            COMPOSITE,
            SCAN_MODEL,
            ASSEMBLY,
            DRAWING,
            MANUFACTURE,
            MOLD,
            CAST,
            DIEFACE,
            LAYOUT,
            FORMAT,
            REPORT,
            MARKUP,
            DIAGRAM,
            INTERCHANGE,
            LEGACY,
            USER_DEFINED,
            VERIFY,
            PROCESS,
            NC_MODEL,
        }
    }
}

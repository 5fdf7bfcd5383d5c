/*
 * Runs a cable routing session on an assembly. Start opens the session for a native array of
 * cables, location references are built from selections, and cables are routed through them. End
 * closes the session. Dispose calls End only if it has not already run, so a using block closes
 * the session once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CreoApp;

namespace CreoApp.CreoHost
{
    using System;

    public class ProRouting : IDisposable
    {
        private readonly IntPtr handle;
        /// <summary>
        /// Set before End makes its native call, so Dispose never ends the session a second time,
        /// even when End reported failure.
        /// </summary>
        private bool ended = false;

        private ProRouting(IntPtr handle)
        {
            this.handle = handle;
            this.ended = false;
        }

        /// <summary>
        /// Returns null instead of an object when the native start gives a zero handle, so callers
        /// must check the result before using it.
        /// </summary>
        public static ProRouting Start(ProAssembly asm, ProArray cables)
        {
            IntPtr handle = ProRoutingWrapper_Start(asm.Handle, cables.Handle);
            if (handle == IntPtr.Zero)
                return null;
            return new ProRouting(handle);
        }

        /// <summary>
        /// Returns true only when the native end call returns 0.
        /// </summary>
        public bool End()
        {
            this.ended = true;
            return ProRoutingWrapper_End(this.handle) == 0;
        }

        public void Dispose()
        {
            if (!this.ended)
                End();
        }

        public IntPtr CreateLocationReference(ProCablelocationType type, ProSelection prosel, bool withAxisDir, double[] vectoroffset)
        {
            return CreateLocationReference(type, new List<ProSelection> { prosel }, withAxisDir, vectoroffset);
        }

        /// <summary>
        /// Defaults the offset to a zero vector of three doubles.
        /// </summary>
        public IntPtr CreateLocationReference(ProCablelocationType type, ProSelection prosel, bool withAxisDir = true)
        {
            return CreateLocationReference(type, prosel, withAxisDir, new double[3]);
        }

        /// <summary>
        /// List version without an offset argument; it also passes a zero vector.
        /// </summary>
        public IntPtr CreateLocation(ProCablelocationType type, List<ProSelection> prosel, bool withAxisDir = true)
        {
            return CreateLocationReference(type, prosel, withAxisDir, new double[3]);
        }

        /// <summary>
        /// Copies three offset doubles into 24 bytes of COM task memory, so vectoroffset needs at
        /// least three elements. The selection handles go into a new pointer-sized native array,
        /// and because that array has no flags, the indexer stores them with plain ItemSet. The
        /// offset buffer is freed as soon as the native allocation returns, and the native result
        /// comes back as a raw pointer.
        /// </summary>
        public IntPtr CreateLocationReference(ProCablelocationType type, List<ProSelection> prosel, bool withAxisDir, double[] vectoroffset)
        {
            IntPtr p = Marshal.AllocCoTaskMem(8 * 3);
            Marshal.Copy(vectoroffset, 0, p, 3);
            var array = new ProArray(prosel.Count, IntPtr.Size, prosel.Count);
            for (int i = 0; i < prosel.Count; i++)
                array[i] = prosel[i].Handle;

            var data = ProRoutingWrapper_CablelocationrefAlloc(type, array.Handle, withAxisDir, p);
            Marshal.FreeCoTaskMem(p);
            return data;
        }

        /// <summary>
        /// Returns true only on a native result of 0; RouteThroughtLocationCode returns the raw
        /// code for callers that need it.
        /// </summary>
        public bool RouteThroughtLocation(IntPtr location)
        {
            return ProRoutingWrapper_ThruLocationRoute(handle, location) == 0;
        }

        public int RouteThroughtLocationCode(IntPtr location)
        {
            return ProRoutingWrapper_ThruLocationRoute(handle, location);
        }

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ProRoutingWrapper_Start(IntPtr assy, IntPtr cablesproarray);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ProRoutingWrapper_End(IntPtr handle);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ProRoutingWrapper_CablelocationrefAlloc(ProCablelocationType type, IntPtr refs, bool with_axis_dir, IntPtr offset);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ProRoutingWrapper_ThruLocationRoute(IntPtr routedata, IntPtr location);
    }
}

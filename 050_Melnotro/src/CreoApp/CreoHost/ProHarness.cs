/*
 * Wraps a harness model together with the assembly it belongs to and forwards spool, cable, bundle
 * and location operations to the native host library, passing the assembly handle alongside this
 * harness's Handle where the native function takes both. Native failures come back as a zero
 * handle or a non-zero status and are turned into null results. Cables and DatumPoints instead
 * enumerate the harness's features through AssemblyInspector and filter them by feature type code.
 */
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    public class ProHarness : ProModel
    {
        /// <summary>
        /// Kept from construction because most native calls, and every ProCable built here, need
        /// the owning assembly.
        /// </summary>
        private readonly ProAssembly assembly;
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProAssemblyWrapper_HarnessLocationsCollect(IntPtr assy, IntPtr harness);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProAssemblyWrapper_BundleCreate(IntPtr assembly, IntPtr harness, string spoolname, string bundlename, IntPtr cables, bool isflat = false);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProAssemblyWrapper_CablesCreateAllLogical(IntPtr assembly, IntPtr harness);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProAssemblyWrapper_CableFromLogicalAllCreate(IntPtr assembly, IntPtr harness, string name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ProMdlWrapper_Free(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProAssemblyWrapper_SpoolFromLogicalCreate(IntPtr assembly, string name, System.Text.StringBuilder createdname);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ProHarnessWrapper_CableByNameGet(IntPtr harness, string name);

        public ProHarness(ProAssembly assembly, System.IntPtr handle):base(handle)
        {
            this.assembly = assembly;
        }

        public ProSpool CreateSpoolFromLogical(string name)
        {
            // A buffer of capacity 80 receives the name of the created spool; this call passes
            // only the assembly, not the harness. On a non-zero status null is returned and the
            // buffer is ignored; otherwise the spool is rebuilt from that name and the assembly
            // rather than from a handle.
            var builder = new System.Text.StringBuilder(80);
            var result = ProAssemblyWrapper_SpoolFromLogicalCreate(assembly.Handle, name, builder);
            if (result != 0)
            {
                return null;
            }
            return new ProSpool(this.assembly, builder.ToString());
        }

        public ProCable CreateCableFromLogical(string name)
        {
            var handle = ProAssemblyWrapper_CableFromLogicalAllCreate(assembly.Handle, Handle, name);
            // A zero handle means no cable was created, so null is returned.
            if (handle == IntPtr.Zero) return null;
            return new ProCable(assembly, handle);
        }

        public ProCable GetCableByName(string name)
        {
            var handle= ProHarnessWrapper_CableByNameGet(Handle, name);
            // Returns null when no cable of that name is found in this harness, signalled by a
            // zero handle.
            if (handle == IntPtr.Zero) return null;
            return new ProCable(assembly, handle);
        }

        public int CreateCablesFromLogical()
        {
            return ProAssemblyWrapper_CablesCreateAllLogical(assembly.Handle, Handle);
        }

        public List<ProCable> Cables
        {
            get
            {
                // Each get enumerates the harness's features anew; those with type code 978 are
                // wrapped as ProCable bound to this harness's assembly.
                var temp = new AssemblyInspector(this);
                return temp.GetFeatures().ToList().Where((f) => f.FeatureType == 978).Select((f)=>new ProCable(assembly, f.Handle)).ToList();
            }
        }

        public List<ProFeature> DatumPoints
        {
            get
            {
                // Keeps features with type code 931 as plain ProFeature objects, rebuilt on each
                // get.
                var temp = new AssemblyInspector(this);
                return temp.GetFeatures().ToList().Where((f) => f.FeatureType == 931).ToList();
            }
        }

        public ProCable CreateBundle(ProSpool spool, string name, ProArray cables, bool isflat=false)
        {
            // The spool is identified to native code only by its Name; a zero handle means no
            // bundle was created and null is returned.
            IntPtr bundleHandle = ProAssemblyWrapper_BundleCreate(assembly.Handle, Handle, spool.Name, name, cables.Handle, isflat);
            if (bundleHandle == IntPtr.Zero)
                return null;

            return new ProCable(assembly, bundleHandle);
        }

        public ProCableLocations Locations
        {
            get
            {
                // A zero handle from the native collection yields null rather than an empty
                // ProCableLocations.
                IntPtr result = ProAssemblyWrapper_HarnessLocationsCollect(assembly.Handle, Handle);
                if (result == IntPtr.Zero)
                    return null;
                return new ProCableLocations(result);
            }
        }
    }
}

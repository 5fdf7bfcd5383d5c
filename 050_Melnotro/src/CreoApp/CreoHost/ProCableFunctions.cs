/*
 * Wraps native cabling calls in a host library so that managed code can read and change cables,
 * bundles, their parameters, locations and segments inside an assembly. ProCable holds its own
 * handle and also the owning ProAssembly, because most native entry points take the assembly
 * handle next to the cable handle. Native results come back as pointers that are null-checked and
 * wrapped in ProSelection, ProParameterValue, ProArray-derived collections or new ProCable
 * objects. Integer status codes become bools, with 0 meaning success. Length queries between
 * points first resolve the coordinates to location model items through ProCableLocations and then
 * pass those items' ids to the native side.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Sequential layout with each field marshalled as three inline doubles, so the struct crosses
    /// the boundary as four fixed 3-vectors in declaration order: X axis, Y axis, Z axis, origin.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ProCsysData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] VectorX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] VectorY;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] VectorZ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] Origin;

        /// <summary>
        /// Allocates every field with the three elements the marshaller expects. All values start
        /// at zero, so this is an empty frame, not an identity frame.
        /// </summary>
        public static ProCsysData CreateDefault()
        {
            return new ProCsysData
            {
                VectorX = new double[3],
                VectorY = new double[3],
                VectorZ = new double[3],
                Origin = new double[3]
            };
        }

        /// <summary>
        /// Flattens the frame into 16 values, four per vector. Each axis is followed by 0.0, and
        /// the origin is followed by 1.0. For example, origin (5,6,7) fills entries 12 to 15 with
        /// 5, 6, 7, 1. On a default instance only entry 15 is non-zero.
        /// </summary>
        public double[] GetCreoTransform()
        {
            return new double[] {
                VectorX[0], VectorX[1], VectorX[2], 0.0,
                VectorY[0], VectorY[1], VectorY[2], 0.0,
                VectorZ[0], VectorZ[1], VectorZ[2], 0.0,
                Origin[0], Origin[1], Origin[2], 1.0 };
        }

    }

    public class ProCable : ProFeature
    {
        #region interop
      
        /// <summary>
        /// Every import in this region targets the same host library with the Cdecl calling
        /// convention and Unicode strings. Pointer results use IntPtr.Zero to mean "nothing", and
        /// int results use 0 to mean success.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAssemblyWrapper_BundleCablesCollect", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr BundleCablesCollect(IntPtr cable);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAssemblyWrapper_CableLocationsCollect", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr CableLocationsCollect(IntPtr assy, IntPtr cable);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_ParameterGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr ParameterGet(IntPtr assembly, IntPtr cable, [MarshalAs(UnmanagedType.LPTStr)]string  name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_ParameterDelete", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern int ParameterDelete(IntPtr assembly, IntPtr cable, [MarshalAs(UnmanagedType.LPTStr)] string name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_ParameterSet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern int ParameterSet(IntPtr assembly, IntPtr cable, [MarshalAs(UnmanagedType.LPTStr)] string name, IntPtr value);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_ParametersCollect", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr ParametersCollect(IntPtr assembly, IntPtr cable);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_LogicalEnd1Get", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr LogicalEnd1Get(IntPtr assembly, IntPtr cable);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_LogicalEnd2Get", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr LogicalEnd2Get(IntPtr assembly, IntPtr cable);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void EnumerateNameDelegate([MarshalAs(UnmanagedType.LPTStr)] string name, IntPtr value);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_NameGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern int NameGet(IntPtr cable, StringBuilder name);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern int TypeGet(IntPtr cable);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_LengthGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern double LengthGet(IntPtr cable);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_BetweenLocationsLengthGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern double BetweenLocationsLengthGet(IntPtr assembly, IntPtr cable, int loc1, int loc2, IntPtr unitItem);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableWrapper_IsComplete", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern bool Is_Complete(IntPtr cable);


        #endregion



        /// <summary>
        /// The assembly that owns this cable. Its handle goes along with the cable handle on most
        /// native calls, and it is passed on to every ProCable created for bundled cables.
        /// </summary>
        private readonly ProAssembly assembly;
        /// <summary>
        /// Cache for WiresInOrdetOfConductors. It is filled on first read and never cleared, so
        /// later changes to the cable are not reflected.
        /// </summary>
        List<string> wiresInOrdetOfConductors = null;

        public ProCable(ProAssembly assembly, IntPtr handle) : base(handle)
        {
            this.assembly = assembly;
        }


        /// <summary>
        /// Null when the native side reports no first logical end. Otherwise the returned pointer
        /// is wrapped as a selection.
        /// </summary>
        public ProSelection LogicalEnd1
        {
            get
            {
                var p = LogicalEnd1Get(assembly.Handle, Handle);
                if (p == IntPtr.Zero)
                    return null;
                return new ProSelection(p);
            }
        }


        public List<ProFeature> Segments
        {
            get
            {
                // Re-queries the child features on every read and keeps only those whose
                // FeatureType equals 977.
                return GetChildrenFeatures().Where(f => f.FeatureType == 977).ToList();
            }
        }

        public ProSelection LogicalEnd2
        {
            get
            {
                var p = LogicalEnd2Get(assembly.Handle, Handle);
                if (p == IntPtr.Zero)
                    return null;
                return new ProSelection(p);
            }
        }

        public string Name
        {
            get
            {
                // The native call writes into a buffer with a capacity of 80 characters. A
                // non-zero status yields null rather than a partial name.
                StringBuilder buffer = new StringBuilder(80);
                if (NameGet(Handle, buffer) == 0)
                    return buffer.ToString();
                return null;
            }
        }

        public ProCableType Type
        {
            get
            {
                // Casts the raw native integer straight to the enum, so a value with no matching
                // member still comes back as a ProCableType.
                return (ProCableType)TypeGet(Handle);
            }
        }

        public double Length { get { return LengthGet(Handle); } }

        public bool IsComplete { get { return Is_Complete(Handle); } }

        public bool IsBundle
        {
            get
            {
                // Decided by an exact, case-sensitive match of the feature type name, not by a
                // native cable query.
                return FeatureTypeName == "BUNDLE";
            }
        }

        /// <summary>
        /// Returns null when the native lookup finds no parameter of that name.
        /// </summary>
        public ProParameterValue GetParameter(string name)
        {
            var param = ParameterGet(assembly.Handle, Handle, name);
            if(param == IntPtr.Zero)
                return null;
            return new ProParameterValue(param);
        }

        public bool DeleteParameter(string name)
        {
            return ParameterDelete(assembly.Handle, Handle, name) == 0;
        }

        public bool SetParameter(string name, ProParameterValue value)
        {
            // The value's native handle is passed directly, so the value object must stay alive
            // across this call.
            return ParameterSet(assembly.Handle, Handle, name, value.Handle) == 0;
        }


        public List<Tuple<string, ProParameterValue>> Parameters
        {
            get
            {
                // Each read makes a fresh native collection and converts it into name/value pairs.
                var array = new ProArray(ParametersCollect(assembly.Handle, Handle), false, true);
                return array.ToParameters();
            }
        }

        /// <summary>
        /// Writes this cable, by name, as a spool-format file, using the assembly's first harness
        /// or a zero handle when the assembly has none. Returns true only on status 0.
        /// </summary>
        public bool ToFile(string filename)
        {
            //export: https://support.ptc.com/help/creo/creo_pma/usascii/index.html#page/wp9252/part/include/creo_cab_txt8.703153.13.html 
            //document for file format https://support.ptc.com/help/creo/creo_pma/usascii/index.html#page/wp9252/part/include/creo_cab_txt10.703154.13.html 
            return CablingExtenstions.ProFileWrite(assembly, filename, ProImportExportFile.PRO_SPOOL_FILE, assembly.Harnesses.FirstOrDefault()?.Handle ?? IntPtr.Zero, Name) == 0;
        }

   

        public bool FromFile(string filename)
        {
            // Mirror of ToFile: reads the same spool format, with the same harness choice and the
            // same cable name.
            return CablingExtenstions.ProFileRead(assembly, filename, ProImportExportFile.PRO_SPOOL_FILE, assembly.Harnesses.FirstOrDefault()?.Handle ?? IntPtr.Zero, Name) == 0;
        }

        public ProCableLocations Locations
        {
            get
            {
                // Null when the native side returns no locations. The wrapper is rebuilt on every
                // read.
                var p = CableLocationsCollect(assembly.Handle, Handle);
                if (p == IntPtr.Zero)
                    return null;
                return new ProCableLocations(p);
            }
        }


        /// <summary>
        /// Cables carried by this bundle. Returns null, not an empty list, when the native collect
        /// fails.
        /// </summary>
        public List<ProCable> Cables
        {
            get
            {
                var lst = new List<ProCable>();
                var p = BundleCablesCollect(this.Handle);
                if (p == IntPtr.Zero)
                    return null;
                var harnessnewcables = new ProArray(p, true, false);
                for (int i = 0; i < harnessnewcables.Count; i++)
                {
                    // Each item is a model item handle. It is wrapped with this cable's assembly
                    // so the new ProCable can make assembly-scoped calls.
                    var cable = harnessnewcables.GeItemModelItem(i);
                    lst.Add(new ProCable(assembly, cable));
                }
                return lst;
            }
        }

        /// <summary>
        /// The wire of the given id (name, case ignored): this cable when it is that wire, else the cable of that
        /// name among the ones it bundles; null without one.
        /// </summary>
        public ProCable GetWireById(string id)
        {
            // Name can be null when the native name read fails. In that case this check matches
            // only a null id.
            if (string.Equals(Name, id, StringComparison.OrdinalIgnoreCase))
                return this;
            // Cables may be null, and the null-conditional then makes the result null as well.
            // Non-bundles are never searched.
            return IsBundle ? Cables?.FirstOrDefault(cable => string.Equals(cable.Name, id, StringComparison.OrdinalIgnoreCase)) : null;
        }

        /// <summary>
        /// Reads every parameter on each access and picks the one named exactly "SPOOL"
        /// (case-sensitive). The result is null if it is absent or its value is null.
        /// </summary>
        public string SpoolName => Parameters.FirstOrDefault(p => p.Item1 == "SPOOL")?.Item2?.StringValue;

        /// <summary>
        /// Wire names in conductor order, obtained by exporting the cable to a temporary spool file
        /// and scanning that file.
        /// </summary>
        public List<string> WiresInOrdetOfConductors {
            get
            {
                if (wiresInOrdetOfConductors != null)
                    return wiresInOrdetOfConductors;
                // GetTempFileName creates an empty file, so if the export writes nothing, the scan
                // finds no lines and an empty list is cached.
                var temp = Path.GetTempFileName();
                //Export to file 
                ToFile(temp);
                // ReadAllLines loads the whole file before the deletion below, so removing the
                // temporary file does not affect the lazy Where query.
                var wirelines = File.ReadAllLines(temp).Where(l => l.StartsWith("WIRE_COND"));
                File.Delete(temp);
                // Takes the second tab-separated field of each WIRE_COND line. For example,
                // "WIRE_COND\tW12\t..." yields "W12". Order follows the file.
                wiresInOrdetOfConductors = wirelines.Select(l => l.Split('\t')[1]).ToList();
                return wiresInOrdetOfConductors;
            } 
        }

        public double GetLengthBetweenLocations(ProAssembly asm, ProModelitem loc1, ProModelitem loc2)
        {
            // A new unit item is created for each call and handed to the native length query with
            // the two location ids.
            var unitItem = new ProUnitItem();
            
            return  BetweenLocationsLengthGet(asm.Handle, Handle, loc1.ModelItemId, loc2.ModelItemId, unitItem.Handle);
        }

        /// <summary>
        /// Resolves the two points to cable locations and then measures between them. Returns -1 if
        /// the cable has no locations or if either point cannot be matched, so callers must treat
        /// negative results as "not found".
        /// </summary>
        public double GetLengthBetweenLocations(ProAssembly asm, double[] loc1pnt, bool connector1, double[] loc2pnt, bool connector2)
        {
            var locations = Locations;
            if(locations == null)
                return -1;
            // The connector flags switch GetAtPoint between nearest-location and exact-match
            // lookup, separately for each end.
            var loc1 = locations.GetAtPoint(loc1pnt, connector1);
            var loc2 = locations.GetAtPoint(loc2pnt, connector2);
            if (loc1 == null || loc2 == null)
                return -1;
            return GetLengthBetweenLocations(asm, loc1, loc2);
        }
    }

    /// <summary>
    /// Indexed view over a native segment-info array. Every accessor takes the element index and
    /// forwards it with the array handle.
    /// </summary>
    public class ProCableSegmentInfos : ProArray
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableSegmentsInfoWrapper_IsNew", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern bool IsNew(IntPtr segmenls, int idx);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableSegmentsInfoWrapper_IsInBundle", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern bool IsInBundle(IntPtr segmenls, int idx, StringBuilder name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableSegmentsInfoWrapper_PointsGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr PointsGet(IntPtr segmenls, int idx);

        public ProCableSegmentInfos(IntPtr handle) : base(handle)
        {
        }

        public bool GetIsNew(int idx)
        {
            return IsNew(Handle, idx);
        }

        /// <summary>
        /// Bundle names are read into a buffer with a capacity of 255 characters. The out string is
        /// always assigned, even when the result is false.
        /// </summary>
        public bool GetIsInBundle(int idx, out string bundlename)
        {
            StringBuilder sb = new StringBuilder(255);
            var result = IsInBundle(Handle, idx, sb);
            bundlename = sb.ToString();
            return result;
        }

        /// <summary>
        /// Returns an empty list, never null, when the native side has no points for this index.
        /// </summary>
        public List<Double[]> GetPoints(int idx)
        {
            var lst = new List<Double[]>();
            var ptr = PointsGet(Handle, idx);
            if (ptr == IntPtr.Zero)
                return lst;
            var array = new ProArray(ptr, false);
            for (int i = 0; i < array.Count; i++)
            {
                // Each array element is read as 24 bytes, that is, three doubles (x, y, z), and
                // copied into a fresh managed array.
                var ptrPoints = array.GetItemOfSize(i, 3 * 8);
                double[] doubles = new double[3];
                Marshal.Copy(ptrPoints, doubles, 0, doubles.Length);
                lst.Add(doubles);
            }
            return lst;
        }
    }

    /// <summary>
    /// Native cable location array whose elements are model items. It adds point, type, diameter
    /// and cable lookups for each index.
    /// </summary>
    public class ProCableLocations : ProArray
    {

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCablelocationsWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern ProCablelocationType TypeGet(IntPtr locations, int idx);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCablelocationsWrapper_CablesGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr CablesGet(IntPtr locations, int idx);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCablelocationsWrapper_PointGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern int PointGet(IntPtr locations, int idx, IntPtr doubles);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCablelocationsWrapper_MaxDiameterGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern int MaxDiameterGet(IntPtr locations, int idx, ref double maxdiam);

        public ProCableLocations(IntPtr handle) : base(handle, true, false)
        {
        }

        public ProCablelocationType GetType(int idx)
        {
            return TypeGet(Handle, idx);
        }

        /// <summary>
        /// In connector mode, scans every location and keeps the nearest one. For example, with
        /// locations at (0,0,0) and (10,0,0) and the query (9,0,0), the distances are 9 and 1, so
        /// the second location wins. Otherwise, returns the first location that IsClose accepts at
        /// tolerance 1E-4. When none matches, closestItem is still null.
        /// </summary>
        public ProModelitem GetAtPoint(double[] point, bool forconnector = false)
        {
            ProModelitem closestItem = null;
            // Holds a plain GeometryUtil.Distance value despite the name. It starts at MaxValue so
            // that the first location always becomes the current best.
            double minsqareddistance = Double.MaxValue;
            for (int i = 0; i < this.Count(); i++)
            {
                var p = GetPoint(i);
                if (forconnector)
                {
                    var dist = GeometryUtil.Distance(p, point);
                    //calculate the closest
                    if (dist < minsqareddistance)
                    {
                        minsqareddistance = dist;
                        closestItem = GetProModelitem(i);
                    }
                }
                else
                {
                    if (GeometryUtil.IsClose(p, point, 1E-4))
                        return GetProModelitem(i);
                }
            }
            return closestItem;
        }

        public double[] GetPoint(int idx)
        {
            // Allocates 24 unmanaged bytes for three doubles and frees them on both the failure
            // and the success path. Returns null when the native status is non-zero.
            var ptr = Marshal.AllocCoTaskMem(3 * 8);
            if (PointGet(Handle, idx, ptr) != 0)
            {
                Marshal.FreeCoTaskMem(ptr);
                return null;
            }

            double[] res = new double[3];
            Marshal.Copy(ptr, res, 0, 3);
            Marshal.FreeCoTaskMem(ptr);
            return res;
        }


        /// <summary>
        /// Returns -1 when the native read fails, so a real diameter can be told apart from failure
        /// by its sign.
        /// </summary>
        public double GetMaxDiamater(int idx)
        {
            var res = 0.0d;
            if (MaxDiameterGet(Handle, idx, ref res) != 0)
            {
                return -1;
            }
            return res;
        }

        public ProModelitem GetProModelitem(int idx)
        {
            // Wraps the raw element at this index as a model item, the type
            // GetLengthBetweenLocations reads ids from.
            return new ProModelitem(this[idx]);
        }

        /// <summary>
        /// Cables that pass through the location at this index. The caller supplies the assembly,
        /// because this collection does not hold one. Returns null when the native collect fails.
        /// </summary>
        public List<ProCable> GetCables(ProAssembly asm, int idx)
        {
            var lst = new List<ProCable>();
            var p = CablesGet(Handle, idx);
            if (p == IntPtr.Zero)
                return null;
            var cables = new ProArray(p, true, false);
            for (int i = 0; i < cables.Count; i++)
            {
                var cable = cables.GeItemModelItem(i);
                lst.Add(new ProCable(asm, cable));
            }
            return lst;
        }
    }

    /// <summary>
    /// Same pattern as ProCableSegmentInfos, but it calls the native segment wrapper entry points
    /// rather than the segment-info ones.
    /// </summary>
    public class ProCableSegments : ProArray
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableSegmentsWrapper_IsNew", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern bool IsNew(IntPtr segmenls, int idx);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableSegmentsWrapper_IsInBundle", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern bool IsInBundle(IntPtr segmenls, int idx, StringBuilder name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProCableSegmentsWrapper_PointsGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        static private extern IntPtr PointsGet(IntPtr segmenls, int idx);

        public ProCableSegments(IntPtr handle) : base(handle)
        {
        }

        public bool GetIsNew(int idx)
        {
            return IsNew(Handle, idx);
        }

        /// <summary>
        /// Uses a buffer with a capacity of 255 characters and always assigns bundlename, whatever
        /// the result.
        /// </summary>
        public bool GetIsInBundle(int idx,out string bundlename)
        {
            StringBuilder sb = new StringBuilder(255);
            var result = IsInBundle(Handle, idx, sb);
            bundlename = sb.ToString();
            return result;
        }

        /// <summary>
        /// Same decoding as ProCableSegmentInfos.GetPoints: each 24-byte element becomes one
        /// three-double point, and the list is empty when the native pointer is zero.
        /// </summary>
        public List<Double[]> GetPoints(int idx)
        {
            var lst = new List<Double[]>();
            var ptr = PointsGet(this.Handle, idx);
            if (ptr == IntPtr.Zero)
                return lst;
            var array = new ProArray(ptr, false);
            for (int i = 0; i < array.Count; i++)
            {
                var ptrPoints = array.GetItemOfSize(i, 3 * 8);
                double[] doubles = new double[3];
                Marshal.Copy(ptrPoints, doubles, 0, doubles.Length);
                lst.Add(doubles);
            }

            return lst;
        }
    }
}

/*
 * Exposes a connector, addressed by the component path it inherits from ProAsmcomppath, to managed
 * code by forwarding each operation to exported functions of a native host library together with
 * the connector's Handle. Parameter access, entry-port coordinate systems, cable pin assignment
 * and location-reference visits pass raw handles in and wrap returned handles in managed objects,
 * mostly turning a zero handle into null and a zero status into true. The CablingExtenstions class
 * supplies the file read and write helpers that ToFile and FromFile call, plus conversions between
 * parameter values, strings and ProArray.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Each instance stands for one connector's component path; the ids returned by ToArray
    /// identify it for file import and export and for GetComponent.
    /// </summary>
    public class ProConnector:ProAsmcomppath
    {
        /// <summary>
        /// Signature the native visit calls once per location reference, declared Cdecl so it
        /// matches how the native library invokes the function pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int LocationReferenceCallback(IntPtr selection);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ProConnectorWrapper_LocationReferencesVisit(IntPtr tree, LocationReferenceCallback callback, out int stage, out int elementId, out int count);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProConnectorWrapper_EnsureCompleteCableEndAssignment(IntPtr solid, IntPtr connector, IntPtr parent, int conductorId, string entryPort, int apply, out int changed, out int stage);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProConnectorWrapper_EnsureCablingPinAssignment(IntPtr solid, IntPtr connector, string cableName, int conductorId, string entryPort, int apply, out int missing);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProConnectorWrapper_ParameterGet(IntPtr connector, string name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProConnectorWrapper_ParameterDelete(IntPtr connector, string name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProConnectorWrapper_ParameterSet(IntPtr connector, string name, IntPtr value);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProConnectorWrapper_ParameterAdd(IntPtr connector, string name, IntPtr value);

        private delegate void EnumerateNameDelegate(string name, IntPtr value);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProConnectorWrapper_ParametersCollect(IntPtr connector);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ProConnectorWrapper_WithAllParamsDesignate(IntPtr connector, string name, bool from_logical);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProConnectorWrapper_EntryPortsGet(IntPtr connector);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProConnectorWrapper_CablingEntryPortsGet(IntPtr harnessSolid, IntPtr connector);

        /// <summary>
        /// Imported under a different managed name than its EntryPoint; it turns a
        /// coordinate-system handle of this connector into a geometry item handle, and callers
        /// treat a zero result as a failed conversion.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "Wrapper_ProCsysToGeomitem", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ProCsysToGeomitem(IntPtr connector, IntPtr cs);

        public ProConnector(IntPtr handle):base(handle)
        {
        }

        /// <summary>
        /// Builds the path from the assembly and an optional id table; the default null is passed
        /// unchanged to the base constructor.
        /// </summary>
        public ProConnector(ProAssembly assembly, int[] idsTable=null):base(assembly, idsTable)
        {            
        }

        /// <summary>
        /// Visit the location references of a connector tree element. The handle passed
        /// to the callback is transient and must only be used during the callback.
        /// </summary>
        public static int ReadLocationReferences(ProElement tree, Action<ProSelection> visitor, out int stage, out int elementId, out int count)
        {
            // Each transient handle is wrapped in a ProSelection that the using block disposes
            // before the callback returns, so the visitor must not keep the selection after its
            // own call ends.
            LocationReferenceCallback callback = delegate(IntPtr handle)
            {
                using (var selection = new ProSelection(handle))
                {
                    // Exceptions must not propagate back into native code, so any exception thrown
                    // by the visitor is caught, discarded and reported to the native caller as -1
                    // instead of 0.
                    try
                    {
                        visitor(selection);
                        return 0;
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }
            };
            // The delegate is marshaled to a native function pointer for this call; stage,
            // elementId and count are filled by the native side and returned with its status
            // unchanged.
            var result = ProConnectorWrapper_LocationReferencesVisit(tree.Handle, callback, out stage, out elementId, out count);
            // Keeps the delegate reachable until the native call has returned; without it the
            // garbage collector could reclaim the delegate while native code still calls its
            // function pointer.
            GC.KeepAlive(callback);
            return result;
        }

        public bool DesignateWithAllParams(bool fromLogical = false, string designator = null)
        {
            // A null designator is marshaled as a null pointer; success means the native status is
            // zero.
            return ProConnectorWrapper_WithAllParamsDesignate(Handle, designator, fromLogical)==0;
        }

        public int EnsureCablingPinAssignment(ProAssembly assembly, string cableName, int conductorId, string entryPort, bool apply, out bool missing)
        {
            // The native side reports missing as an int, and any non-zero value becomes true;
            // apply is sent as 1 or 0, and the native status is returned unchanged for the caller
            // to interpret.
            int native_missing;
            var result=ProConnectorWrapper_EnsureCablingPinAssignment(assembly.Handle, Handle, cableName, conductorId, entryPort, apply ? 1 : 0, out native_missing);
            missing = native_missing!=0;
            return result;
        }

        public int EnsureCompleteCableEndAssignment(ProAssembly assembly, ProCable parent, int conductorId, string entryPort, bool apply, out int changed, out int stage)
        {
            // Passes the assembly, this connector and the parent cable handles; apply becomes 1 or
            // 0, while changed, stage and the status come straight from the native call.
            return ProConnectorWrapper_EnsureCompleteCableEndAssignment(assembly.Handle, Handle, parent.Handle, conductorId, entryPort, apply ? 1 : 0, out changed, out stage);
        }

        /// <summary>
        /// Reads the REF_DES parameter; null when it is absent, because GetParameter maps a zero
        /// native handle to null.
        /// </summary>
        public string Designator => GetParameter("REF_DES")?.StringValue;

        public List<ProGeometryItem> CoordinateSystems
        {
            get
            {                
                List<ProGeometryItem> values = new List<ProGeometryItem>();
                // Each get builds a new list from the native entry-port array, and only Item1 of
                // each entry is used as the coordinate-system handle.
                var handle = ProConnectorWrapper_EntryPortsGet(Handle);
                ProArray hanldes = new ProArray(handle, false, false);
                foreach (var handlepair in hanldes)
                {
                    IntPtr csys = handlepair.Item1;
                    var h = ProCsysToGeomitem(Handle, csys);
                    // Entries whose conversion yields a zero handle are dropped, so the list can
                    // be shorter than the port array and is empty, not null, when none convert.
                    if (IntPtr.Zero != h) values.Add(new ProGeometryItem(h));
                }
                return values;
            }
        }

        /// <summary>
        /// Works like CoordinateSystems except that the ports come from the cabling entry ports of
        /// the given harness solid; the conversion still uses this connector's handle.
        /// </summary>
        public List<ProGeometryItem> CablingCoordinateSystems(IntPtr harnessSolid)
        {
            List<ProGeometryItem> values = new List<ProGeometryItem>();
            var handle = ProConnectorWrapper_CablingEntryPortsGet(harnessSolid, Handle);
            ProArray hanldes = new ProArray(handle, false, false);
            foreach (var handlepair in hanldes)
            {
                IntPtr csys = handlepair.Item1;
                var h = ProCsysToGeomitem(Handle, csys);
                if (IntPtr.Zero != h) values.Add(new ProGeometryItem(h));
            }
            return values;
        }

        public ProGeometryItem CStoGeomItem(ProFeature cs)
        {
            var h = ProCsysToGeomitem(Handle, cs.Handle);
            // Returns null instead of a geometry item when the native conversion yields zero.
            if (IntPtr.Zero != h) return new ProGeometryItem(h);
            return null;
        }

        public ProParameterValue GetParameter(string name)
        {
            IntPtr param = ProConnectorWrapper_ParameterGet(Handle, name);
            // A zero handle means no parameter of that name exists on the connector, so null is
            // returned rather than an empty value.
            if (param == IntPtr.Zero) return null;
            return new ProParameterValue(param);
        }

        public bool DeleteParameter(string name)
        {
            // DeleteParameter, SetParameter and AddParameter each return true only for a zero
            // native status; a null value in the setters throws before any native call, since
            // value.Handle is read.
            return ProConnectorWrapper_ParameterDelete(Handle, name) == 0;
        }

        public bool SetParameter(string name, ProParameterValue value)
        {
            return ProConnectorWrapper_ParameterSet(Handle, name, value.Handle) == 0;
        }

        public bool AddParameter(string name, ProParameterValue value)
        {
            return ProConnectorWrapper_ParameterAdd(Handle, name, value.Handle) == 0;
        }

        public List<Tuple<string, ProParameterValue>> Parameters
        {
            get
            {
                // Collects every parameter natively and flattens multi-valued ones into name and
                // value pairs through ToParameters; each get builds a fresh list.
                var handlespair = ProConnectorWrapper_ParametersCollect(Handle);
                ProArray handles = new ProArray(handlespair, false, true);
                return handles.ToParameters();
            }
        }

        public bool ToFile(ProAssembly assembly, string filename)
        {
            // Copies the path ids into unmanaged memory and their count into a separate unmanaged
            // int, then passes both pointers as the first two extra arguments of the
            // connector-parameters file write. For a path {5, 12} that is an 8-byte block holding
            // 5 and 12 and a 4-byte block holding 2.
            int[] ids = ToArray();
            var ipData = Marshal.AllocHGlobal(ids.Length * sizeof(int));
            Marshal.Copy(ids,0,ipData,ids.Length);
            var ipNumber = Marshal.AllocHGlobal(sizeof(int));
            Marshal.Copy(new int[1]{ids.Length},0,ipNumber,1);
            var res = assembly.ProFileWrite(filename, ProImportExportFile.PRO_CONNECTOR_PARAMS_FILE, ipData, ipNumber) == 0;
            // Both blocks are freed only after the native call has returned, since it reads them
            // during the call; true means a zero native status.
            Marshal.FreeHGlobal(ipData);
            Marshal.FreeHGlobal(ipNumber);
            return res;
        }

        public bool FromFile(ProAssembly assembly, string filename)
        {
            // Mirror of ToFile that reads the connector-parameters file for the same path ids,
            // marshaled the same way.
            int[] ids = ToArray();
            var ipData = Marshal.AllocHGlobal(ids.Length * sizeof(int));
            Marshal.Copy(ids, 0, ipData, ids.Length);
            var ipNumber = Marshal.AllocHGlobal(sizeof(int));
            Marshal.Copy(new int[1] { ids.Length }, 0, ipNumber, 1);
            var res= assembly.ProFileRead(filename, ProImportExportFile.PRO_CONNECTOR_PARAMS_FILE, ipData, ipNumber) == 0;
            Marshal.FreeHGlobal(ipData);
            Marshal.FreeHGlobal(ipNumber);
            return res;
        }

        public ProAssemblyComponent GetComponent(ProAssembly assembly)
        {
            // Scans every feature of the assembly, keeps those with feature type code 1000,
            // converts them to components and returns the first whose ModelItemId equals the first
            // id of this path, or null when none match; only the first path level is compared.
            var temp = new AssemblyInspector(assembly);
            List<ProAssemblyComponent> components = new List<ProAssemblyComponent>();
            foreach (var element in temp.GetFeatures().Where((f) => f.FeatureType == 1000))
            {
                components.Add(ProAssemblyComponent.FromFeature(element));
            }
            return components.FirstOrDefault((c) => c.ModelItemId == ToArray()[0]);
        }
    }

    /// <summary>
    /// The six imports below reach two native entry points, file write and file read, and differ
    /// only in whether arg1 or arg2 is marshaled as a Unicode string or passed as a raw pointer.
    /// </summary>
    public static class CablingExtenstions
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "Wrapper_ProFileWrite", CharSet=CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Wrapper_FileWrite(System.IntPtr model, string filename, ProImportExportFile type, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "Wrapper_ProFileWrite", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Wrapper_FileWrites(System.IntPtr model, string filename, ProImportExportFile type, string arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "Wrapper_ProFileWrite", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Wrapper_FileWriteps(System.IntPtr model, string filename, ProImportExportFile type, System.IntPtr arg1, string arg2, System.IntPtr arg3, System.IntPtr arg4);
        
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "Wrapper_ProFileRead", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Wrapper_FileRead(System.IntPtr model, string filename, ProImportExportFile type, System.IntPtr arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "Wrapper_ProFileRead", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Wrapper_FileReads(System.IntPtr model, string filename, ProImportExportFile type, string arg1, System.IntPtr arg2, System.IntPtr arg3, System.IntPtr arg4);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "Wrapper_ProFileRead", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Wrapper_FileReadps(System.IntPtr model, string filename, ProImportExportFile type, System.IntPtr arg1, string arg2, System.IntPtr arg3, System.IntPtr arg4);

        public static List<Tuple<string, ProParameterValue>> ToParameters(this ProArray array)
        {
            List<Tuple<string, ProParameterValue>> pairs = new List<Tuple<string, ProParameterValue>>();
            // Wraps Item1 of every array entry as a ProCableParam. A multi-valued parameter
            // contributes one pair per index below Size and a single one contributes its Name and
            // Value; pairs with a null or empty name are skipped, so a three-valued parameter with
            // one unnamed slot yields two pairs.
            foreach (var para in array.Select((h) => new ProCableParam(h.Item1)))
            {
                if (para.IsMultiple)
                {
                    for (int i = 0; i < para.Size; i++)
                    {
                        if (!string.IsNullOrEmpty(para[i].Item1)) pairs.Add(para[i]);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(para.Name)) pairs.Add(new Tuple<string, ProParameterValue>(para.Name, para.Value));
                }
            }
            return pairs;
        }

        public static string ValueToString(this ProParameterValue val, int decimaldigits = 2)
        {
            if (val.ParameterValueType == ProParameterValue.ValueType.STRING) return val.StringValue;

            if (val.ParameterValueType == ProParameterValue.ValueType.INTEGER) return val.ToString();

            // Doubles are rounded away from zero and formatted with the invariant culture, so
            // 0.125 with the default 2 digits gives "0.13" with a period separator, where banker's
            // rounding would give 0.12.
            if (val.ParameterValueType == ProParameterValue.ValueType.DOUBLE) return Math.Round(val.DoubleValue, decimaldigits, MidpointRounding.AwayFromZero).ToString(System.Globalization.CultureInfo.InvariantCulture);

            // Any value type other than string, integer or double yields an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Assigns the text according to the value's current type; text that fails to parse leaves
        /// the value unchanged without an error, and other types are ignored.
        /// </summary>
        public static void SetValueByString(this ProParameterValue paraval, string value)
        {
            if (paraval.ParameterValueType == ProParameterValue.ValueType.STRING)
            {
                paraval.StringValue = value;
                return;
            }
            if (paraval.ParameterValueType == ProParameterValue.ValueType.INTEGER)
            {
                if (int.TryParse(value, out int intValue))
                {
                    paraval.IntegerValue = intValue;
                }
                return;
            }
            if (paraval.ParameterValueType == ProParameterValue.ValueType.DOUBLE)
            {
                // NumberStyles.Any with the invariant culture accepts group separators and a
                // period decimal point, so "1,000.5" sets 1000.5.
                if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double doubleValue))
                {
                    paraval.DoubleValue = doubleValue;
                }
            }
        }

        public static ProArray ToProArray(this List<ProCable> cables)
        {
            // Each cable handle goes into the slot with the same index, so the array keeps the
            // list order.
            var array = new ProArray(cables.Count, cables.Count * 2);
            for (int i = 0; i < cables.Count; i++)
            {
                array[i] = cables[i].Handle;
            }
            return array;
        }

        /// <summary>
        /// All ProFileWrite overloads call the same native entry point and fill unused trailing
        /// arguments with IntPtr.Zero; string overloads use the import that marshals that argument
        /// as Unicode. The native status is returned as is, and callers in this class treat 0 as
        /// success.
        /// </summary>
        public static int ProFileWrite(this ProModel model, string filename, ProImportExportFile type)
        {
            return Wrapper_FileWrite(model.Handle, filename, type, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        public static int ProFileWrite(this ProModel model, string filename, ProImportExportFile type, IntPtr arg1)
        {
            return Wrapper_FileWrite(model.Handle, filename, type, arg1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        public static int ProFileWrite(this ProModel model, string filename, ProImportExportFile type, IntPtr arg1, IntPtr arg2)
        {
            return Wrapper_FileWrite(model.Handle, filename, type, arg1, arg2, IntPtr.Zero, IntPtr.Zero);
        }
        public static int ProFileWrite(this ProModel model, string filename, ProImportExportFile type, string arg1)
        {
            return Wrapper_FileWrites(model.Handle, filename, type, arg1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        public static int ProFileWrite(this ProModel model, string filename, ProImportExportFile type, IntPtr arg1, string arg2)
        {
            return Wrapper_FileWriteps(model.Handle, filename, type, arg1, arg2, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// The ProFileRead overloads follow the same pattern as the write overloads, padding with
        /// IntPtr.Zero and returning the raw native status.
        /// </summary>
        public static int ProFileRead(this ProModel model, string filename, ProImportExportFile type)
        {
            return Wrapper_FileRead(model.Handle, filename, type, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        public static int ProFileRead(this ProModel model, string filename, ProImportExportFile type, IntPtr arg1)
        {
            return Wrapper_FileRead(model.Handle, filename, type, arg1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        public static int ProFileRead(this ProModel model, string filename, ProImportExportFile type, string arg1)
        {
            return Wrapper_FileReads(model.Handle, filename, type, arg1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        }

        public static int ProFileRead(this ProModel model, string filename, ProImportExportFile type, IntPtr arg1,string arg2)
        {
            return Wrapper_FileReadps(model.Handle, filename, type, arg1, arg2, IntPtr.Zero, IntPtr.Zero);
        }

        public static int ProFileRead(this ProModel model, string filename, ProImportExportFile type, IntPtr arg1, IntPtr arg2)
        {
            return Wrapper_FileRead(model.Handle, filename, type, arg1, arg2, IntPtr.Zero, IntPtr.Zero);
        }
    }
}

/*
 * Wraps a Creo assembly held by a native handle and forwards each operation to the host library,
 * turning returned handles, status codes and colon-separated name buffers into managed wrapper
 * objects. ActiveAssembly and CreateNew are the two static ways to get an instance. CreateNew
 * prefers copying a configured template and falls back to creating a blank model. Harness, spool,
 * cable and connector members all work on the handle inherited from ProSolid. A spool must exist
 * before CreateCable can use its name, and connectors read from Connectors supply the handles
 * RouteCable needs.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace CreoApp.CreoHost
{
    public class ProAssembly : ProSolid
    {
        /// <summary>
        /// Holds the ProArray built by the most recent Connectors read; it is assigned to the field
        /// rather than a local, so the array stays referenced by this object after the getter
        /// returns while the ProConnector wrappers point at its items.
        /// </summary>
        ProArray connectors;

        /// <summary>
        /// Every entry point comes from the same host library with the Cdecl convention; the ones
        /// taking strings declare CharSet.Unicode so names and pins cross as UTF-16, while
        /// CurrentGet and the two count functions take no strings and omit it.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern bool ProAssemblyWrapper_RouteCablesThruCSYSWithoutUserSel(IntPtr handle, string cablename, IntPtr connectorFrom, IntPtr connectorTo, string pinFrom, string pinTo);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_SpoolsCreateAllLogical(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProSolidWrapper_MdlnameCreate(string name, int modelType);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProAssemblyWrapper_CurrentGet();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProAssemblyWrapper_HarnessCreate(IntPtr handle, string name);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProAssemblyWrapper_HarnessesCollect(IntPtr assembly);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_NeutralwirelistImport(IntPtr assembly, string filename);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_SpoolCreate(IntPtr assembly, string name, ProCableType type, ProBundleType sheath_type);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProAssemblyWrapper_CableCreate(IntPtr assembly, string spoolname, string name);
        /// <summary>
        /// The four buffer functions receive a caller-owned StringBuilder plus its capacity as the
        /// character limit, and the getters below treat a positive return as meaning that names
        /// were written.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_SpoolsCollect(IntPtr assembly, StringBuilder sb, int maxchars);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_SpoolsFromLogicalGet(IntPtr assembly, StringBuilder sb, int maxchars);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_CablesFromLogicalGet(IntPtr assembly, StringBuilder sb, int maxchars);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_ConnectorsFromLogicalGet(IntPtr assembly, StringBuilder sb, int maxchars);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProAssemblyWrapper_ConnectorsGet(IntPtr assembly);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_ConnectorsGetCount(IntPtr assembly, ref int count);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAssemblyWrapper_ConnectorsFromLogicalGetCount(IntPtr assembly, ref int count);

        public bool IsEmbedded
        {
            get
            {
                // Matches when the name holds at least one character between << and >>, so
                // ASM<<SUB>> matches, while a name with no markers, or just <<>>, does not.
                Regex embeddedRegex = new Regex("<<(.+?)>>");
                return embeddedRegex.IsMatch(ModelName);
            }
        }

        public ProAssembly(IntPtr handle) : base(handle)
        {
        }

        new delegate void EnumeratePtrDelegate(IntPtr model);

        public static ProAssembly ActiveAssembly()
        {
            IntPtr handle = ProAssemblyWrapper_CurrentGet();
            // A zero handle from the native call means there is no current assembly, so null is
            // returned instead of a wrapper.
            return handle == IntPtr.Zero ? null : new ProAssembly(handle);
        }

        public static ProAssembly CreateNew(string name, bool useTemplate = true)
        {
            // Without a template request the method goes straight to the blank creation at the
            // end; with one, each failure path below only logs a warning and then falls through to
            // that same blank creation.
            if (useTemplate)
            {
                // A model of the same name already in session is erased and then deleted before
                // the template is copied under that name.
                ProModel model = ProModel.RetrieveByName(name, ProModel.MdlType.PRO_ASSEMBLY);
                if (model != null)
                {
                    model.EraseModel();
                    model.DeleteModel();
                }
                string template = CreoApplication.TemplateDesignAsm;

                // The working folder is listed only when ActiveWindchillServer is empty; when it
                // is set, the list is empty, so the Except further down keeps every file in the
                // folder.
                var beforeFiles = ProFileManagement.ActiveWindchillServer?.Length > 0 ? new List<string>() : IoUtilities.GetFilesNames(ProFileManagement.CurrentWorkingFolder);

                if (!string.IsNullOrEmpty(template))
                {
                    // The template is first copied as given, and only if that reports not found is
                    // it retried under the start model directory, so with StartModelDir D and
                    // template T the second try copies from D\T.
                    bool isFound = ProModel.ModelFileCopy(ProModel.MdlType.PRO_ASSEMBLY, template, name);
                    if (!isFound)
                    {
                        var startDir = CreoApplication.StartModelDir;
                        if (!string.IsNullOrEmpty(startDir))
                        {
                            string path = Path.Combine(startDir, template);
                            isFound = ProModel.ModelFileCopy(ProModel.MdlType.PRO_ASSEMBLY, path, name);
                        }
                    }
                    if (isFound)
                    {
                        // The copied model is retrieved and cast; if retrieval yields null, that
                        // null is returned here rather than falling back to blank creation.
                        var newAssemblyModel = (ProAssembly)ProModel.RetrieveByName(name, ProModel.MdlType.PRO_ASSEMBLY)?.AsAssembly();
                        if (ProFileManagement.ActiveWindchillServer?.Length > 0)
                        {
                            // When ActiveWindchillServer is set, the first working-folder file
                            // whose name contains name + ".asm" in any letter case, such as
                            // MYASM.ASM.1 for name myasm, is deleted from disk after the model has
                            // already been retrieved.
                            var adanog = IoUtilities.GetFilesNames(ProFileManagement.CurrentWorkingFolder).Except(beforeFiles);
                            var newfile = adanog.FirstOrDefault(f => f.IndexOf(name + ".asm", StringComparison.OrdinalIgnoreCase) >= 0);
                            if (!string.IsNullOrEmpty(newfile))
                            {
                                File.Delete(newfile);
                            }
                        }
                        return newAssemblyModel;
                    }
                    else
                    {
                        MechatronicAddin.ErrorHandlingService.LogWarning(
                            string.Format(LocalizedStrings.MessageAssemblyTemplateCannotBeCopied, template, name));
                    }
                }
                else
                {
                    MechatronicAddin.ErrorHandlingService.LogWarning(
                        string.Format(LocalizedStrings.MessageAssemblyTemplateWasNotDefined, name));
                }
            }

            // Blank creation passes the name with model type code 1, and a zero handle maps to
            // null.
            IntPtr handle = ProSolidWrapper_MdlnameCreate(name, 1);
            return handle == IntPtr.Zero ? null : new ProAssembly(handle);
        }

        internal string GetParameter(string parameterName)
        {
            return DocumentProperties.GetModelStringProperty(this, parameterName);
        }

        public ProHarness CreateHarness(string name)
        {
            // A zero handle means the harness was not created, and null is returned.
            var h = ProAssemblyWrapper_HarnessCreate(this.Handle, name);
            return h == IntPtr.Zero ? null : new ProHarness(this, h);
        }

        public List<ProHarness> Harnesses
        {
            get
            {
                // Each read collects harnesses afresh from the native side and wraps every item's
                // first component as a ProHarness owned by this assembly, so every call returns a
                // new snapshot.
                return new ProArray(ProAssemblyWrapper_HarnessesCollect(this.Handle), false, false)
                    .Select(h => new ProHarness(this, h.Item1)).ToList();
            }
        }

        public bool ImportNeutralwirelist(string filename)
        {
            // A zero status counts as success; ImportNeutralwirelistCode returns the same status
            // unchanged for callers that need the code itself.
            return ProAssemblyWrapper_NeutralwirelistImport(Handle, filename) == 0;
        }

        public int ImportNeutralwirelistCode(string filename)
        {
            return ProAssemblyWrapper_NeutralwirelistImport(Handle, filename);
        }

        public ProSpool CreateSpool(string name, ProCableType type, ProBundleType sheath_type)
        {
            // The spool wrapper is built from the name alone, and only when the native status is
            // zero; any other status gives null.
            if (0 == ProAssemblyWrapper_SpoolCreate(this.Handle,name, type, sheath_type))
                return new ProSpool(this, name);
            return null;
        }

        public List<ProSpool> Spools
        {
            get
            {
                // Names come back joined by colons in a 0x8000 (32768) character buffer: a return
                // of 3 with text W1:W2:W3 gives three spools, while a zero or negative return
                // gives an empty list.
                StringBuilder sb = new StringBuilder(0x8000);
                if (ProAssemblyWrapper_SpoolsCollect(this.Handle, sb, sb.Capacity) > 0)
                    return sb.ToString().Split(':').Select(s => new ProSpool(this, s)).ToList();
                return new List<ProSpool>();
            }
        }

        public ProCable CreateCable(ProSpool spool, string name)
        {
            var h = ProAssemblyWrapper_CableCreate(this.Handle, spool.Name, name);
            return h == IntPtr.Zero ? null : new ProCable(this, h);
        }

        public List<ProConnector> Connectors
        {
            get
            {
                // Each read rebuilds the native array and wraps the item pointer at every index
                // from 0 to Count - 1 as a ProConnector.
                connectors = new ProArray(ProAssemblyWrapper_ConnectorsGet(this.Handle), false, false);
                List<ProConnector> ret = new List<ProConnector>();
                for (int i = 0; i < connectors.Count; i++)
                    ret.Add(new ProConnector(connectors.AsmcomppatItemPtr(i)));
                return ret;
            }
        }

        public int ConnectorsGetCount(out int count)
        {
            // count is set to 0 first so the out value is defined even when the native call leaves
            // it unwritten; the method returns the native status, and the count travels back
            // through the ref argument.
            count = 0;
            return ProAssemblyWrapper_ConnectorsGetCount(Handle, ref count);
        }

        public int LogicalConnectorsGetCount(out int count)
        {
            count = 0;
            return ProAssemblyWrapper_ConnectorsFromLogicalGetCount(Handle, ref count);
        }

        public List<string> LogicalSpools
        {
            get
            {
                // The logical name getters use a smaller 0x800 (2048) character buffer with the
                // same colon splitting and return plain strings rather than wrappers.
                StringBuilder sb = new StringBuilder(0x800);
                if (ProAssemblyWrapper_SpoolsFromLogicalGet(this.Handle, sb, sb.Capacity) > 0)
                    return sb.ToString().Split(':').ToList();
                return new List<string>();
            }
        }

        public List<string> LogicalCables
        {
            get
            {
                StringBuilder sb = new StringBuilder(0x800);
                if (ProAssemblyWrapper_CablesFromLogicalGet(this.Handle, sb, sb.Capacity) > 0)
                    return sb.ToString().Split(':').ToList();
                return new List<string>();
            }
        }

        public List<string> LogicalConnectors
        {
            get
            {
                StringBuilder sb = new StringBuilder(0x800);
                if (ProAssemblyWrapper_ConnectorsFromLogicalGet(this.Handle, sb, sb.Capacity) > 0)
                    return sb.ToString().Split(':').ToList();
                return new List<string>();
            }
        }

        public int CreateAllLogicalSpools()
        {
            return ProAssemblyWrapper_SpoolsCreateAllLogical(Handle);
        }

        public bool RouteCable(string cablename, ProConnector from, ProConnector to, string pinFrom, string pinTo)
        {
            // Passes the two connectors' native handles together with the pin names as strings and
            // returns the native bool as is; a null connector fails on the Handle access before
            // any native call.
            return ProAssemblyWrapper_RouteCablesThruCSYSWithoutUserSel(Handle, cablename, from.Handle, to.Handle, pinFrom, pinTo);
        }
    }
}

/*
 * Addresses a spool by its assembly and name and keeps no native handle of its own, so every call
 * passes both to the host library. The parameter calls return true only on a native 0, and
 * GetParameter returns null on a zero pointer. Parameters wraps the collected native array as a
 * cabling-parameter ProArray, so its indexer uses the cabling-parameter accessor. File transfer
 * goes through the assembly's own read and write calls with the spool file type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CreoApp;

namespace CreoApp.CreoHost
{
    public class ProSpool
    {
        public ProAssembly Assembly { get; private set; }
        public string Name { get; private set; }

        public ProSpool(ProAssembly assembly, string name)
        {
            this.Assembly = assembly;
            this.Name = name;
        }

        /// <summary>
        /// Passes the harness handle along with the spool name; the double comes straight from the
        /// native call.
        /// </summary>
        public double GetCablesLength(ProHarness harness)
        {
            return CablesLengthGet(this.Assembly.Handle, this.Name, harness.Handle);
        }

        /// <summary>
        /// parameterIndex goes to the host unchanged. A zero pointer from the host becomes null
        /// rather than a wrapper.
        /// </summary>
        public ProParameterValue GetParameter(string name, int parameterIndex)
        {
            var ptr = ParameterGet(this.Assembly.Handle, Name, name, parameterIndex);
            if (ptr == IntPtr.Zero)
                return null;
            return new ProParameterValue(ptr);
        }

        public bool DeleteParameter(string name)
        {
            return ParameterDelete(this.Assembly.Handle, Name, name) == 0;
        }

        /// <summary>
        /// parameterIndex defaults to -1 and goes to the host unchanged; true only on a native 0.
        /// </summary>
        public bool SetParameter(string name,ProParameterValue value, int parameterIndex = -1)
        {
            return ParameterSet(this.Assembly.Handle, Name, name, value.Handle, parameterIndex) == 0;
        }
        /// <summary>
        /// indexOfBaseParameter defaults to -1 and goes to the host unchanged; true only on a
        /// native 0.
        /// </summary>
        public bool AddParameter(string name, ProParameterValue value, int indexOfBaseParameter = -1)
        {
            return ParameterAdd(this.Assembly.Handle, Name, name, value.Handle, indexOfBaseParameter) == 0;
        }

        /// <summary>
        /// Collects the parameters again on every read. The cableparamarray flag sends the array's
        /// indexer reads through the cabling-parameter getter.
        /// </summary>
        public List<Tuple<string,ProParameterValue>> Parameters
        {
            get
            {
                var handle = ParametersCollect(Assembly.Handle, Name);
                return new ProArray(handle, cableparamarray: true).ToParameters();
            }
        }

        /// <summary>
        /// Writes this spool to filename as a spool file through the assembly; returns true when
        /// ProFileWrite returns 0.
        /// </summary>
        public bool ToFile(string filename)
        {
            return this.Assembly.ProFileWrite(filename, ProImportExportFile.PRO_SPOOL_FILE, this.Name) == 0;
        }

        /// <summary>
        /// Reads this spool from filename as a spool file through the assembly; returns true when
        /// ProFileRead returns 0.
        /// </summary>
        public bool FromFile(string filename)
        {
            return this.Assembly.ProFileRead(filename, ProImportExportFile.PRO_SPOOL_FILE, this.Name) == 0;
        }

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSpoolWrapper_ParameterGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ParameterGet(IntPtr assembly, string spoolname, string name, int parameterIndex);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSpoolWrapper_ParameterDelete", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ParameterDelete(IntPtr assembly, string spoolname, string name);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSpoolWrapper_ParameterSet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ParameterSet(IntPtr assembly, string spoolname, string name, IntPtr value, int parameterIndex);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSoolWrapper_ParameterAdd", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern int ParameterAdd(IntPtr assembly, string spoolname, string name, IntPtr value, int indexOfBaseParameter);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSpoolWrapper_ParametersCollect", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern IntPtr ParametersCollect(IntPtr assembly, string spoolname);
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSpoolWrapper_CablesLengthGet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern double CablesLengthGet(IntPtr assembly, string spoolName, IntPtr harness);
    }
}

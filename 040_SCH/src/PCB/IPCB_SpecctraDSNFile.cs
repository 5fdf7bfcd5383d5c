using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SpecctraDSNFile An interface representing a SpecTraDSN file.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SpecctraDSNFile {
        /// <summary>
        /// The file can be checked with IsValidSpecctraDSNFile before ImportFile is called.
        /// </summary>
        [DispId(506312)]
        bool IsValidSpecctraDSNFile(string argFilename);

        [DispId(506313)]
        void ImportFile(string argFilePath);
    }
}

/*
 * Declares a single late-bound export call on a document.
 */
using System;
using System.Runtime.InteropServices;
namespace EDP
{
    // ----------------------------------------------------------------------
    // INTERFACE: IExportDocument
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IExportDocument
    {
        /// <summary>
        /// Takes the target file name and a format name as plain strings and reports the outcome as
        /// a bool.
        /// </summary>
        [DispId(0x0007c9e0)]
        bool
            FileExport(string argFileName, string argFormat);
    }
}

/*
 * Declares late-bound calls that import and export PCB print preferences as INI files and mark
 * them modified.
 */
using System;
using System.Runtime.InteropServices;
namespace EDP
{
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPcbPrintPreferences
    {
        [DispId(0x0007cb1d)]
        bool
            Import_FromIniFile();

        /// <summary>
        /// The _1 variants take an explicit file name, while the plain variants take no argument.
        /// </summary>
        [DispId(0x0007cb1e)]
        bool
            Import_FromIniFile_1(string argFileName);

        [DispId(0x0007cb1f)]
        bool
            Export_ToIniFile();

        [DispId(0x0007cb20)]
        bool
            Export_ToIniFile_1(string argFileName);

        [DispId(0x0007cb21)]
        void
            SetModified();
    }
}

/*
 * Declares a late-bound COM interface that links to a project. It returns the plain, FPGA and
 * embedded projects as object, gives the project's full path and document kind, and checks whether
 * an embedded project path is contained. It can cross-probe, and it looks up cores by designator.
 * Cores can also be listed in two sets, all cores and instrument cores, each with its own count
 * and indexed getter.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProjectLink
    {
        [DispId(0x7b12a)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProject();
        [DispId(0x7b12b)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFPGAProject();
        [DispId(0x7b12c)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetEmbeddedProject();
        [DispId(0x7b12d)]
        string GetProjectFullPath();
        [DispId(0x7b12e)]
        string DocumentKind();
        [DispId(0x7b12f)]
        bool ContainsEmbeddedProject(string argProjectPath);
        [DispId(0x7b130)]
        void CrossProbe();
        [DispId(0x7b131)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCoreFromDesignator(string argDesignator);
        /// <summary>
        /// GetNexusCoreCount_All bounds the index passed to Internal_GetNexusCore_All, and
        /// GetNexusCoreCount_Instrument bounds the one passed to Internal_GetNexusCore_Instrument.
        /// The two counts must not be mixed.
        /// </summary>
        [DispId(0x7b132)]
        int GetNexusCoreCount_All();
        [DispId(0x7b133)]
        int GetNexusCoreCount_Instrument();
        [DispId(0x7b134)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNexusCore_All(int argIndex);
        [DispId(0x7b135)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNexusCore_Instrument(int argIndex);
    }
}

/*
 * Declares a late-bound COM interface for a schematic component link. It gives the designator,
 * library reference, component document path, sub-project path, description and project path as
 * strings, and the project link as object. It can also cross-probe and change the sub-project
 * path.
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
    public interface ISchComponentLink
    {
        [DispId(0x7b136)]
        string GetComponentDesignator();
        [DispId(0x7b137)]
        string GetLibraryReference();
        [DispId(0x7b138)]
        string GetComponentDocumentPath();
        /// <summary>
        /// GetSubProjectPath is the only value here with a setter, SetSubProjectPath, so it is the
        /// only one a caller can change.
        /// </summary>
        [DispId(0x7b139)]
        string GetSubProjectPath();
        [DispId(0x7b13a)]
        string GetDescription();
        [DispId(0x7b13b)]
        string GetProjectPath();
        /// <summary>
        /// The returned object can be cast to IProjectLink by the caller. Nothing in the signature
        /// enforces that type.
        /// </summary>
        [DispId(0x7b13c)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProjectLink();
        [DispId(0x7b13d)]
        void CrossProbe();
        [DispId(0x7b13e)]
        void SetSubProjectPath(string argProjectPath);
    }
}

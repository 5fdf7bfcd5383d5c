/*
 * Declares a late-bound dispatch interface for a project link: queries for the project, its full
 * path and its document kind, an int count beside an int-indexed getter for schematic component
 * links, a containment test and a cross-probe call. Each call binds by its DispId, not by its name
 * or position.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCBProjectLink
    {
        [DispId(504127)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProject();

        [DispId(504128)]
        string GetProjectFullPath();

        [DispId(504129)]
        string DocumentKind();

        [DispId(504130)]
        int GetSchComponentLinkCount();

        [DispId(504131)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSchComponentLink(int argIndex);

        [DispId(504132)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ContainsProjectLink(object argProjectLink);

        [DispId(504133)]
        void CrossProbe();
    }
}

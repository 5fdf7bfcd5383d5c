/*
 * Declares a dispatch-only COM contract for a revision list: callers read its count, fetch a
 * revision by index and append new ones.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForEDM_BatchReleaseNotification
{
    [DispId(4500)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevisions(int argIndex);

    [DispId(4502)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddRevision(object argRevision);

    /// <summary>
    /// Dispatch finds members by DispId, not by their order here, so 4501 can follow 4502; changing
    /// an id breaks callers.
    /// </summary>
    [DispId(4501)]
    int GetRevisionsCount();
}
}

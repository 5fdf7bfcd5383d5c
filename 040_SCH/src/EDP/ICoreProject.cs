/*
 * Dispatch interface extending IAbstractVHDLProject, IProject and IDMObject. It adds the hidden
 * Internal_DM_CreateSymbolGenerator, which returns an untyped object, and a flag telling whether
 * models are included in an archive.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ICoreProject : IAbstractVHDLProject, IProject, IDMObject
{
    [DispId(501459)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_CreateSymbolGenerator();

    [DispId(501460)]
    bool DM_GetIncludeModelsInArchive();
}

/*
 * Declares a dispatch interface with two hidden lookups returning untyped objects: a design item
 * revision found by an int identifier kind, a library identifier and a design item ID, and an
 * activated library found by file name.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMelnotroLibraryManager
{
    [DispId(501729)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDItemRevisionByDesignItemId(int argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemId);

    [DispId(501730)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindActivatedMelnotroLibraryByFileName(string argFileName);
}

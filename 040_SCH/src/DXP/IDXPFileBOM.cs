/*
 * Loads a BOM file by path, then exposes its revisions and unmanaged items, each as a count getter
 * paired with a hidden indexed getter that returns object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPFileBOM
{
    [DispId(4087)]
    int GetRevisionCount();

    [DispId(4088)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevision(int argi);

    [DispId(4089)]
    int GetItemUnmanagedCount();

    [DispId(4090)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemUnmanagedByIndex(int argi);

    [DispId(4091)]
    bool LoadFile(string argFilePath);
}

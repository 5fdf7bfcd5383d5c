/*
 * Keeps option sets that are inserted and deleted as untyped objects and looked up by an integer
 * argObjectId. MemoryUsed reports its size as an int.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_OptionsList
{
    [DispId(506563)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Insert(object argOptions);

    [DispId(506564)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Delete(object argOptions);

    [DispId(506565)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_OptionSet(int argObjectId);

    [DispId(506566)]
    int MemoryUsed();
}

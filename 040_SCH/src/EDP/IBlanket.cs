/*
 * Declares a dispatch interface, extending IDMObject, exposing sheet symbols, lines and net items
 * each as a count plus a hidden indexed accessor returning an untyped object; read the count
 * before indexing.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBlanket : IDMObject
{
    [DispId(500750)]
    int DM_SheetSymbolCount();

    [DispId(500751)]
    int DM_LineCount();

    [DispId(500752)]
    int DM_NetItemCount();

    [DispId(500753)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_SheetSymbols(int argIndex);

    [DispId(500754)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Lines(int argIndex);

    [DispId(500755)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_NetItems(int argIndex);
}

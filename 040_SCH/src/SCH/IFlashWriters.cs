/*
 * Dispatch interface for a list of flash writers. Writers are added, fetched by int index
 * alongside a count, and one writer is selected and can be read back. Every writer is passed as an
 * untyped object, and those members are hidden from editor completion.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFlashWriters
{
    [DispId(508741)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddFlashWriter(object argFlashWriter);

    [DispId(508742)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFlashWriter(int argnIndex);

    [DispId(508743)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SelectFlashWriter(object argFlashWriter);

    [DispId(508744)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSelectedFlashWriter();

    [DispId(508745)]
    int GetFlashWriterCount();
}

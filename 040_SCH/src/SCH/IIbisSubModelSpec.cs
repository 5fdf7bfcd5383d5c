/*
 * Holds three hidden getters, VtrigR, VtrigF and OffDelay. Each returns an untyped object rather
 * than a number, so a caller casts the result before reading its values.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSubModelSpec : IIbisObject
    {
        [DispId(509844)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetVtrigR();

        [DispId(509845)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetVtrigF();

        [DispId(509846)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOffDelay();
    }
}

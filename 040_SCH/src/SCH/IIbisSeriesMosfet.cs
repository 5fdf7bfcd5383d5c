/*
 * Exposes a series entry made of a Vds double with its hidden int status getter. It also has a
 * hidden Is getter that returns an untyped object, which a caller has to cast before reading
 * anything from it.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSeriesMosfet : IIbisObject
    {
        [DispId(509656)]
        double GetVds();

        [DispId(509657)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetIs();

        [DispId(509658)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetVdsStatus();
    }
}

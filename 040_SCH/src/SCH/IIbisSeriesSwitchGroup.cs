/*
 * Pairs a visible state string with a hidden getter that returns the group's functions as an
 * untyped object. The functions cannot be read without a cast.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSeriesSwitchGroup : IIbisObject
    {
        [DispId(509529)]
        string GetState();

        [DispId(509530)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFunctions();
    }
}

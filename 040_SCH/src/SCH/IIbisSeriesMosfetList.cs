/*
 * Adds to the list interface a hidden indexed getter that returns the series entry at argIndex as
 * an untyped object.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSeriesMosfetList : IIbisObjectList, IIbisObject
    {
        [DispId(509659)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSeriesMosfet(int argIndex);
    }
}

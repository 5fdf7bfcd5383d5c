/*
 * Adds to the list interface a single hidden getter that returns the switch group at argIndex as
 * an untyped object.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSeriesSwitchGroupList : IIbisObjectList, IIbisObject
    {
        [DispId(509531)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSeriesSwitchGroup(int argIndex);
    }
}

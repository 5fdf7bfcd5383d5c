/*
 * Adds one member to the shared list interface: a hidden getter that returns the item at argIndex
 * as an untyped object. Callers must cast that object before use.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisRangePList : IIbisObjectList, IIbisObject
    {
        [DispId(509654)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRangeP(int argIndex);
    }
}

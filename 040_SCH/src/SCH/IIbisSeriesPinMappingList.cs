/*
 * Extends the shared list interface with a hidden getter that returns the mapping at argIndex as
 * an untyped object for the caller to cast.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSeriesPinMappingList : IIbisObjectList, IIbisObject
    {
        [DispId(509537)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSeriesPinMapping(int argIndex);
    }
}

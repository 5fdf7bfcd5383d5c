/*
 * Extends the list interface with a hidden getter that returns the sub-model at argIndex as an
 * untyped object.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSubModelList : IIbisObjectList, IIbisObject
    {
        [DispId(509859)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubModel(int argIndex);
    }
}

/*
 * Extends the list interface with one hidden getter that returns the node at argIndex as an
 * untyped object.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSNodeList : IIbisObjectList, IIbisObject
    {
        [DispId(509541)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNode(int argIndex);
    }
}

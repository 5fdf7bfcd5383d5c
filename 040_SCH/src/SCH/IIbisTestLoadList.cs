/*
 * Adds to the shared list interface one hidden getter that returns the test load at argIndex as an
 * untyped object.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisTestLoadList : IIbisObjectList, IIbisObject
    {
        [DispId(509896)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTestLoad(int argIndex);
    }
}

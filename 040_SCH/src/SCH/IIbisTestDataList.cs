/*
 * Adds to the shared list interface one hidden getter that returns the test data item at argIndex
 * as an untyped object.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisTestDataList : IIbisObjectList, IIbisObject
    {
        [DispId(509895)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTestData(int argIndex);
    }
}

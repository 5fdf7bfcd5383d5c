/*
 * Adds one more double, GetValue, and its hidden status getter to the typical/minimum/maximum
 * range. A holder of this interface can read both the single value and the range.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisRangeP : IIbisRange, IIbisObject
    {
        [DispId(509652)]
        double GetValue();

        [DispId(509653)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetValueStatus();
    }
}

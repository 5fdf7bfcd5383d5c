/*
 * Groups a switch's series elements behind eight hidden getters, each returning an untyped object.
 * They cover the R, L, RL, C, RC and LC series values, a series current and a series transistor
 * list. None returns a number directly, so every read needs a cast of the returned object first.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisSwitchInfo : IIbisObject
    {
        [DispId(509660)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRSeries();

        [DispId(509661)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLSeries();

        [DispId(509662)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRlSeries();

        [DispId(509663)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCSeries();

        [DispId(509664)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRcSeries();

        [DispId(509665)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLcSeries();

        [DispId(509666)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSeriesCurrent();

        [DispId(509667)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSeriesMosfetList();
    }
}

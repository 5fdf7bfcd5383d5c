/*
 * Links an axis primitive to the chart interface and plot that own it; the parent plot can be read
 * and replaced, while the parent chart interface is read-only here, and both pass as untyped
 * objects.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAxis : IPrimitive
    {
        [DispId(507235)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ParentChartInterface();

        [DispId(507236)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ParentPlot();

        [DispId(507237)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetProperty_ParentPlot(object argValue);
    }
}

/*
 * Extends the polygon contract with a line style that is exchanged as a raw integer through a
 * hidden setter and getter pair, so callers supply and interpret the integer values themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_BasicPolyline : ISch_Polygon, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502273)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LineStyle(int argValue);
        
        [DispId(502274)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LineStyle();

        
        #endregion
    }
}

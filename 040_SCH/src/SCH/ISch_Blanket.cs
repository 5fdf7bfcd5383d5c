/*
 * Adds a hidden integer line style pair to the collapsible polygon contract. The same member names
 * exist on ISch_BasicPolyline but under different DispIds: 502992 and 502993 here versus 502273
 * and 502274 there.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Blanket : ISch_CollapsiblePolygon, ISch_Polygon, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502992)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LineStyle(int argValue);
        
        [DispId(502993)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LineStyle();

        
        #endregion
    }
}

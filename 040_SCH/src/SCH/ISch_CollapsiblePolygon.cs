/*
 * Adds a collapsed flag, set and read as a bool, to the polygon contract, with the setter at
 * DispId 502990 and the getter at 502991.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_CollapsiblePolygon : ISch_Polygon, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502990)]
        void SetState_Collapsed(bool argB);
        
        [DispId(502991)]
        bool GetState_Collapsed();

        
        #endregion
    }
}

/*
 * Gives rectangles the same pair of collapsed-flag members as the collapsible polygon, but under
 * DispIds 502203 and 502204, so the two are not interchangeable by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_CollapsibleRectangle : ISch_Rectangle, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502203)]
        void SetState_Collapsed(bool argB);
        
        [DispId(502204)]
        bool GetState_Collapsed();

        
        #endregion
    }
}

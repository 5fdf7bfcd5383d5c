/*
 * Adds an inferred flag, read and written as a bool, to the bus entry contract, with the getter at
 * DispId 502844 and the setter at 502845.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_ConnectionLine : ISch_BusEntry, ISch_Line, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502844)]
        bool GetState_IsInferred();
        
        [DispId(502845)]
        void SetState_IsInferred(bool argB);

        
        #endregion
    }
}

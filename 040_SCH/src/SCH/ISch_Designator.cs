/*
 * Adds a physical designator string, read at DispId 502302 and set at 502303, to the parameter,
 * text and label members it inherits.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Designator : ISch_Parameter, ISch_ComplexText, ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
    {
        #region Property

        
        [DispId(502302)]
        String GetState_PhysicalDesignator();
        
        [DispId(502303)]
        void SetState_PhysicalDesignator(string argValue);

        
        #endregion
    }
}

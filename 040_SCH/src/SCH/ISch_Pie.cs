/*
 * Extends the arc members with a single solid flag, read and written through its own getter and
 * setter.
 */
namespace SCH
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Pie : ISch_Arc, ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7ac3a)]
        bool GetState_IsSolid();
        [DispId(0x7ac3b)]
        void SetState_IsSolid(bool argB);
    }
}

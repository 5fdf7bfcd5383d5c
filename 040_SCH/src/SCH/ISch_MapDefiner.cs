/*
 * Holds one interface designator mapped to a list of implementation designators, which is read by
 * count and index. The list can be cleared and appended to one entry at a time, or set from a
 * single string, and it can be read back as one string as well.
 */
namespace SCH
{
    using System;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_MapDefiner : ISch_BasicContainer
    {
        [DispId(0x7aa20)]
        void SetState_Designator_Interface(string argValue);
        [DispId(0x7aa21)]
        string GetState_Designator_Interface();
        [DispId(0x7aa22)]
        int GetState_Designator_ImplementationCount();
        [DispId(0x7aa23)]
        string GetState_Designator_Implementation(int argIndex);
        [DispId(0x7aa24)]
        string GetState_Designators_Implementation_AsString();
        [DispId(0x7aa25)]
        bool GetState_IsTrivial();
        [DispId(0x7aa26)]
        void SetState_Designator_ImplementationClear();
        [DispId(0x7aa27)]
        void SetState_Designator_ImplementationAdd(string argValue);
        [DispId(0x7aa28)]
        void SetState_AllFromString(string argValue);
    }
}

/*
 * Extends the vault item contract with a list of part GUID strings that can be counted, read by
 * int index, appended to and cleared.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDesignData_PartChoiceList : IEDesignData_Item
    {
        [DispId(1970)]
        int GetPartGuidCount();

        [DispId(1971)]
        string GetPartGuid(int argIndex);

        [DispId(1972)]
        void AddPartGuid(string argPartGuid);

        [DispId(1973)]
        void ClearPartGuids();
    }
}

/*
 * Extends the design-data item with a list of part GUID strings. The list can be counted, read by
 * integer index, appended to and cleared, but no call removes a single entry.
 */
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignData_PartChoiceList : IEDesignData_Item
{
    [DispId(1970)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetPartGuidCount();

    [DispId(1971)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetPartGuid([In][MarshalAs(UnmanagedType.I4)] int argIndex);

    [DispId(1972)]
    void AddPartGuid([In][MarshalAs(UnmanagedType.BStr)] string argPartGuid);

    [DispId(1973)]
    void ClearPartGuids();
}

using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_SheetFileName 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_SheetFileName : ISch_ComplexText
{

    /// <summary>
    /// Read-only flag only; this interface has no setter for it.
    /// </summary>
    [DispId(531955)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_IsFileNameReadOnly();
}
}

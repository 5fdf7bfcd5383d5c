using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
// Warning! COM Interop Wrapper for Delphi Interfaces. DO NOT MODIFY!
// Interface ISch_RichTextDocument 

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISch_RichTextDocument : ISch_Rectangle
{

    /// <summary>
    /// This ShowBorder has its own DispId, separate from the one on ISch_TextFrame, even though the
    /// name is the same.
    /// </summary>
    [DispId(502885)]
    void SetState_ShowBorder(
        [MarshalAs(UnmanagedType.VariantBool)] [In] bool argValue);

    [DispId(502886)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetState_ShowBorder();
}
}

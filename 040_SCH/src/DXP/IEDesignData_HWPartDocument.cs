/*
 * Wraps a part document: one hidden call returns the part untyped, and UpdateView takes and
 * returns nothing. ReleaseToVault sends a parameter string, returns a VARIANT_BOOL and may rewrite
 * the in-out error string.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignData_HWPartDocument
{
    [DispId(1967)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetHWPartInterface();

    [DispId(1968)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool ReleaseToVault([In][MarshalAs(UnmanagedType.BStr)] string argParameters, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argErrorMsg);

    [DispId(1969)]
    void UpdateView();
}

/*
 * Describes a design-data item by vault, item and revision GUIDs, a map kept as one string, and a
 * set of named string parameters. The parameters can be read all at once with GetParameters or one
 * at a time through the add, remove, exists, get and set calls. Each of those single-parameter
 * calls returns a VARIANT_BOOL.
 */
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignData_Item
{
    [DispId(1931)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetVaultGUID();

    [DispId(1932)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetItemGUID();

    [DispId(1933)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetRevisionGUID();

    /// <summary>
    /// The map moves in and out as one BSTR, and its format is fixed by the COM side.
    /// </summary>
    [DispId(1934)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetMapAsString();

    /// <summary>
    /// Returns every parameter as one string, while ClearParameters removes them all.
    /// </summary>
    [DispId(1935)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetParameters();

    [DispId(1936)]
    void SetVaultGUID([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1937)]
    void SetItemGUID([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1938)]
    void SetRevisionGUID([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1939)]
    void SetMapAsString([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1940)]
    void ClearParameters();

    [DispId(1941)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool AddParameter([In][MarshalAs(UnmanagedType.BStr)] string argName, [In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1942)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool RemoveParameter([In][MarshalAs(UnmanagedType.BStr)] string argName);

    [DispId(1943)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool ParameterExists([In][MarshalAs(UnmanagedType.BStr)] string argName);

    /// <summary>
    /// The value comes back through the in-out argValue, leaving the return for the VARIANT_BOOL
    /// result. C# needs argValue assigned before the call, so the caller passes a default.
    /// </summary>
    [DispId(1944)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetParameterValue([In][MarshalAs(UnmanagedType.BStr)] string argName, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string argValue);

    [DispId(1945)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool SetParameterValue([In][MarshalAs(UnmanagedType.BStr)] string argName, [In][MarshalAs(UnmanagedType.BStr)] string argValue);
}

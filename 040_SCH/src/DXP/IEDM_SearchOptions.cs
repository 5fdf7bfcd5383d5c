/*
 * Holds search settings that are written and read in matching Set and Get pairs: an object-class
 * set, filter and order strings, paging numbers and two flags. Every call goes through IDispatch
 * by its DispId, so each number has to match what the COM object expects. The method names only
 * label those numbers on the .NET side.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

/// <summary>
/// The same Guid value sits on each sibling dispatch interface here, so it does not tell them
/// apart; calls bind by DispId instead.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchOptions : IEDM_Object
{
    /// <summary>
    /// Passes the class set as a COM interface pointer. It is hidden from IntelliSense, as is its
    /// Internal_ getter, which hands back an ITransportSet.
    /// </summary>
    [DispId(1332)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetObjectClassSet([In][MarshalAs(UnmanagedType.Interface)] ITransportSet argValue);

    [DispId(1333)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ITransportSet Internal_GetObjectClassSet();

    [DispId(1334)]
    void SetSearchFilter([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1335)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSearchFilter();

    [DispId(1336)]
    void SetSearchOrder([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1337)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSearchOrder();

    /// <summary>
    /// Page size and page index are plain 32-bit integers. Nothing on this side checks their range.
    /// </summary>
    [DispId(1338)]
    void SetPageSize([In] int argValue);

    [DispId(1339)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetPageSize();

    [DispId(1340)]
    void SetPageIndex([In] int argValue);

    [DispId(1341)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetPageIndex();

    /// <summary>
    /// Both flags cross as VARIANT_BOOL, the COM boolean, in the setters and the getters.
    /// </summary>
    [DispId(1342)]
    void SetCatOnly([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

    [DispId(1343)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetCatOnly();

    [DispId(1344)]
    void SetNoFacetRecalc([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

    [DispId(1345)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetNoFacetRecalc();
}

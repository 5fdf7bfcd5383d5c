/*
 * Holds a search result as a list of records reached by integer index, plus a total-hit count and
 * the same two flags the search options carry. The item count and the total hits are separate
 * values, each with its own call, and nothing here ties one to the other.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SearchResult : IEDM_Result, IEDM_Object
{
    [DispId(1354)] int GetSearchItemCount();

    /// <summary>
    /// Records travel as untyped objects, so the caller casts what comes back. Only the COM side
    /// decides what SetSearchItem and AddSearchItem accept.
    /// </summary>
    [DispId(1355)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSearchItem([In] int argIndex);

    [DispId(1356)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetSearchItem([In] int argIndex, [In] object argRecord);

    [DispId(1357)] void DeleteSearchItem([In] int argIndex);

    [DispId(1358)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddSearchItem([In] object argRecord);

    [DispId(1359)] void ClearSearchItems();

    /// <summary>
    /// Total hits is set on its own, apart from adding or deleting items.
    /// </summary>
    [DispId(1360)] int GetTotalHits();

    [DispId(1361)] void SetTotalHits([In] int argValue);

    [DispId(1362)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetCatOnly();

    [DispId(1363)]
    void SetCatOnly([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

    [DispId(1364)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool GetNoFacetRecalc();

    [DispId(1365)]
    void SetNoFacetRecalc([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);
}

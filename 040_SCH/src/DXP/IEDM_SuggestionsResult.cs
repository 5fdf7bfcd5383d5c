/*
 * Keeps suggestions as a list of BSTR strings reached by integer index. Through IDispatch the list
 * can be counted, read, replaced, removed from, appended to and cleared.
 */
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDM_SuggestionsResult : IEDM_Result, IEDM_Object
{
    [DispId(1383)]
    int GetSuggestionCount();

    [DispId(1384)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSuggestion([In] int argIndex);

    /// <summary>
    /// Takes an index and a new string. AddSuggestion takes no index at all.
    /// </summary>
    [DispId(1385)]
    void SetSuggestion([In] int argIndex, [In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1386)]
    void DeleteSuggestion([In] int argIndex);

    [DispId(1387)]
    void AddSuggestion([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1388)]
    void ClearSuggestions();
}

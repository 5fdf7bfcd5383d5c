/*
 * Declares a dispatch interface for one catalog item, with Get/Set pairs for comment, description
 * and line number, all exchanged as strings; the line number is text, not an int. Parameters come
 * back untyped.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IActiveBomCatalogItem
{
    [DispId(520923)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameters();

    [DispId(520924)]
    string GetComment();

    [DispId(520925)]
    void SetComment(string argValue);

    [DispId(520926)]
    string GetDescription();

    [DispId(520927)]
    void SetDescription(string argValue);

    [DispId(520928)]
    string GetLineNumber();

    [DispId(520929)]
    void SetLineNumber(string argValue);
}

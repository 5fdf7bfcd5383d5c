/*
 * Models a message sub-item as a tree node: text, image index and a callback pair, plus children
 * reached through a count and a hidden indexed getter.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPMessageSubItem
{
    [DispId(2526)]
    string GetText();

    [DispId(2527)]
    int GetImageIndex();

    [DispId(2528)]
    string GetCallBackProcess();

    [DispId(2529)]
    string GetCallBackParameters();

    [DispId(2530)]
    int GetCount();

    [DispId(2531)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem(int argIndex);

    /// <summary>
    /// Adds a child built from the same four fields this interface reads back.
    /// </summary>
    [DispId(4470)]
    void AddSubItem(string argText, int argImageIndex, string argCallBackProcess, string argCallBackParameters);
}

/*
 * Declares a dispatch-only COM contract that extends IDragDropObject for a vault component. It
 * exposes footprint and symbol parameter strings and loaded and drawn flags. The selected items
 * and revisions can be read and replaced as untyped objects.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropVaultComponent : IDragDropObject
{
    /// <summary>
    /// These mirror the library component members but use their own ids, 724–733, so the two
    /// contracts cannot share implementations by id.
    /// </summary>
    [DispId(724)]
    bool GetFootPrintDrawn();

    [DispId(725)]
    bool GetSymbolDrawn();

    [DispId(726)]
    bool GetSymbolLoaded();

    [DispId(727)]
    bool GetFootPrintLoaded();

    [DispId(728)]
    void SetFootprintLoaded(bool argValue);

    [DispId(729)]
    void SetFootprintDrawn(bool argValue);

    [DispId(730)]
    void SetSymbolDrawn(bool argValue);

    [DispId(731)]
    void SetSymbolLoaded(bool argValue);

    [DispId(732)]
    string GetFootprintParametersSafe();

    [DispId(733)]
    string GetSymbolParametersSafe();

    /// <summary>
    /// Both the getter and the setter pass object, so the type of the selected items is never
    /// checked at compile time.
    /// </summary>
    [DispId(2515)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSelectedItems();

    /// <summary>
    /// Replaces the selected items as a whole; there are no members to add or remove single
    /// entries.
    /// </summary>
    [DispId(2516)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetSelectedItems(object argValue);

    [DispId(2517)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSelectedRevisions();

    [DispId(2518)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetSelectedRevisions(object argValue);
}
}

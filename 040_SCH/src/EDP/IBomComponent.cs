/*
 * Declares a dispatch interface for a BOM entry with a total quantity and per-variant quantities
 * keyed by variant name. Alongside the IsGroup flag, parameters, parent, part choices and a group
 * view come back as untyped objects through hidden accessors that must be cast before use.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBomComponent
{
    [DispId(514980)]
    int GetQuantity();

    [DispId(514981)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameters();

    [DispId(514982)]
    bool IsGroup();

    [DispId(514983)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AsGroup();

    [DispId(520258)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParent();

    [DispId(520259)]
    void SetQuantity(int argValue);

    [DispId(520260)]
    int GetQuantityForVariant(string argName);

    [DispId(520261)]
    void SetQuantityForVariant(string argName, int argValue);

    [DispId(525771)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPartChoices();
}

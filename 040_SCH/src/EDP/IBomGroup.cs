/*
 * Declares a dispatch interface for a BOM group with quantity, per-variant quantity, parameter,
 * parent and part-choice calls named as in IBomComponent but bound to different DispIds, so those
 * DispIds cannot be shared between the two. Internal_GetComponents returns the group's members
 * untyped.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBomGroup
{
    [DispId(514977)]
    int GetQuantity();

    [DispId(514978)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameters();

    [DispId(514979)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetComponents();

    [DispId(520296)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParent();

    [DispId(520297)]
    void SetQuantity(int argValue);

    [DispId(520298)]
    int GetQuantityForVariant(string argName);

    [DispId(520299)]
    void SetQuantityForVariant(string argName, int argValue);

    [DispId(525780)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPartChoices();
}

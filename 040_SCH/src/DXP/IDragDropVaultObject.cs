/*
 * Declares a dispatch-only COM contract that extends IDragDropObject for a vault object. It
 * exposes content type, item, revision and vault identifiers as strings, a parameter string, and
 * hidden getters for the selected items and revisions.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropVaultObject : IDragDropObject
{
    /// <summary>
    /// All identifiers are returned as strings, so callers parse or compare them as text.
    /// </summary>
    [DispId(3169)]
    string GetContentTypeGUID();

    [DispId(3170)]
    string GetItemGUID();

    [DispId(3171)]
    string GetItemHRID();

    [DispId(3172)]
    string GetParameters();

    [DispId(3173)]
    string GetRevisionGUID();

    [DispId(3174)]
    string GetRevisionHRID();

    /// <summary>
    /// Unlike IDragDropVaultComponent, this contract offers only getters for the selection, with no
    /// setters.
    /// </summary>
    [DispId(3175)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSelectedItems();

    [DispId(3176)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSelectedRevisions();

    [DispId(3177)]
    string GetVaultGUID();
}
}

/*
 * Declares a dispatch-only COM contract that extends IDragDropObject with a hidden revision
 * getter, a vault identifier string and a model kind string.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropServerModel : IDragDropObject
{
    [DispId(5853)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevision();

    [DispId(5854)]
    string GetVaultGUID();

    /// <summary>
    /// Returns the kind as free text, so callers compare strings rather than enum values.
    /// </summary>
    [DispId(5857)]
    string GetModelKind();
}
}

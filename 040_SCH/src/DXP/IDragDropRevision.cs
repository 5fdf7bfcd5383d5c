/*
 * Declares a dispatch-only COM contract that extends IDragDropObject with a hidden revision getter
 * and a vault identifier string.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropRevision : IDragDropObject
{
    /// <summary>
    /// Returns object, so callers must cast the revision to the type they expect.
    /// </summary>
    [DispId(5757)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevision();

    [DispId(5758)]
    string GetVaultGUID();
}
}

/*
 * Declares a late-bound COM interface that pushes a summary string and asks for item properties or
 * full item details. The vault, item and revision are passed as untyped objects.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Every interface here carries IDispatch's own IID and is marked InterfaceIsIDispatch, so
    /// calls go through IDispatch::Invoke using each member's DispId. Each DispId must match the
    /// host's value, while member order does not matter.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IVaultAspectSummary
    {
        [DispId(513766)]
        void UpdateSummary(string argSummary);

        /// <summary>
        /// EditorBrowsable(Never) only hides the member from IntelliSense; it can still be called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(513767)]
        void ShowItemProperties(object argVault, object argItem, object argRevision);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(513768)]
        void ShowFullItemDetails(object argVault, object argItem, object argRevision);
    }
}

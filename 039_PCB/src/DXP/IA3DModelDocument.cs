/*
 * Declares a late-bound 3D model document. It holds the vault, item and revision GUIDs of a stored
 * model as strings and exchanges its items as an untyped object. Unlike the component library
 * contracts, it does not derive from IAbstractObject.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP
{
// ----------------------------------------------------------------------
    // INTERFACE: IA3DModelDocument
    // ----------------------------------------------------------------------
    [Guid ("00020400-0000-0000-C000-000000000046")]  // IID_IDispatch
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface IA3DModelDocument
    {
        [DispId(0x00000b78)]
        string
            GetVaultGUID();

        [DispId(0x00000b79)]
        string
            GetItemGUID();

        [DispId(0x00000b7a)]
        string
            GetRevisionGUID();

        /// <summary>
        /// Returns nothing, so the object argument is the only path for the items. SetItems is the
        /// matching setter.
        /// </summary>
        [DispId(0x00000b7b)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            GetItems(object argItems);

        [DispId(0x00000b7c)]
        void
            SetVaultGUID(string argVaultGUID);

        [DispId(0x00000b7d)]
        void
            SetItemGUID(string argItemGUID);

        [DispId(0x00000b7e)]
        void
            SetRevisionGUID(string argRevisionGUID);

        [DispId(0x00000b7f)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        void
            SetItems(object argItems);
    }
}

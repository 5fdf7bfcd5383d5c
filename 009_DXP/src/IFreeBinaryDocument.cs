/*
 * Holds a free binary document's vault, item and revision GUIDs as get and set string pairs, plus
 * a set of items exchanged as an untyped object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFreeBinaryDocument
    {
        [DispId(3054)]
        string GetVaultGUID();

        [DispId(3055)]
        string GetItemGUID();

        [DispId(3056)]
        string GetRevisionGUID();

        /// <summary>
        /// Has no return value and takes its items object as an argument, the same shape as
        /// SetItems.
        /// </summary>
        [DispId(3057)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void GetItems(object argItems);

        [DispId(3058)]
        void SetVaultGUID(string argVaultGUID);

        [DispId(3059)]
        void SetItemGUID(string argItemGUID);

        [DispId(3060)]
        void SetRevisionGUID(string argRevisionGUID);

        [DispId(3061)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItems(object argItems);
    }
}

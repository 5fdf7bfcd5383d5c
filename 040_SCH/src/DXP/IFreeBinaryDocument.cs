/*
 * Dispatch contract for a document that records vault, item and revision GUIDs as strings, with
 * matching getter and setter pairs. Its item collection travels only as object. GetItems returns
 * void and takes the collection as an argument, so any result must come back through the object
 * the caller passes in.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFreeBinaryDocument
    {
        [DispId(3054)] string GetVaultGUID();
        [DispId(3055)] string GetItemGUID();
        [DispId(3056)] string GetRevisionGUID();
        [DispId(3057)][EditorBrowsable(EditorBrowsableState.Never)] void GetItems(object argItems);
        [DispId(3058)] void SetVaultGUID(string argVaultGUID);
        [DispId(3059)] void SetItemGUID(string argItemGUID);
        [DispId(3060)] void SetRevisionGUID(string argRevisionGUID);
        [DispId(3061)][EditorBrowsable(EditorBrowsableState.Never)] void SetItems(object argItems);
    }
}

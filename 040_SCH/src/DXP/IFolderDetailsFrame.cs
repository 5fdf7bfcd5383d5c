/*
 * Declares the late-bound contract for a folder details frame, which holds the current vault,
 * folder, item and revision and sends notifications through its INotificationTransmiter base.
 * Calls go through IDispatch, so each member is resolved by its DispId number at run time, and
 * those numbers, not the declaration order, must match the host object. The vault and folder
 * setters take plain object, and every Internal_ getter returns object, so callers cast the
 * results themselves. Members marked EditorBrowsable(Never) are hidden from code completion but
 * still callable.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFolderDetailsFrame : INotificationTransmiter
    {
        [DispId(3607)][EditorBrowsable(EditorBrowsableState.Never)] void SetCurrentVault(object argValue);
        [DispId(3608)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetCurrentVault();
        [DispId(3609)][EditorBrowsable(EditorBrowsableState.Never)] void SetCurrentFolder(object argValue);
        [DispId(3610)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetCurrentFolder();
        [DispId(3611)] void SetContentTypeFilter(string argValue);
        [DispId(3612)] string GetContentTypeFilter();
        [DispId(3613)] void SetAllowPlace(bool argValue);
        [DispId(3614)] bool GetAllowPlace();
        [DispId(3615)][EditorBrowsable(EditorBrowsableState.Never)] ITransportSet Internal_GetBrowseItemsOption();
        [DispId(3616)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetCurrentItem();
        [DispId(3617)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetCurrentRevision();
        [DispId(3618)] void ShowFolderAspect(string argAspectName);
        [DispId(3619)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_CreateReleasedItemForm(int argFormType, object argVault);
        /// <summary>
        /// Only the original folder is given as a GUID string; the vault and the list are untyped
        /// objects, and the action kind is a bare integer.
        /// </summary>
        [DispId(3620)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_CreateFolderModalAction(int argActionType, object argVault, string argOriginalFolderGUID, object argList);
        [DispId(3638)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetCurrentItems();
        [DispId(3639)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetCurrentItemRevisions();

    }
}

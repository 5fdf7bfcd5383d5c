/*
 * Backs a popup menu over vault items and revisions. It takes menu items to add, answers whether a
 * revision can be edited or cloned, performs single and batch edits and clones, and shows the
 * popup at an X, Y position. Every vault, folder, item and revision argument is an untyped object,
 * so no types are checked on this side of the call.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IEDesignData_VaultAspectItemsPopup
    {
        [DispId(2499)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddMenuItem(object argMenuItem);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2803)]
        void EditItemRevision(object argCurrentVault, object argFolder, object argItem, object argRevision);

        /// <summary>
        /// Takes no item argument, unlike EditItemRevision, which needs the item as well as the
        /// vault, folder and revision; CanCloneItemRevision and CloneItemRevision differ in the
        /// same way.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2804)]
        bool CanEditItemRevision(object argCurrentVault, object argFolder, object argRevision);

        [DispId(2805)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BatchEditItemRevision(object argCurrentVault, object argCurrentFolder, object argSelectedItems, object argSelectedRevisions);

        [DispId(3166)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool CanCloneItemRevision(object argCurrentVault, object argFolder, object argRevision);

        [DispId(3167)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CloneItemRevision(object argCurrentVault, object argFolder, object argItem, object argRevision);

        /// <summary>
        /// Receives the selection as untyped item and revision objects, plus a content type filter
        /// string and three bool flags, alongside the owner and argGetFactories objects.
        /// </summary>
        [DispId(3543)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Popup(int argX, int argY, object argOwner, object argGetFactories, object argCurrentVault, object argCurrentFolder, object argSelectedItems, object argSelectedRevisions, string argCurrentContentTypeFilter, bool argAllowEditing, bool argIsSimpleMode, bool argAllowPlace);
    }
}

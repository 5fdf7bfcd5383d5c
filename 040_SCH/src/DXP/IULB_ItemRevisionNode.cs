/*
 * Models one node of an item revision tree. A node holds a single item revision, the vault GUID of
 * that revision, an indexed list of links and an indexed list of child nodes. Both lists follow
 * the same Count, Get, Set, Delete, Add and Clear pattern, with records passed as untyped objects.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionNode : IEDM_Object
    {
        [DispId(1634)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemRevision(object argValue);

        [DispId(1635)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevision();

        [DispId(1636)]
        int GetItemRevisionLinkCount();

        [DispId(1637)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLink(int argIndex);

        [DispId(1638)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemRevisionLink(int argIndex, object argRecord);

        [DispId(1639)]
        void DeleteItemRevisionLink(int argIndex);

        [DispId(1640)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddItemRevisionLink(object argRecord);

        [DispId(1641)]
        void ClearItemRevisionLinks();

        /// <summary>
        /// argRecord is typed as object, so this interface does not fix the type of child passed
        /// in. GetNodeCount bounds the index used by Internal_GetNode, SetNode and DeleteNode.
        /// </summary>
        [DispId(1642)]
        int GetNodeCount();

        [DispId(1643)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNode(int argIndex);

        [DispId(1644)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetNode(int argIndex, object argRecord);

        [DispId(1645)]
        void DeleteNode(int argIndex);

        [DispId(1646)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddNode(object argRecord);

        [DispId(1647)]
        void ClearNodes();

        [DispId(1648)]
        void SetItemRevisionVaultGUID(string argValue);

        [DispId(1649)]
        string GetItemRevisionVaultGUID();
    }
}

/*
 * Gathers release and vault browsing operations behind one dispatch interface. These include
 * browse dialogs that hand GUIDs back through by-reference strings, explorer and property views,
 * life cycle and revision naming editors, permission editors, and library release entry points.
 * Members hidden with EditorBrowsable take untyped vault, item or revision objects, while the
 * visible ones work on GUID strings and document paths.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDesignData_ReleaseManager
    {
        /// <summary>
        /// The vault, item and revision GUIDs are by-reference strings, so results come back
        /// through them alongside the bool result.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1946)]
        bool BrowseReleasedItems(ref string argVaultGUID, ref string argItemGUID, ref string argRevisionGUID, string argCaption, ITransportSet argOptions, string argContentTypeFilter, string argFolderTypeFilter, string argInitialFolderGUID);

        [DispId(1947)]
        void ShowItemView(string argVaultGUID, string argItemGUID);

        [DispId(1948)]
        void ShowInVaultExplorer(string argVaultGUID, string argFolderGUID, string argItemGUID, string argRevisionGUID);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1949)]
        void EditLifeCycleDefinitions(object argVault);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1950)]
        void EditRevisionNamingSchemes(object argVault);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1951)]
        string GetNextRevision(object argVault, int argIncrementLevel, object argRevision);

        [DispId(1952)]
        void ManageComponentRelease();

        [DispId(1953)]
        void ReleaseLibrary(string argDocumentPath);

        /// <summary>
        /// Takes the same path argument as ReleaseLibrary, plus a by-reference bool that carries a
        /// was-changed flag back to the caller.
        /// </summary>
        [DispId(1954)]
        void ReleaseLibrary_1(string argDocumentPath, ref bool argWasChanged);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1955)]
        void ShowItemProperties(object argVault, object argItem, object argRevision);

        /// <summary>
        /// Unlike BrowseReleasedItems, only the vault GUID is passed by reference here; the item
        /// and revision arguments are untyped objects.
        /// </summary>
        [DispId(2255)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool BrowseMultipleReleasedItems(ref string argVaultGUID, object argItemGUID, object argRevisionGUID, string argCaption, ITransportSet argOptions, string argContentTypeFilter, string argFolderTypeFilter, string argInitialFolderGUID);

        [DispId(2484)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ManagePermissions(object argVault, object argItem, object argDataFolder, ITransportSet argFileTypeSet);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2485)]
        bool BrowseReleasedItemsSimple(ref string argVaultGUID, ref string argItemGUID, ref string argRevisionGUID, string argCaption, ITransportSet argOptions, string argContentTypeFilter, string argFolderTypeFilter, string argInitialFolderGUID);

        [DispId(2486)]
        void ShowInVaultExplorerExt(string argVaultGUID, string argFolderGUID, string argItemGUID, string argRevisionGUID, string argActiveAspect);

        /// <summary>
        /// The parameter string is passed by reference, so the call can both read settings from it
        /// and write values back, next to its bool result.
        /// </summary>
        [DispId(2798)]
        bool ReleaseLibraryExt(string argDocumentPath, ref string argParameters);

        [DispId(3052)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void PermissionsForOperations(object argVault);

        /// <summary>
        /// Returns the batch release object untyped, so the caller must cast it to the interface it
        /// expects.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3343)]
        object Internal_CreateBatchRelease();
    }
}

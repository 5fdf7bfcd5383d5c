/*
 * Extension methods that give typed signatures to interfaces whose own members take and return
 * plain object, int or ITransportSet values. Each wrapper does one or more of three things before
 * calling the matching member on the extended interface: it widens interface-typed arguments to
 * object, casts enum arguments to int, or packs a flag-set argument into a new TransportSet
 * through SetHelper<T>.GetSetMask. The called member is usually an Internal_-prefixed getter or a
 * method with the same name. Object results are turned back into the expected interface with as,
 * so a null or wrongly typed result becomes null instead of throwing, and integer results are cast
 * to enums without a range check. The helpers keep no state and need no call order among
 * themselves; ref and out arguments pass straight through, except in BrowseFolders, which copies
 * the folder through an object local.
 */
using System;
using System.Windows.Forms;


namespace DXP
{
    /// <summary>
    /// Wraps IEDMS_VaultManager so that vaults come back typed as IEDMS_Vault, and so that AddVault
    /// and RemoveVault accept IEDMS_Vault instead of object.
    /// </summary>
    public static class IEDMS_VaultManagerHelper
    {
        /// <summary>
        /// argIndex goes to Internal_GetInstalledVault unchanged, with no bounds check here, so an
        /// out-of-range index is handled however the interface handles it. The object returned is
        /// converted with as, so a null or non-vault result comes back as null.
        /// </summary>
        public static IEDMS_Vault GetInstalledVault
        (this IEDMS_VaultManager edms_vaultmanagerIntf,
            int argIndex)
        {
            object obj = edms_vaultmanagerIntf.Internal_GetInstalledVault(argIndex);
            
            return obj as IEDMS_Vault;
        }
        /// <summary>
        /// The GUID string is forwarded as is. An empty or unknown GUID is left to
        /// Internal_GetInstalledVaultByGUID, and any result that is not an IEDMS_Vault reaches the
        /// caller as null.
        /// </summary>
        public static IEDMS_Vault GetInstalledVaultByGUID
        (this IEDMS_VaultManager edms_vaultmanagerIntf,
             string argGUID)
        {
            object obj = edms_vaultmanagerIntf.Internal_GetInstalledVaultByGUID(argGUID);
            
            return obj as IEDMS_Vault;
        }
        public static void RemoveVault
        (this IEDMS_VaultManager edms_vaultmanagerIntf,
             IEDMS_Vault argVault)
        {
            // The local only widens the static type. It holds the same reference, so a null vault
            // arrives at the interface as null.
            object obj = argVault;
            
            edms_vaultmanagerIntf.RemoveVault(obj);
        }
        /// <summary>
        /// The obsolete attribute has no message and no error flag, so call sites get a deprecation
        /// warning but still compile and still forward to Internal_GetFirstEnterpriseVault.
        /// </summary>
        [System.ObsoleteAttribute()]
        public static IEDMS_Vault GetFirstEnterpriseVault
        (this IEDMS_VaultManager edms_vaultmanagerIntf)
        {
            object obj = edms_vaultmanagerIntf.Internal_GetFirstEnterpriseVault();
            
            return obj as IEDMS_Vault;
        }
        /// <summary>
        /// All three arguments pass through untouched; the format of argParameters is set by the
        /// interface, not checked here. A null or non-vault result becomes null, so callers must
        /// test the result before using it.
        /// </summary>
        public static IEDMS_Vault CreateVault
        (this IEDMS_VaultManager edms_vaultmanagerIntf,
              string argVaultTypeID,
              bool argEnabled,
             string argParameters)
        {
            object obj = edms_vaultmanagerIntf.Internal_CreateVault(argVaultTypeID, argEnabled, argParameters);
            
            return obj as IEDMS_Vault;
        }
        /// <summary>
        /// Counterpart of RemoveVault with the same widening step. Because CreateVault already
        /// returns IEDMS_Vault, its result can be handed here without a cast.
        /// </summary>
        public static void AddVault
        (this IEDMS_VaultManager edms_vaultmanagerIntf,
             IEDMS_Vault argVault)
        {
            object obj = argVault;
            
            edms_vaultmanagerIntf.AddVault(obj);
        }
        /// <summary>
        /// Obsolete in the same way as GetFirstEnterpriseVault: it draws a warning at call sites
        /// but keeps working, and converts its result with as.
        /// </summary>
        [System.ObsoleteAttribute()]
        public static IEDMS_Vault GetEnterpriseVault
        (this IEDMS_VaultManager edms_vaultmanagerIntf)
        {
            object obj = edms_vaultmanagerIntf.Internal_GetEnterpriseVault();
            
            return obj as IEDMS_Vault;
        }
    }
    
    
    /// <summary>
    /// Wraps IEDMS_VaultFileCache, turning typed vault, revision, file-type and flag arguments into
    /// the object, int and ITransportSet forms its members take.
    /// </summary>
    public static class IEDMS_VaultFileCacheHelper
    {
        /// <summary>
        /// The vault and item revision are widened to object and the file type is sent as its
        /// integer value. The result is an IEDM_FileResult, or null when the interface returns
        /// anything else.
        /// </summary>
        public static IEDM_FileResult GetItemRevisionCachedFilesPath
        (this IEDMS_VaultFileCache edms_vaultfilecacheIntf,
               IEDMS_Vault argVault,
               IULB_ItemRevision argItemRevision,
              TULB_ReleasedFileType argFileType)
        {
            object vault = argVault;
            object itemRevision = argItemRevision;
            // The cast keeps the enum's numeric value and does not check that it names a defined
            // member, so any value of argFileType reaches the interface.
            int fileType = (int)argFileType;
            
            object obj = edms_vaultfilecacheIntf.Internal_GetItemRevisionCachedFilesPath(vault, itemRevision, fileType);
            
            return obj as IEDM_FileResult;
        }
        /// <summary>
        /// Converts its arguments the same way as GetItemRevisionCachedFilesPath, and also forwards
        /// the extension string unchanged. If the file-type conversion changes in one of these two
        /// methods, it must change in the other as well.
        /// </summary>
        public static IEDM_FileResult FindFirstFilePath
        (this IEDMS_VaultFileCache edms_vaultfilecacheIntf,
               IEDMS_Vault argVault,
               IULB_ItemRevision argItemRevision,
              TULB_ReleasedFileType argFileType,
             string argFileExt)
        {
            object vault = argVault;
            object itemRevision = argItemRevision;
            int fileType = (int)argFileType;
            
            object obj = edms_vaultfilecacheIntf.Internal_FindFirstFilePath(vault, itemRevision, fileType, argFileExt);
            
            return obj as IEDM_FileResult;
        }
        /// <summary>
        /// Asynchronous variant keyed by a revision GUID string rather than an IULB_ItemRevision.
        /// The callback and context are widened to object and handed on unchanged. The returned
        /// handle is IEDM_AsyncFileResult or null.
        /// </summary>
        public static IEDM_AsyncFileResult GetCachedFilesForItemRevision
        (this IEDMS_VaultFileCache edms_vaultfilecacheIntf,
               IEDMS_Vault argVault,
             string argItemRevisionGUID,
              TEDMS_VaultFlagSet argFlags,
               IEDM_AsyncCallback argCallback,
               IEDM_AsyncContext argContext)
        {
            object vault = argVault;
            // A new TransportSet is built on every call from the mask that SetHelper computes, so
            // no set object is shared between calls or callers.
            ITransportSet flags = new TransportSet(SetHelper<TEDMS_VaultFlag>.GetSetMask(argFlags, 4));
            object callback = argCallback;
            object context = argContext;
            
            object obj = edms_vaultfilecacheIntf.Internal_GetCachedFilesForItemRevision(vault, argItemRevisionGUID, flags, callback, context);
            
            return obj as IEDM_AsyncFileResult;
        }
        /// <summary>
        /// The interface's bool is returned directly, with no cast, so there is no null case for
        /// the result.
        /// </summary>
        public static bool IsRevisionDownloaded
        (this IEDMS_VaultFileCache edms_vaultfilecacheIntf,
               IEDMS_Vault argVault,
             string argItemRevisionGUID)
        {
            object vault = argVault;
            
            return edms_vaultfilecacheIntf.IsRevisionDownloaded(vault, argItemRevisionGUID);
        }
    }
    
    
    /// <summary>
    /// Wraps IEDesignData_ReleaseManager. Three browse dialogs share one option-set conversion; the
    /// other members pass vault, item and revision objects through.
    /// </summary>
    public static class IEDesignData_ReleaseManagerHelper
    {
        /// <summary>
        /// The vault, item and revision GUID strings are ref, so the interface can read the
        /// caller's starting values and write its selection back into the same variables. The bool
        /// result comes back unchanged.
        /// </summary>
        public static bool BrowseReleasedItems
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
            ref string argVaultGUID,
            ref string argItemGUID,
            ref string argRevisionGUID,
             string argCaption,
              TBrowseItemsOptionSet argOptions,
             string argContentTypeFilter,
             string argFolderTypeFilter,
             string argInitialFolderGUID)
        {
            // BrowseReleasedItems, BrowseMultipleReleasedItems and BrowseReleasedItemsSimple all
            // pass the constant 7 for TBrowseItemsOption masks. A change to how options are packed
            // must be made in all three together.
            ITransportSet options = new TransportSet(SetHelper<TBrowseItemsOption>.GetSetMask(argOptions, 7));
            
            return edesigndata_releasemanagerIntf.BrowseReleasedItems(ref argVaultGUID, ref argItemGUID, ref argRevisionGUID, argCaption, options, argContentTypeFilter, argFolderTypeFilter, argInitialFolderGUID);
        }
        /// <summary>
        /// Only the vault is forwarded. The method returns nothing, so its outcome cannot be seen
        /// through this wrapper.
        /// </summary>
        public static void EditLifeCycleDefinitions
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
               IEDMS_Vault argVault)
        {
            object vault = argVault;
            
            edesigndata_releasemanagerIntf.EditLifeCycleDefinitions(vault);
        }
        public static void EditRevisionNamingSchemes
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
               IEDMS_Vault argVault)
        {
            object vault = argVault;
            
            edesigndata_releasemanagerIntf.EditRevisionNamingSchemes(vault);
        }
        /// <summary>
        /// The increment level is sent as its integer value. The revision string is returned
        /// exactly as the interface gives it, so a null or empty result passes through to the
        /// caller.
        /// </summary>
        public static string GetNextRevision
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
               IEDMS_Vault argVault,
              TRevisionLevel argIncrementLevel,
               IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            int incrementLevel = (int)argIncrementLevel;
            object revision = argRevision;
            
            return edesigndata_releasemanagerIntf.GetNextRevision(vault, incrementLevel, revision);
        }
        /// <summary>
        /// Has the same shape as IEDesignDataInterfaceHelper.ShowItemProperties but calls the
        /// release manager instead. The two methods are separate and neither calls the other.
        /// </summary>
        public static void ShowItemProperties
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
               IEDMS_Vault argVault,
               IULB_Item argItem,
               IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            object item = argItem;
            object revision = argRevision;
            
            edesigndata_releasemanagerIntf.ShowItemProperties(vault, item, revision);
        }
        /// <summary>
        /// Unlike BrowseReleasedItems, only the vault GUID is ref. The item and revision GUID lists
        /// are IStrings references passed by value, so any results for them can only come back
        /// through the list objects the caller supplies.
        /// </summary>
        public static bool BrowseMultipleReleasedItems
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
            ref string argVaultGUID,
               IStrings argItemGUID,
               IStrings argRevisionGUID,
             string argCaption,
              TBrowseItemsOptionSet argOptions,
             string argContentTypeFilter,
             string argFolderTypeFilter,
             string argInitialFolderGUID)
        {
            object itemGUID = argItemGUID;
            object revisionGUID = argRevisionGUID;
            ITransportSet options = new TransportSet(SetHelper<TBrowseItemsOption>.GetSetMask(argOptions, 7));
            
            return edesigndata_releasemanagerIntf.BrowseMultipleReleasedItems(ref argVaultGUID, itemGUID, revisionGUID, argCaption, options, argContentTypeFilter, argFolderTypeFilter, argInitialFolderGUID);
        }
        /// <summary>
        /// The vault, record and data folder are widened to object, and the released-file-type set
        /// is packed into a new TransportSet before the call.
        /// </summary>
        public static void ManagePermissions
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
                IEDMS_Vault argVault,
               IEDM_Record argItem,
               IULB_DataFolder argDataFolder,
              TULB_ReleasedFileTypeSet argFileTypeSet)
        {
            object vault = argVault;
            object item = argItem;
            object dataFolder = argDataFolder;
            // The constant 4 matches the one DownloadRevisionAction passes for the same set type,
            // so the two should be kept in step.
            ITransportSet fileTypeSet = new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argFileTypeSet, 4));
            edesigndata_releasemanagerIntf.ManagePermissions(vault, item, dataFolder, fileTypeSet);
        }
        /// <summary>
        /// Signature and conversions are identical to BrowseReleasedItems; only the interface
        /// member it calls is different.
        /// </summary>
        public static bool BrowseReleasedItemsSimple
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
            ref string argVaultGUID,
            ref string argItemGUID,
            ref string argRevisionGUID,
             string argCaption,
              TBrowseItemsOptionSet argOptions,
             string argContentTypeFilter,
             string argFolderTypeFilter,
             string argInitialFolderGUID)
        {
            ITransportSet options = new TransportSet(SetHelper<TBrowseItemsOption>.GetSetMask(argOptions, 7));
            
            return edesigndata_releasemanagerIntf.BrowseReleasedItemsSimple(ref argVaultGUID, ref argItemGUID, ref argRevisionGUID, argCaption, options, argContentTypeFilter, argFolderTypeFilter, argInitialFolderGUID);
        }
        /// <summary>
        /// Forwards the vault widened to object and returns nothing.
        /// </summary>
        public static void PermissionsForOperations
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf,
               IEDMS_Vault argVault)
        {
            object vault = argVault;
            
            edesigndata_releasemanagerIntf.PermissionsForOperations(vault);
        }
        /// <summary>
        /// Takes no arguments. The result is IBatchRelease, or null when the interface returns a
        /// different object.
        /// </summary>
        public static IBatchRelease CreateBatchRelease
        (this IEDesignData_ReleaseManager edesigndata_releasemanagerIntf)
        {
            object obj = edesigndata_releasemanagerIntf.Internal_CreateBatchRelease();
            
            return obj as IBatchRelease;
        }
    }
    
    
    /// <summary>
    /// Wraps IEDesignData_HWPart. Model interfaces are read by index and added or removed as
    /// IEDesignData_Item values.
    /// </summary>
    public static class IEDesignData_HWPartHelper
    {
        /// <summary>
        /// The index is forwarded without any bounds check here. A result that is not an
        /// IEDesignData_Item becomes null.
        /// </summary>
        public static IEDesignData_Item GetModelInterface
        (this IEDesignData_HWPart edesigndata_hwpartIntf,
            int argIndex)
        {
            object obj = edesigndata_hwpartIntf.Internal_GetModelInterface(argIndex);
            
            return obj as IEDesignData_Item;
        }
        /// <summary>
        /// The interface's bool result is returned unchanged. This wrapper adds no check for a null
        /// model or for a model that is already present.
        /// </summary>
        public static bool AddModelInterface
        (this IEDesignData_HWPart edesigndata_hwpartIntf,
               IEDesignData_Item argModel)
        {
            object model = argModel;
            
            return edesigndata_hwpartIntf.AddModelInterface(model);
        }
        /// <summary>
        /// Mirrors AddModelInterface: it widens the model and passes the interface's bool back
        /// untouched.
        /// </summary>
        public static bool RemoveModelInterface
        (this IEDesignData_HWPart edesigndata_hwpartIntf,
               IEDesignData_Item argModel)
        {
            object model = argModel;
            
            return edesigndata_hwpartIntf.RemoveModelInterface(model);
        }
    }
    
    
    /// <summary>
    /// Single accessor from a hardware part document to its IEDesignData_HWPart, or null if the
    /// returned object is not one.
    /// </summary>
    public static class IEDesignData_HWPartDocumentHelper
    {
        public static IEDesignData_HWPart GetHWPartInterface
        (this IEDesignData_HWPartDocument edesigndata_hwpartdocumentIntf)
        {
            object obj = edesigndata_hwpartdocumentIntf.Internal_GetHWPartInterface();
            
            return obj as IEDesignData_HWPart;
        }
    }
    
    
    /// <summary>
    /// Same pattern as the hardware part document helper, yielding IEDesignData_PartChoiceList or
    /// null.
    /// </summary>
    public static class IEDesignData_PartChoiceListDocumentHelper
    {
        public static IEDesignData_PartChoiceList GetPartChoiceListInterface
        (this IEDesignData_PartChoiceListDocument edesigndata_partchoicelistdocumentIntf)
        {
            object obj = edesigndata_partchoicelistdocumentIntf.Internal_GetPartChoiceListInterface();
            
            return obj as IEDesignData_PartChoiceList;
        }
    }
    
    
    public static class IEDesignData_EventHandlerHelper
    {
        public static void HandleEvent
        (this IEDesignData_EventHandler edesigndata_eventhandlerIntf,
               IEDM_Object argObject)
        {
            object @object = argObject;
            
            edesigndata_eventhandlerIntf.HandleEvent(@object);
        }
    }
    
    
    /// <summary>
    /// Wraps IEDesignData_GUIActions; an IEDesignData_GUIActions is obtained through
    /// IEDesignDataInterfaceHelper.GetGUIActions.
    /// </summary>
    public static class IEDesignData_GUIActionsHelper
    {
        /// <summary>
        /// Vault and event handler are widened to object. The folder goes through a ref object
        /// round-trip, and argFullFolderPath is passed directly because its ref string type already
        /// matches.
        /// </summary>
        public static bool BrowseFolders
        (this IEDesignData_GUIActions edesigndata_guiactionsIntf,
               IEDMS_Vault argVault,
             string argCategoryToFocusGUID,
             string argCategoryToExclude,
               IEDesignData_EventHandler argCategoryChanged,
            ref IULB_Folder argFolder,
            ref string argFullFolderPath,
             string argFolderTypeFilter)
        {
            object vault = argVault;
            object categoryChanged = argCategoryChanged;
            // The copy is needed because a ref IULB_Folder cannot be passed where ref object is
            // expected: C# requires ref arguments to match the parameter type exactly.
            object folder = argFolder;
            
            bool result = edesigndata_guiactionsIntf.BrowseFolders(vault, argCategoryToFocusGUID, argCategoryToExclude, categoryChanged, ref folder, ref argFullFolderPath, argFolderTypeFilter);
            // The copy back uses as, so if the interface leaves null or a non-folder in the local,
            // the caller's folder becomes null. If the interface leaves the local untouched, the
            // caller gets the original folder back. This assignment happens before the bool result
            // is returned.
            argFolder = folder as IULB_Folder;
            
            return result;
        }
        /// <summary>
        /// The vault and revision are widened to object, and the file-type set is packed with the
        /// same SetHelper call that ManagePermissions uses.
        /// </summary>
        public static void DownloadRevisionAction
        (this IEDesignData_GUIActions edesigndata_guiactionsIntf,
               IEDMS_Vault argVault,
               IULB_ItemRevision argRevision,
              TULB_ReleasedFileTypeSet argFileTypes)
        {
            object vault = argVault;
            object revision = argRevision;
            ITransportSet fileTypes = new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argFileTypes, 4));
            edesigndata_guiactionsIntf.DownloadRevisionAction(vault, revision, fileTypes);
        }
    }
    
    
    /// <summary>
    /// Wraps IEDesignData_PreviewFrame; preview frames come from
    /// IEDesignDataInterfaceHelper.CreatePreviewFrame.
    /// </summary>
    public static class IEDesignData_PreviewFrameHelper
    {
        /// <summary>
        /// The vault is widened and the file type becomes its integer value. The revision GUID and
        /// file path strings go through untouched.
        /// </summary>
        public static void SetState_PreviewForReleasedFile
        (this IEDesignData_PreviewFrame edesigndata_previewframeIntf,
               IEDMS_Vault argVault,
             string argDItemRevisionGUID,
             string argFilePath,
              TULB_ReleasedFileType argFileType)
        {
            object vault = argVault;
            int fileType = (int)argFileType;
            
            edesigndata_previewframeIntf.SetState_PreviewForReleasedFile(vault, argDItemRevisionGUID, argFilePath, fileType);
        }
    }
    
    
    /// <summary>
    /// Wraps the central IEDesignDataInterface. Several of its getters and factories hand out
    /// interfaces that other helpers in this file extend, such as GetState_ReleaseManager for the
    /// release manager helper and GetGUIActions for the GUI actions helper.
    /// </summary>
    public static class IEDesignDataInterfaceHelper
    {
        /// <summary>
        /// Takes no arguments and returns the release manager, or null if the returned object is
        /// not an IEDesignData_ReleaseManager.
        /// </summary>
        public static IEDesignData_ReleaseManager GetState_ReleaseManager
        (this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            object obj = edesigndatainterfaceIntf.Internal_GetState_ReleaseManager();
            
            return obj as IEDesignData_ReleaseManager;
        }
        /// <summary>
        /// The path string is forwarded as is; a path that yields no hardware part document gives
        /// null.
        /// </summary>
        public static IEDesignData_HWPartDocument GetHWPartDocumentByPath
        (this IEDesignDataInterface edesigndatainterfaceIntf,
             string argPath)
        {
            object obj = edesigndatainterfaceIntf.Internal_GetHWPartDocumentByPath(argPath);
            
            return obj as IEDesignData_HWPartDocument;
        }
        /// <summary>
        /// Works the same way as GetHWPartDocumentByPath, but returns a part choice list document.
        /// </summary>
        public static IEDesignData_PartChoiceListDocument GetPartChoiceListDocumentByPath
        (this IEDesignDataInterface edesigndatainterfaceIntf,
             string argPath)
        {
            object obj = edesigndatainterfaceIntf.Internal_GetPartChoiceListDocumentByPath(argPath);
            
            return obj as IEDesignData_PartChoiceListDocument;
        }
        /// <summary>
        /// Factory without arguments. The new model, typed IEDesignData_Item, can be passed to
        /// IEDesignData_HWPartHelper.AddModelInterface.
        /// </summary>
        public static IEDesignData_Item CreateModel
        (this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            object obj = edesigndatainterfaceIntf.Internal_CreateModel();
            
            return obj as IEDesignData_Item;
        }
        /// <summary>
        /// Returns the GUI actions object, or null.
        /// </summary>
        public static IEDesignData_GUIActions GetGUIActions
        (this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            object obj = edesigndatainterfaceIntf.Internal_GetGUIActions();
            
            return obj as IEDesignData_GUIActions;
        }
        /// <summary>
        /// Returns a new preview frame typed as IEDesignData_PreviewFrame, or null.
        /// </summary>
        public static IEDesignData_PreviewFrame CreatePreviewFrame
        (this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            object obj = edesigndatainterfaceIntf.Internal_CreatePreviewFrame();
            
            return obj as IEDesignData_PreviewFrame;
        }
        public static void ShowItemProperties
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
               IULB_Item argItem,
               IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            object item = argItem;
            object revision = argRevision;
            
            edesigndatainterfaceIntf.ShowItemProperties(vault, item, revision);
        }
        /// <summary>
        /// The two revision GUID strings are forwarded in the order given, and only the vault is
        /// widened.
        /// </summary>
        public static void ShowItemRevisionDifferences
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
             string argRevisionGUID1,
             string argRevisionGUID2)
        {
            object vault = argVault;
            
            edesigndatainterfaceIntf.ShowItemRevisionDifferences(vault, argRevisionGUID1, argRevisionGUID2);
        }
        /// <summary>
        /// The vault and revision are widened to object and passed in that order.
        /// </summary>
        public static void ShowRevisionProperties
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
               IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            object revision = argRevision;
            
            edesigndatainterfaceIntf.ShowRevisionProperties(vault, revision);
        }
        /// <summary>
        /// The vault, item and revision are widened. The two out strings are passed straight
        /// through because their types match the interface member, and its bool result is returned
        /// unchanged.
        /// </summary>
        public static bool MakeNewItem
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
              IULB_Item argItem,
               IULB_ItemRevision argRevision,
             out string argNewItemGUID,
            out string argNewItemFolderGUID)
        {
            object vault = argVault;
            object item = argItem;
            object revision = argRevision;
            
            return edesigndatainterfaceIntf.MakeNewItem(vault, item, revision, out argNewItemGUID, out argNewItemFolderGUID);
        }
        /// <summary>
        /// Forwards the vault and revision as objects and returns the interface's bool as is.
        /// </summary>
        public static bool UpdateRevision
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
               IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            object revision = argRevision;
            
            return edesigndatainterfaceIntf.UpdateRevision(vault, revision);
        }
        /// <summary>
        /// Widens three arguments and forwards four strings unchanged. The result is
        /// IULB_ItemRevision, or null when the interface returns anything else.
        /// </summary>
        public static IULB_ItemRevision CreatePlannedRevision
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
               IULB_LifeCycleState argState,
               IULB_ItemRevision argDItemRevision,
             string argCaption,
             string argReleasedItemId,
             string argncestorID,
             string argncestorGUID)
        {
            object vault = argVault;
            object state = argState;
            object dItemRevision = argDItemRevision;
            
            object obj = edesigndatainterfaceIntf.Internal_CreatePlannedRevision(vault, state, dItemRevision, argCaption, argReleasedItemId, argncestorID, argncestorGUID);
            
            return obj as IULB_ItemRevision;
        }
        /// <summary>
        /// The out item and revision are already typed IULB_Item and IULB_ItemRevision, so they are
        /// passed directly. Unlike BrowseFolders, no object round-trip is needed here.
        /// </summary>
        public static bool CreateNewItem
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
            out IULB_Item argItem,
            out IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            
            return edesigndatainterfaceIntf.CreateNewItem(vault, out argItem, out argRevision);
        }
        public static bool EditItemProperties
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
               IULB_Item argItem,
               IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            object item = argItem;
            object revision = argRevision;
            
            return edesigndatainterfaceIntf.EditItemProperties(vault, item, revision);
        }
        /// <summary>
        /// Only the increment level is converted; the vault and ancestor revision are named by GUID
        /// strings. The three out values pass straight through. The cast of the return value does
        /// not look at argNeedCreateItemRevision, so callers must check both.
        /// </summary>
        public static IULB_ItemRevision GetRevisionForRelease
        (this IEDesignDataInterface edesigndatainterfaceIntf,
             string argVaultGUID,
             string argnAncestorRevisionGUID,
             string argComment,
             string argDescription,
              TRevisionLevel argIncrementLevel,
            out string argReleaseNotes,
            out bool argNeedCreateItemRevision,
            out IInterfaceList argItemRevisionList)
        {
            int incrementLevel = (int)argIncrementLevel;
            
            object obj = edesigndatainterfaceIntf.Internal_GetRevisionForRelease(argVaultGUID, argnAncestorRevisionGUID, argComment, argDescription, incrementLevel, out argReleaseNotes, out argNeedCreateItemRevision, out argItemRevisionList);
            
            return obj as IULB_ItemRevision;
        }
        /// <summary>
        /// Returns IEDesignData_VcsBasedProjectActions, or null.
        /// </summary>
        public static IEDesignData_VcsBasedProjectActions GetVcsBasedProjectActions
        (this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            object obj = edesigndatainterfaceIntf.Internal_GetVcsBasedProjectActions();
            
            return obj as IEDesignData_VcsBasedProjectActions;
        }
        /// <summary>
        /// Like CreateNewItem, but it also passes a ref parameter string, so the caller's string
        /// may come back changed.
        /// </summary>
        public static bool CreateNewItemExt
        (this IEDesignDataInterface edesigndatainterfaceIntf,
               IEDMS_Vault argVault,
            ref string argParameters,
            out IULB_Item argItem,
            out IULB_ItemRevision argRevision)
        {
            object vault = argVault;
            
            return edesigndatainterfaceIntf.CreateNewItemExt(vault, ref argParameters, out argItem, out argRevision);
        }
        /// <summary>
        /// Returns IRevisionAspectManager, or null.
        /// </summary>
        public static IRevisionAspectManager GetRevisionAspectManager
        (this IEDesignDataInterface edesigndatainterfaceIntf)
        {
            object obj = edesigndatainterfaceIntf.Internal_GetRevisionAspectManager();
            
            return obj as IRevisionAspectManager;
        }
    }
    
    
    /// <summary>
    /// Both commands widen a server document view to object and pass a ref parameter string through
    /// unchanged in type.
    /// </summary>
    public static class IEDMSItemEditorCommandsHelper
    {
        public static void Command_LinkToReleaseVault
        (this IEDMSItemEditorCommands edmsitemeditorcommandsIntf,
               IServerDocumentView argView,
            ref string argParameters)
        {
            object view = argView;
            
            // Because argParameters is ref, whatever the interface writes to it is visible to the
            // caller afterward.
            edmsitemeditorcommandsIntf.Command_LinkToReleaseVault(view, ref argParameters);
        }
        public static void Command_ReleaseToVault
        (this IEDMSItemEditorCommands edmsitemeditorcommandsIntf,
               IServerDocumentView argView,
            ref string argParameters)
        {
            object view = argView;
            
            edmsitemeditorcommandsIntf.Command_ReleaseToVault(view, ref argParameters);
        }
    }
    
    
    /// <summary>
    /// Wraps IReleasedItemDocument: one member selects the item by vault and GUID, the other
    /// delivers a notification object.
    /// </summary>
    public static class IReleasedItemDocumentHelper
    {
        /// <summary>
        /// Only the vault is widened; the item GUID string goes through unchanged.
        /// </summary>
        public static void SetState_Item
        (this IReleasedItemDocument releaseditemdocumentIntf,
               IEDMS_Vault argVault,
             string argItemGUID)
        {
            object vault = argVault;
            
            releaseditemdocumentIntf.SetState_Item(vault, argItemGUID);
        }
        /// <summary>
        /// The notification is widened to object with its reference unchanged, so a null
        /// notification reaches the interface as null.
        /// </summary>
        public static void Notify
        (this IReleasedItemDocument releaseditemdocumentIntf,
               INotification argNotification)
        {
            object notification = argNotification;
            
            releaseditemdocumentIntf.Notify(notification);
        }
    }
    
    
    /// <summary>
    /// Wraps IPluginsRegistryItem, converting its status and auto-run action between enums and the
    /// integers its members use.
    /// </summary>
    public static class IPluginsRegistryItemHelper
    {
        /// <summary>
        /// The integer from Internal_GetStatus is cast to TPluginsStatus without validation. If the
        /// interface returns 2, the result is (TPluginsStatus)2 whether or not a member has that
        /// value, so switch statements on the result need a default branch.
        /// </summary>
        public static TPluginsStatus GetStatus
        (this IPluginsRegistryItem pluginsregistryitemIntf)
        {
            int result = pluginsregistryitemIntf.Internal_GetStatus();
            
            return (TPluginsStatus)result;
        }
        /// <summary>
        /// Reverse of GetStatus: the enum's integer value is sent, and undefined values are not
        /// filtered out.
        /// </summary>
        public static void SetStatus
        (this IPluginsRegistryItem pluginsregistryitemIntf,
              TPluginsStatus argValue)
        {
            int value = (int)argValue;
            
            pluginsregistryitemIntf.SetStatus(value);
        }
        /// <summary>
        /// Returns IPluginsPlatformVersions, or null.
        /// </summary>
        public static IPluginsPlatformVersions GetPlatformVersions
        (this IPluginsRegistryItem pluginsregistryitemIntf)
        {
            object obj = pluginsregistryitemIntf.Internal_GetPlatformVersions();
            
            return obj as IPluginsPlatformVersions;
        }
        /// <summary>
        /// The auto-run action is sent as its integer value, with no check against the enum's
        /// defined members.
        /// </summary>
        public static void StartAutoRun
        (this IPluginsRegistryItem pluginsregistryitemIntf,
              TPluginAutoRunAction argutoRunAction)
        {
            int autoRunAction = (int)argutoRunAction;
            
            pluginsregistryitemIntf.StartAutoRun(autoRunAction);
        }
    }
    
    
    /// <summary>
    /// Wraps IPluginsRegistry: lookups by index, GUID and HRID, plus create, add, update and
    /// remove. CreatePluginsRegistryItem returns a typed item that AddItem accepts without a cast.
    /// </summary>
    public static class IPluginsRegistryHelper
    {
        /// <summary>
        /// The index is forwarded without a bounds check; a result that is not an
        /// IPluginsRegistryItem becomes null.
        /// </summary>
        public static IPluginsRegistryItem GetItem
        (this IPluginsRegistry pluginsregistryIntf,
            int argIndex)
        {
            object obj = pluginsregistryIntf.Internal_GetItem(argIndex);
            
            return obj as IPluginsRegistryItem;
        }
        /// <summary>
        /// Widens the item to object. AddItem, RemoveItem and UpdateItem all follow this shape.
        /// </summary>
        public static void AddItem
        (this IPluginsRegistry pluginsregistryIntf,
               IPluginsRegistryItem argPluginRegistryItem)
        {
            object pluginRegistryItem = argPluginRegistryItem;
            
            pluginsregistryIntf.AddItem(pluginRegistryItem);
        }
        public static void RemoveItem
        (this IPluginsRegistry pluginsregistryIntf,
               IPluginsRegistryItem argPluginRegistryItem)
        {
            object pluginRegistryItem = argPluginRegistryItem;
            
            pluginsregistryIntf.RemoveItem(pluginRegistryItem);
        }
        /// <summary>
        /// A GUID that matches nothing, or a result that is not an IPluginsRegistryItem, reaches
        /// the caller as null.
        /// </summary>
        public static IPluginsRegistryItem FindItemByGUID
        (this IPluginsRegistry pluginsregistryIntf,
             string argGUID)
        {
            object obj = pluginsregistryIntf.Internal_FindItemByGUID(argGUID);
            
            return obj as IPluginsRegistryItem;
        }
        public static void UpdateItem
        (this IPluginsRegistry pluginsregistryIntf,
               IPluginsRegistryItem argPluginRegistryItem)
        {
            object pluginRegistryItem = argPluginRegistryItem;
            
            pluginsregistryIntf.UpdateItem(pluginRegistryItem);
        }
        /// <summary>
        /// Takes no arguments; the new item is returned typed, or null.
        /// </summary>
        public static IPluginsRegistryItem CreatePluginsRegistryItem
        (this IPluginsRegistry pluginsregistryIntf)
        {
            object obj = pluginsregistryIntf.Internal_CreatePluginsRegistryItem();
            
            return obj as IPluginsRegistryItem;
        }
        /// <summary>
        /// Same lookup pattern as FindItemByGUID, but keyed by the HRID string.
        /// </summary>
        public static IPluginsRegistryItem FindItemByHRID
        (this IPluginsRegistry pluginsregistryIntf,
             string argHRID)
        {
            object obj = pluginsregistryIntf.Internal_FindItemByHRID(argHRID);
            
            return obj as IPluginsRegistryItem;
        }
    }
    
    
    /// <summary>
    /// Wraps IEDMS_Configuration. Every member returns an IEDMS_ConfigurationItem, either through a
    /// fixed accessor, by index, or by item type.
    /// </summary>
    public static class IEDMS_ConfigurationHelper
    {
        /// <summary>
        /// Takes no arguments; the preferences item is converted with as, so it can be null.
        /// </summary>
        public static IEDMS_ConfigurationItem Preferences
        (this IEDMS_Configuration edms_configurationIntf)
        {
            object obj = edms_configurationIntf.Internal_Preferences();
            
            return obj as IEDMS_ConfigurationItem;
        }
        /// <summary>
        /// The index is forwarded unchecked; GetOutJob follows the same pattern for out-jobs.
        /// </summary>
        public static IEDMS_ConfigurationItem GetTemplate
        (this IEDMS_Configuration edms_configurationIntf,
            int argIndex)
        {
            object obj = edms_configurationIntf.Internal_GetTemplate(argIndex);
            
            return obj as IEDMS_ConfigurationItem;
        }
        public static IEDMS_ConfigurationItem GetOutJob
        (this IEDMS_Configuration edms_configurationIntf,
            int argIndex)
        {
            object obj = edms_configurationIntf.Internal_GetOutJob(argIndex);
            
            return obj as IEDMS_ConfigurationItem;
        }
        /// <summary>
        /// The item type is sent as its integer value. The selected item, or null, comes back as
        /// IEDMS_ConfigurationItem.
        /// </summary>
        public static IEDMS_ConfigurationItem SelectItem
        (this IEDMS_Configuration edms_configurationIntf,
              TConfigItemType argItemType)
        {
            int itemType = (int)argItemType;
            
            object obj = edms_configurationIntf.Internal_SelectItem(itemType);
            
            return obj as IEDMS_ConfigurationItem;
        }
    }
    
    
    /// <summary>
    /// Wraps IDMS_ConfigurationManager. Configuration yields the IEDMS_Configuration extended by
    /// the helper above, and two vault accessors are marked obsolete.
    /// </summary>
    public static class IDMS_ConfigurationManagerHelper
    {
        public static IEDMS_Configuration Configuration
        (this IDMS_ConfigurationManager dms_configurationmanagerIntf)
        {
            object obj = dms_configurationmanagerIntf.Internal_Configuration();
            
            return obj as IEDMS_Configuration;
        }
        /// <summary>
        /// Obsolete without a message, so it only warns at call sites. The vault is widened and
        /// forwarded unchanged.
        /// </summary>
        [System.ObsoleteAttribute()]
        public static void SetConfigurationVault
        (this IDMS_ConfigurationManager dms_configurationmanagerIntf,
               IEDMS_Vault argValue)
        {
            object value = argValue;
            
            dms_configurationmanagerIntf.SetConfigurationVault(value);
        }
        /// <summary>
        /// Obsolete getter that pairs with SetConfigurationVault; its result is IEDMS_Vault or
        /// null.
        /// </summary>
        [System.ObsoleteAttribute()]
        public static IEDMS_Vault GetConfigurationVault
        (this IDMS_ConfigurationManager dms_configurationmanagerIntf)
        {
            object obj = dms_configurationmanagerIntf.Internal_GetConfigurationVault();
            
            return obj as IEDMS_Vault;
        }
        /// <summary>
        /// Returns the list as IInterfaceList, or null. This wrapper does not type the list's
        /// elements.
        /// </summary>
        public static IInterfaceList GetConfigurationList
        (this IDMS_ConfigurationManager dms_configurationmanagerIntf)
        {
            object obj = dms_configurationmanagerIntf.Internal_GetConfigurationList();
            
            return obj as IInterfaceList;
        }
    }
    
    
    /// <summary>
    /// Wraps ICommentedDocument. Comment threads go in and out as IEDMS_CommentThreadHolder: set,
    /// get, add, select, and look up by index or GUID.
    /// </summary>
    public static class ICommentedDocumentHelper
    {
        /// <summary>
        /// The thread holder is widened with its reference unchanged, so passing null hands null to
        /// the interface.
        /// </summary>
        public static void SetActiveCommentThread
        (this ICommentedDocument commenteddocumentIntf,
               IEDMS_CommentThreadHolder argCommentThread)
        {
            object commentThread = argCommentThread;
            
            commenteddocumentIntf.SetActiveCommentThread(commentThread);
        }
        public static IEDMS_CommentThreadHolder GetActiveCommentThread
        (this ICommentedDocument commenteddocumentIntf)
        {
            object obj = commenteddocumentIntf.Internal_GetActiveCommentThread();
            
            return obj as IEDMS_CommentThreadHolder;
        }
        public static void AddCommentThread
        (this ICommentedDocument commenteddocumentIntf,
               IEDMS_CommentThreadHolder argCommentThread)
        {
            object commentThread = argCommentThread;
            
            commenteddocumentIntf.AddCommentThread(commentThread);
        }
        public static IEDMS_CommentThreadHolder GetCommentThread
        (this ICommentedDocument commenteddocumentIntf,
            int argIndex)
        {
            object obj = commenteddocumentIntf.Internal_GetCommentThread(argIndex);
            
            return obj as IEDMS_CommentThreadHolder;
        }
        /// <summary>
        /// Returns the interface's bool without any change.
        /// </summary>
        public static bool SelectCommentThread
        (this ICommentedDocument commenteddocumentIntf,
               IEDMS_CommentThreadHolder argCommentThread)
        {
            object commentThread = argCommentThread;
            
            return commenteddocumentIntf.SelectCommentThread(commentThread);
        }
        /// <summary>
        /// A GUID that matches no thread, or a non-holder result, gives null.
        /// </summary>
        public static IEDMS_CommentThreadHolder GetCommentThreadByGUID
        (this ICommentedDocument commenteddocumentIntf,
             string argThreadGUID)
        {
            object obj = commenteddocumentIntf.Internal_GetCommentThreadByGUID(argThreadGUID);
            
            return obj as IEDMS_CommentThreadHolder;
        }
    }
    
    
    /// <summary>
    /// Wraps IVcsBasedProjectCommands. Project, design vault and file-name objects are widened,
    /// enums become integers, and design vaults come back typed from GUID or path lookups.
    /// </summary>
    public static class IVcsBasedProjectCommandsHelper
    {
        /// <summary>
        /// Widens three interface arguments and forwards three strings. The bool result is returned
        /// unchanged.
        /// </summary>
        public static bool AddProjectToVCSNoUI
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
               IVcsProject argVCSProject,
               IVcsDesignVault argDesignVault,
              IVcsFileNames argFileNames,
             string argProject,
             string argProjectVCSPath,
             string argComment)
        {
            object vCSProject = argVCSProject;
            object designVault = argDesignVault;
            object fileNames = argFileNames;
            
            return vcsbasedprojectcommandsIntf.AddProjectToVCSNoUI(vCSProject, designVault, fileNames, argProject, argProjectVCSPath, argComment);
        }
        /// <summary>
        /// Like AddProjectToVCSNoUI without file names or a comment; it returns nothing.
        /// </summary>
        public static void AddProjectFolderToVCS
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
               IVcsProject argVCSProject,
               IVcsDesignVault argDesignVault,
             string argProjectFileName,
             string argProjectVCSPath)
        {
            object vCSProject = argVCSProject;
            object designVault = argDesignVault;
            
            vcsbasedprojectcommandsIntf.AddProjectFolderToVCS(vCSProject, designVault, argProjectFileName, argProjectVCSPath);
        }
        /// <summary>
        /// The revision ID is already an int and goes through unchanged, as do the three path
        /// strings.
        /// </summary>
        public static void CheckoutProjectNoUI
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
               IVcsDesignVault argDesignVault,
             string argLocalPath,
             string argVCSPath,
             string argRelPath,
              int argRevisionID)
        {
            object designVault = argDesignVault;
            
            vcsbasedprojectcommandsIntf.CheckoutProjectNoUI(designVault, argLocalPath, argVCSPath, argRelPath, argRevisionID);
        }
        /// <summary>
        /// Widens the project and forwards the project string; it returns nothing.
        /// </summary>
        public static void CommitProject
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
               IVcsProject argVCSProject,
             string argProject)
        {
            object vCSProject = argVCSProject;
            
            vcsbasedprojectcommandsIntf.CommitProject(vCSProject, argProject);
        }
        /// <summary>
        /// argEnabled is assigned by the interface call and reaches the caller even if the provider
        /// object converts to null.
        /// </summary>
        public static IVcsProvider GetVcsProvider
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
              int argIndex,
            out bool argEnabled)
        {
            object obj = vcsbasedprojectcommandsIntf.Internal_GetVcsProvider(argIndex, out argEnabled);
            
            return obj as IVcsProvider;
        }
        /// <summary>
        /// The three enum arguments become integers in their declared order before the call. If a
        /// parameter is added or reordered, the conversions must stay aligned with the interface
        /// member's parameters.
        /// </summary>
        public static bool AddVCSRepository
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
             string argRepositoryName,
             string argRepositoryPath,
             string argManagedRepositoryGUID,
             string argWorkingCopyDir,
              TProviderType argProviderType,
              TCreateKind argCreateKind,
              TRepositoryType argRepositoryType)
        {
            int providerType = (int)argProviderType;
            int createKind = (int)argCreateKind;
            int repositoryType = (int)argRepositoryType;
            
            return vcsbasedprojectcommandsIntf.AddVCSRepository(argRepositoryName, argRepositoryPath, argManagedRepositoryGUID, argWorkingCopyDir, providerType, createKind, repositoryType);
        }
        /// <summary>
        /// A repository GUID that matches nothing, or a result of another type, gives null.
        /// </summary>
        public static IVcsDesignVault GetDesignVaultByGUID
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
             string argRepositoryGUID)
        {
            object obj = vcsbasedprojectcommandsIntf.Internal_GetDesignVaultByGUID(argRepositoryGUID);
            
            return obj as IVcsDesignVault;
        }
        /// <summary>
        /// The design vault is widened. Because the path is ref, the caller's variable may hold a
        /// new path after the call, alongside the bool result.
        /// </summary>
        public static bool SelectRepositoryPath
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
               IVcsDesignVault argDesignVault,
            ref string argProjectVCSPath)
        {
            object designVault = argDesignVault;
            
            return vcsbasedprojectcommandsIntf.SelectRepositoryPath(designVault, ref argProjectVCSPath);
        }
        /// <summary>
        /// Same as GetDesignVaultByGUID but keyed by the repository path.
        /// </summary>
        public static IVcsDesignVault GetDesignVaultByPath
        (this IVcsBasedProjectCommands vcsbasedprojectcommandsIntf,
             string argRepositoryPath)
        {
            object obj = vcsbasedprojectcommandsIntf.Internal_GetDesignVaultByPath(argRepositoryPath);
            
            return obj as IVcsDesignVault;
        }
    }
    
    
    /// <summary>
    /// Wraps IULB_URLResult as a get and set pair for its URL list, typed as IStrings.
    /// </summary>
    public static class IULB_URLResultHelper
    {
        /// <summary>
        /// The list comes back through as, so it is null when the interface returns nothing or
        /// another type.
        /// </summary>
        public static IStrings GetURLs
        (this IULB_URLResult ulb_urlresultIntf)
        {
            object obj = ulb_urlresultIntf.Internal_GetURLs();
            
            return obj as IStrings;
        }
        public static void SetURLs
        (this IULB_URLResult ulb_urlresultIntf,
               IStrings argValue)
        {
            object value = argValue;
            
            ulb_urlresultIntf.SetURLs(value);
        }
    }
    
    
    /// <summary>
    /// Wraps IEDMS_CommentThread with an index accessor for its comments.
    /// </summary>
    public static class IEDMS_CommentThreadHelper
    {
        /// <summary>
        /// The index is forwarded unchecked; the result is IEDMS_Comment or null.
        /// </summary>
        public static IEDMS_Comment GetComment
        (this IEDMS_CommentThread edms_commentthreadIntf,
            int argIndex)
        {
            object obj = edms_commentthreadIntf.Internal_GetComment(argIndex);
            
            return obj as IEDMS_Comment;
        }
    }
    
    
    /// <summary>
    /// Wraps IEDMS_CommentsService. Thread lookups report problems through an out error string
    /// instead of exceptions raised here.
    /// </summary>
    public static class IEDMS_CommentsServiceHelper
    {
        /// <summary>
        /// argErrorMsg is assigned by the interface call whatever the cast yields, so a null thread
        /// should be read together with the error text.
        /// </summary>
        public static IEDMS_CommentThread GetThread
        (this IEDMS_CommentsService edms_commentsserviceIntf,
              int argIndex,
             string argManagedProjectGUID,
            out string argErrorMsg)
        {
            object obj = edms_commentsserviceIntf.Internal_GetThread(argIndex, argManagedProjectGUID, out argErrorMsg);
            
            return obj as IEDMS_CommentThread;
        }
        /// <summary>
        /// Returns the holders as IInterfaceList, or null, and passes the error message out the
        /// same way GetThread does.
        /// </summary>
        public static IInterfaceList GetThreadHolders
        (this IEDMS_CommentsService edms_commentsserviceIntf,
             string argManagedProjectGUID,
            out string argErrorMsg)
        {
            object obj = edms_commentsserviceIntf.Internal_GetThreadHolders(argManagedProjectGUID, out argErrorMsg);
            
            return obj as IInterfaceList;
        }
        /// <summary>
        /// Takes no arguments; the preferences object is returned typed, or null.
        /// </summary>
        public static IEDMS_CommentsServicePreferences Preferences
        (this IEDMS_CommentsService edms_commentsserviceIntf)
        {
            object obj = edms_commentsserviceIntf.Internal_Preferences();
            
            return obj as IEDMS_CommentsServicePreferences;
        }
    }
}

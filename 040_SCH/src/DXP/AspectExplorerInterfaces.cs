/*
 * Gives typed access to a family of interfaces whose own members pass and return plain objects and
 * integers. Each static class adds extension methods to one interface. Getters call the matching
 * Internal_ member and narrow the object it returns with an as cast, so a null or wrongly typed
 * result arrives as null rather than as an exception. Setters and other calls first store their
 * typed arguments in object locals and then call the untyped member; enums travel as int casts,
 * and flag sets are packed into or unpacked from TransportSet masks through SetHelper. The helpers
 * keep no state and add no required call order of their own.
 */
namespace DXP
{
/// <summary>
/// Narrows the per-parameter value list of a raw search result to IStrings. The result is null when
/// Internal_GetValues returns null or returns an object that does not implement IStrings.
/// </summary>
public static class IEDM_RawSearchValuesForParametersResultHelper
{
    public static IStrings GetValues(this IEDM_RawSearchValuesForParametersResult edm_rawsearchvaluesforparametersresultIntf, string argParameterName )
    {
        return edm_rawsearchvaluesforparametersresultIntf.Internal_GetValues(argParameterName) as IStrings;
    }
}
/// <summary>
/// Reads facet values by position. argIndex is passed through unchanged, so any range check on it
/// belongs to Internal_GetFacetParameterValues.
/// </summary>
public static class IEDM_SearchFilterHelper
{
    public static IStrings GetFacetParameterValues(this IEDM_SearchFilter edm_searchfilterIntf, int argIndex )
    {
        return edm_searchfilterIntf.Internal_GetFacetParameterValues(argIndex) as IStrings;
    }
}
/// <summary>
/// Typed get and set for the result carried by an asynchronous raw-search request, so a caller
/// reads back the same IEDM_RawSearchValuesForParametersResult type it stored.
/// </summary>
public static class IEDM_AsyncRawSearchValuesForParametersResultHelper
{
    public static IEDM_RawSearchValuesForParametersResult GetResult(this IEDM_AsyncRawSearchValuesForParametersResult edm_asyncrawsearchvaluesforparametersresultIntf)
    {
        return edm_asyncrawsearchvaluesforparametersresultIntf.Internal_GetResult() as IEDM_RawSearchValuesForParametersResult;
    }
    public static void SetResult(this IEDM_AsyncRawSearchValuesForParametersResult edm_asyncrawsearchvaluesforparametersresultIntf, IEDM_RawSearchValuesForParametersResult argValue )
    {
        // The local is typed object. This extension needs the typed result type and cannot take an
        // object argument, so the call below cannot bind back to it. It goes to the SetResult that
        // accepts object. Every setter in this file follows the same pattern.
        object i = argValue;
        edm_asyncrawsearchvaluesforparametersresultIntf.SetResult(i);
    }
}
/// <summary>
/// Exposes the plugin's content types as IStrings. The result is null if the underlying object is
/// not IStrings.
/// </summary>
public static class IAspectPluginHelper
{
    public static IStrings ContentTypes(this IAspectPlugin aspectpluginIntf)
    {
        return aspectpluginIntf.Internal_ContentTypes() as IStrings;
    }
}
/// <summary>
/// Returns the enumerator's current element as IAspectPlugin. The result is null when that element
/// is missing or is of another type.
/// </summary>
public static class IAspectPluginEnumeratorHelper
{
    public static IAspectPlugin Item(this IAspectPluginEnumerator aspectpluginenumeratorIntf)
    {
        return aspectpluginenumeratorIntf.Internal_Item() as IAspectPlugin;
    }
}
/// <summary>
/// The aspect manager has two entry points. One returns an enumerator over aspect plugins. The
/// other builds a view from an aspect name string, which is passed through without any check here.
/// </summary>
public static class IRevisionAspectManagerHelper
{
    public static IAspectPluginEnumerator GetAspectViewEnumerator(this IRevisionAspectManager revisionaspectmanagerIntf)
    {
        return revisionaspectmanagerIntf.Internal_GetAspectViewEnumerator() as IAspectPluginEnumerator;
    }
    public static IAspectView CreateAspectView(this IRevisionAspectManager revisionaspectmanagerIntf, string argAspectName)
    {
        return revisionaspectmanagerIntf.Internal_CreateAspectView(argAspectName) as IAspectView;
    }
}
/// <summary>
/// Indexed read and append for a tag collection. Add passes the tag as object, and GetTag narrows
/// whatever sits at argIndex to IEDMS_Tag.
/// </summary>
public static class IEDMS_TagsHelper
{
    public static IEDMS_Tag GetTag(this IEDMS_Tags edms_tagsIntf, int argIndex )
    {
        return edms_tagsIntf.Internal_GetTag(argIndex) as IEDMS_Tag;
    }
    public static void Add(this IEDMS_Tags edms_tagsIntf, IEDMS_Tag argTag )
    {
        object i = argTag;
        edms_tagsIntf.Add(i);
    }
}
/// <summary>
/// The three Prepare calls each return a differently typed part of a releasable: an item, an item
/// revision, and a list of revision links. The links come back as IInterfaceList, whose element
/// type that type does not state.
/// </summary>
public static class IReleasableHelper
{
    public static IULB_Item PrepareItem(this IReleasable releasableIntf)
    {
        return releasableIntf.Internal_PrepareItem() as IULB_Item;
    }
    public static IULB_ItemRevision PrepareItemRevision(this IReleasable releasableIntf)
    {
        return releasableIntf.Internal_PrepareItemRevision() as IULB_ItemRevision;
    }
    public static IInterfaceList PrepareItemRevisionLinks(this IReleasable releasableIntf)
    {
        return releasableIntf.Internal_PrepareItemRevisionLinks() as IInterfaceList;
    }
}
/// <summary>
/// Builds a tree of groups and subfolders for batch release. Groups and subfolders are attached
/// with the Add calls, read back by int index and detached with RemoveGroup. AsyncCommit takes the
/// vault and a parent folder, while AsyncCommitContents takes only the vault.
/// </summary>
public static class IReleasableFolderHelper
{
    public static void AddGroup(this IReleasableFolder releasablefolderIntf, IReleasableGroup argGroup )
    {
        object i = argGroup;
        releasablefolderIntf.AddGroup(i);
    }
    public static void AddSubFolder(this IReleasableFolder releasablefolderIntf, IReleasableFolder argSubfolder )
    {
        object i = argSubfolder;
        releasablefolderIntf.AddSubFolder(i);
    }
    public static void AsyncCommit(this IReleasableFolder releasablefolderIntf, IEDMS_Vault argVault, IReleasableFolder argParentFolder )
    {
        // Both arguments are stored in declaration order, so the call below receives the vault
        // first and the parent folder second.
        object i = argVault, j = argParentFolder;
        releasablefolderIntf.AsyncCommit(i, j);
    }
    public static void AsyncCommitContents(this IReleasableFolder releasablefolderIntf, IEDMS_Vault argVault )
    {
        object i = argVault;
        releasablefolderIntf.AsyncCommitContents(i);
    }
    public static IReleasableGroup CreateGroup(this IReleasableFolder releasablefolderIntf)
    {
        // Returns null if the newly created object does not implement IReleasableGroup. Callers
        // that go on to add releasables should check for that.
        return releasablefolderIntf.Internal_CreateGroup() as IReleasableGroup;
    }
    public static IReleasableGroup GetGroup(this IReleasableFolder releasablefolderIntf, int argI )
    {
        // argI is an int position passed through unchanged, as in GetSubFolder below. Bounds are
        // left to the wrapped member.
        return releasablefolderIntf.Internal_GetGroup(argI) as IReleasableGroup;
    }
    public static IReleasableFolder GetSubFolder(this IReleasableFolder releasablefolderIntf, int argI )
    {
        return releasablefolderIntf.Internal_GetSubFolder(argI) as IReleasableFolder;
    }
    public static void RemoveGroup(this IReleasableFolder releasablefolderIntf, IReleasableGroup argGroup )
    {
        object i = argGroup;
        releasablefolderIntf.RemoveGroup(i);
    }
}
/// <summary>
/// Group-level counterpart of the folder helpers. Releasables are added, removed, fetched by index
/// or looked up by name string. The group commits with the same vault and parent-folder pair that a
/// folder uses.
/// </summary>
public static class IReleasableGroupHelper
{
    public static void AddReleasable(this IReleasableGroup releasablegroupIntf, IReleasable argReleasable )
    {
        object i = argReleasable;
        releasablegroupIntf.AddReleasable(i);
    }
    public static void AsyncCommit(this IReleasableGroup releasablegroupIntf, IEDMS_Vault argVault, IReleasableFolder argParentFolder )
    {
        object i = argVault, j = argParentFolder;
        releasablegroupIntf.AsyncCommit(i, j);
    }
    public static IReleasable GetReleasable(this IReleasableGroup releasablegroupIntf, int argI )
    {
        return releasablegroupIntf.Internal_GetReleasable(argI) as IReleasable;
    }
    public static IReleasable ReleasableByName(this IReleasableGroup releasablegroupIntf, string argName )
    {
        // Narrows the found releasable to IReleasable. A name with no match, or a result of
        // another type, gives null here, as long as the wrapped member returns rather than throws.
        return releasablegroupIntf.Internal_ReleasableByName(argName) as IReleasable;
    }
    public static void RemoveReleasable(this IReleasableGroup releasablegroupIntf, IReleasable argReleasable )
    {
        object i = argReleasable;
        releasablegroupIntf.RemoveReleasable(i);
    }
}
/// <summary>
/// Top of the batch-release API. TopFolder returns the root folder and CreateFolder returns a new
/// one, both typed as IReleasableFolder. A listener can be read back and replaced through the Get
/// and Set pair.
/// </summary>
public static class IBatchReleaseHelper
{
    public static IReleasableFolder CreateFolder(this IBatchRelease batchreleaseIntf)
    {
        return batchreleaseIntf.Internal_CreateFolder() as IReleasableFolder;
    }
    public static IBatchReleaseListener GetListener(this IBatchRelease batchreleaseIntf)
    {
        return batchreleaseIntf.Internal_GetListener() as IBatchReleaseListener;
    }
    public static void SetListener(this IBatchRelease batchreleaseIntf, IBatchReleaseListener argValue )
    {
        object i = argValue;
        // The listener is passed as object. GetListener narrows what comes back to
        // IBatchReleaseListener, so an object of another type reads back as null.
        batchreleaseIntf.SetListener(i);
    }
    public static IReleasableFolder TopFolder(this IBatchRelease batchreleaseIntf)
    {
        return batchreleaseIntf.Internal_TopFolder() as IReleasableFolder;
    }
}
public static class IAspectViewHelper
{
    /// <summary>
    /// Sets vault, item and revision together in one call. They are boxed as i, j and q and
    /// forwarded in that order.
    /// </summary>
    public static void SetState(this IAspectView aspectviewIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision )
    {
        object i = argVault, j = argItem, q = argRevision;
        aspectviewIntf.SetState(i, j, q);
    }
    public static void ReceiveNotification(this IAspectView aspectviewIntf, IVaultExplorerNotification argNotification )
    {
        object i = argNotification;
        aspectviewIntf.ReceiveNotification(i);
    }
}
/// <summary>
/// A transmitter can send a notification up to a manager or out to subscribers.
/// SetNotificationManager hands over an IVEN_Manager. All three methods pass their argument as
/// object.
/// </summary>
public static class INotificationTransmiterHelper
{
    public static void TransmitToManager(this INotificationTransmiter notificationtransmiterIntf, IVaultExplorerNotification argNotification )
    {
        object i = argNotification;
        notificationtransmiterIntf.TransmitToManager(i);
    }
    public static void TransmitToSubscribers(this INotificationTransmiter notificationtransmiterIntf, IVaultExplorerNotification argNotification )
    {
        object i = argNotification;
        notificationtransmiterIntf.TransmitToSubscribers(i);
    }
    public static void SetNotificationManager(this INotificationTransmiter notificationtransmiterIntf, IVEN_Manager argNotificationManager )
    {
        object i = argNotificationManager;
        notificationtransmiterIntf.SetNotificationManager(i);
    }
}
/// <summary>
/// Takes the same vault, item and revision as the aspect view's SetState, plus an IEDM_AsyncContext
/// that is boxed as r and forwarded fourth.
/// </summary>
public static class IRevisionDetailsFrameHelper
{
    public static void SetState(this IRevisionDetailsFrame revisiondetailsframeIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision, IEDM_AsyncContext argSavedState )
    {
        object i = argVault, j = argItem, q = argRevision, r = argSavedState;
        revisiondetailsframeIntf.SetState(i, j, q, r);
    }
}
/// <summary>
/// Two accessors on an external revision details frame. Each returns null when the underlying
/// object does not implement the requested interface.
/// </summary>
public static class IExternalRevisionDetailsFrameHelper
{
    public static IRevisionDetailsFrame GetRevisionDetailsFrame(this IExternalRevisionDetailsFrame externalrevisiondetailsframeIntf)
    {
        return externalrevisiondetailsframeIntf.Internal_GetRevisionDetailsFrame() as IRevisionDetailsFrame;
    }
    public static IReleasedItemForm_ModalAction_FactoriesAccessible GetReleasedItemForm_ModalAction_FactoriesAccessible(this IExternalRevisionDetailsFrame externalrevisiondetailsframeIntf)
    {
        return externalrevisiondetailsframeIntf.Internal_GetReleasedItemForm_ModalAction_FactoriesAccessible() as IReleasedItemForm_ModalAction_FactoriesAccessible;
    }
}
/// <summary>
/// Read-only accessors on a notification. The sender is narrowed to IVEN_Broadcaster and the
/// context to IEDM_AsyncContext, and each comes back as null on a type mismatch.
/// </summary>
public static class IVaultExplorerNotificationHelper
{
    public static IVEN_Broadcaster GetSender(this IVaultExplorerNotification vaultexplorernotificationIntf)
    {
        return vaultexplorernotificationIntf.Internal_GetSender() as IVEN_Broadcaster;
    }
    public static IEDMS_Vault GetVault(this IVaultExplorerNotification vaultexplorernotificationIntf)
    {
        return vaultexplorernotificationIntf.Internal_GetVault() as IEDMS_Vault;
    }
    public static IEDM_AsyncContext GetContext(this IVaultExplorerNotification vaultexplorernotificationIntf)
    {
        return vaultexplorernotificationIntf.Internal_GetContext() as IEDM_AsyncContext;
    }
}
/// <summary>
/// Passes a notification to the broadcaster as object, with no filtering or copying in this helper.
/// </summary>
public static class IVEN_BroadcasterHelper
{
    public static void BroadcastNotification(this IVEN_Broadcaster ven_broadcasterIntf, IVaultExplorerNotification argNotification )
    {
        object i = argNotification;
        ven_broadcasterIntf.BroadcastNotification(i);
    }
}
/// <summary>
/// DispatchNotification and ReceiveNotification look alike from here: each boxes the notification
/// and forwards it. Any difference in routing lies in the wrapped members, not in this class.
/// </summary>
public static class IVEN_ManagerHelper
{
    public static void DispatchNotification(this IVEN_Manager ven_managerIntf, IVaultExplorerNotification argNotification )
    {
        object i = argNotification;
        ven_managerIntf.DispatchNotification(i);
    }
    public static void ReceiveNotification(this IVEN_Manager ven_managerIntf, IVaultExplorerNotification argNotification )
    {
        object i = argNotification;
        ven_managerIntf.ReceiveNotification(i);
    }
}
/// <summary>
/// Returns the two factories exposed through the accessor interface. Each cast yields null
/// independently, so one factory can be present while the other is null.
/// </summary>
public static class IReleasedItemForm_ModalAction_FactoriesAccessibleHelper
{
    public static IReleasedItemFormFactory GetReleasedItemFormFactory(this IReleasedItemForm_ModalAction_FactoriesAccessible releaseditemform_modalaction_factoriesaccessibleIntf)
    {
        return releaseditemform_modalaction_factoriesaccessibleIntf.Internal_GetReleasedItemFormFactory() as IReleasedItemFormFactory;
    }
    public static IModalActionFactory GetModalActionFactory(this IReleasedItemForm_ModalAction_FactoriesAccessible releaseditemform_modalaction_factoriesaccessibleIntf)
    {
        return releaseditemform_modalaction_factoriesaccessibleIntf.Internal_GetModalActionFactory() as IModalActionFactory;
    }
}
/// <summary>
/// Works with a tag's subtags: read or replace by index, append, and look up by a GUID string.
/// SetSubTag keeps argIndex as an int and boxes only the record.
/// </summary>
public static class IULB_TagHelper
{
    public static IULB_Tag GetSubTag(this IULB_Tag ulb_tagIntf, int argIndex )
    {
        return ulb_tagIntf.Internal_GetSubTag(argIndex) as IULB_Tag;
    }
    public static void SetSubTag(this IULB_Tag ulb_tagIntf, int argIndex, IULB_Tag argRecord )
    {
        object i = argRecord;
        ulb_tagIntf.SetSubTag(argIndex, i);
    }
    public static void AddSubTag(this IULB_Tag ulb_tagIntf, IULB_Tag argRecord )
    {
        object i = argRecord;
        ulb_tagIntf.AddSubTag(i);
    }
    public static IULB_Tag FindTag(this IULB_Tag ulb_tagIntf, string argGUID )
    {
        return ulb_tagIntf.Internal_FindTag(argGUID) as IULB_Tag;
    }
}
/// <summary>
/// This result type and the two that follow share one shape: get or set the whole list as
/// IInterfaceList, read the first element, or look one up by GUID string. The first-element and
/// by-GUID getters narrow to the element type and return null when nothing of that type comes back.
/// </summary>
public static class IULB_TagFamiliesResultHelper
{
    public static IInterfaceList GetTagFamilies(this IULB_TagFamiliesResult ulb_tagfamiliesresultIntf)
    {
        return ulb_tagfamiliesresultIntf.Internal_GetTagFamilies() as IInterfaceList;
    }
    public static void SetTagFamilies(this IULB_TagFamiliesResult ulb_tagfamiliesresultIntf, IInterfaceList argValue )
    {
        object i = argValue;
        ulb_tagfamiliesresultIntf.SetTagFamilies(i);
    }
    public static IULB_TagFamily GetFirstTagFamily(this IULB_TagFamiliesResult ulb_tagfamiliesresultIntf)
    {
        return ulb_tagfamiliesresultIntf.Internal_GetFirstTagFamily() as IULB_TagFamily;
    }
    public static IULB_TagFamily GetTagFamilyByGUID(this IULB_TagFamiliesResult ulb_tagfamiliesresultIntf, string argGUID )
    {
        return ulb_tagfamiliesresultIntf.Internal_GetTagFamilyByGUID(argGUID) as IULB_TagFamily;
    }
}
/// <summary>
/// Same shape as the tag-family result, but for tags. The list setter passes the whole
/// IInterfaceList as one object.
/// </summary>
public static class IULB_TagsResultHelper
{
    public static IInterfaceList GetTags(this IULB_TagsResult ulb_tagsresultIntf)
    {
        return ulb_tagsresultIntf.Internal_GetTags() as IInterfaceList;
    }
    public static void SetTags(this IULB_TagsResult ulb_tagsresultIntf, IInterfaceList argValue )
    {
        object i = argValue;
        ulb_tagsresultIntf.SetTags(i);
    }
    public static IULB_Tag GetFirstTag(this IULB_TagsResult ulb_tagsresultIntf)
    {
        return ulb_tagsresultIntf.Internal_GetFirstTag() as IULB_Tag;
    }
    public static IULB_Tag GetTagByGUID(this IULB_TagsResult ulb_tagsresultIntf, string argGUID )
    {
        return ulb_tagsresultIntf.Internal_GetTagByGUID(argGUID) as IULB_Tag;
    }
}
/// <summary>
/// Same shape again, for item tags. The elements are narrowed to IULB_ItemTag rather than IULB_Tag.
/// </summary>
public static class IULB_ItemTagsResultHelper
{
    public static IInterfaceList GetItemTags(this IULB_ItemTagsResult ulb_itemtagsresultIntf)
    {
        return ulb_itemtagsresultIntf.Internal_GetItemTags() as IInterfaceList;
    }
    public static void SetItemTags(this IULB_ItemTagsResult ulb_itemtagsresultIntf, IInterfaceList argValue )
    {
        object i = argValue;
        ulb_itemtagsresultIntf.SetItemTags(i);
    }
    public static IULB_ItemTag GetFirstItemTag(this IULB_ItemTagsResult ulb_itemtagsresultIntf)
    {
        return ulb_itemtagsresultIntf.Internal_GetFirstItemTag() as IULB_ItemTag;
    }
    public static IULB_ItemTag GetItemTagByGUID(this IULB_ItemTagsResult ulb_itemtagsresultIntf, string argGUID )
    {
        return ulb_itemtagsresultIntf.Internal_GetItemTagByGUID(argGUID) as IULB_ItemTag;
    }
}
/// <summary>
/// Folder-level counterpart of IAspectPluginHelper. It narrows the folder types list to IStrings.
/// </summary>
public static class IFolderAspectPluginHelper
{
    public static IStrings FolderTypes(this IFolderAspectPlugin folderaspectpluginIntf)
    {
        return folderaspectpluginIntf.Internal_FolderTypes() as IStrings;
    }
}
/// <summary>
/// Returns the enumerator's current element as IFolderAspectPlugin, or null when it has another
/// type.
/// </summary>
public static class IFolderAspectPluginEnumeratorHelper
{
    public static IFolderAspectPlugin Item(this IFolderAspectPluginEnumerator folderaspectpluginenumeratorIntf)
    {
        return folderaspectpluginenumeratorIntf.Internal_Item() as IFolderAspectPlugin;
    }
}
/// <summary>
/// Execute copies both ref arguments into object locals and lets the form change them. It then
/// narrows them back into the caller's variables and returns the form's bool unchanged.
/// </summary>
public static class IReleasedItemFormHelper
{
    public static bool Execute(this IReleasedItemForm releaseditemformIntf, ref IULB_Item argItem, ref IULB_ItemRevision argRevision )
    {
        object i = argItem, j = argRevision;
        bool val = releaseditemformIntf.Execute(ref i, ref j);
// The write-back happens whatever val is. If the form leaves an object of another type in either
// slot, the caller's variable becomes null. For example, a revision replaced by a non-revision
// object reads back as null.
argItem = i as IULB_Item;
argRevision = j as IULB_ItemRevision;
return val;
    }
}
/// <summary>
/// Modal action accessors cover the current folder, the folder-selection handler, the action result
/// and the currently chosen GUIDs.
/// </summary>
public static class IModalActionHelper
{
    public static IULB_Folder GetCurrentFolder(this IModalAction modalactionIntf)
    {
        return modalactionIntf.Internal_GetCurrentFolder() as IULB_Folder;
    }
    public static IFolderSelectionHandler GetOnFolderSelectionChange(this IModalAction modalactionIntf)
    {
        return modalactionIntf.Internal_GetOnFolderSelectionChange() as IFolderSelectionHandler;
    }
    public static void SetOnFolderSelectionChange(this IModalAction modalactionIntf, IFolderSelectionHandler argValue )
    {
        object i = argValue;
        modalactionIntf.SetOnFolderSelectionChange(i);
    }
    public static TModalActionResult GetModalActionResult(this IModalAction modalactionIntf)
    {
        // A direct cast is used because as cannot produce a value type such as an enum.
        return (TModalActionResult)modalactionIntf.Internal_GetModalActionResult();
    }
    public static void SetModalActionResult(this IModalAction modalactionIntf, TModalActionResult argValue )
    {
        // The enum goes over as its underlying int value, and GetModalActionResult turns that int
        // back into TModalActionResult.
        int i = (int)argValue;
        modalactionIntf.SetModalActionResult(i);
    }
    /// <summary>
    /// Returns void, so any result has to come back through the IStrings the caller passes in. The
    /// same holds for GetCurrentItemRevisionGUIDs.
    /// </summary>
    public static void GetCurrentItemGUIDs(this IModalAction modalactionIntf, IStrings argItemGUIDs )
    {
        object i = argItemGUIDs;
        modalactionIntf.GetCurrentItemGUIDs(i);
    }
    public static void GetCurrentItemRevisionGUIDs(this IModalAction modalactionIntf, IStrings argItemRevisionGUIDs )
    {
        object i = argItemRevisionGUIDs;
        modalactionIntf.GetCurrentItemRevisionGUIDs(i);
    }
}
/// <summary>
/// Folder details frame accessors: current vault and folder (settable), current item, revision and
/// lists of each, browse options, and factories for a released-item form and a folder modal action.
/// </summary>
public static class IFolderDetailsFrameHelper
{
    public static void SetCurrentVault(this IFolderDetailsFrame folderdetailsframeIntf, IEDMS_Vault argValue )
    {
        object i = argValue;
        folderdetailsframeIntf.SetCurrentVault(i);
    }
    public static IEDMS_Vault GetCurrentVault(this IFolderDetailsFrame folderdetailsframeIntf)
    {
        return folderdetailsframeIntf.Internal_GetCurrentVault() as IEDMS_Vault;
    }
    public static void SetCurrentFolder(this IFolderDetailsFrame folderdetailsframeIntf, IULB_Folder argValue )
    {
        object i = argValue;
        folderdetailsframeIntf.SetCurrentFolder(i);
    }
    public static IULB_Folder GetCurrentFolder(this IFolderDetailsFrame folderdetailsframeIntf)
    {
        return folderdetailsframeIntf.Internal_GetCurrentFolder() as IULB_Folder;
    }
    public static TBrowseItemsOptionSet GetBrowseItemsOption(this IFolderDetailsFrame folderdetailsframeIntf )
    {
        // The raw option value is unpacked by SetHelper.GetEnumSet with width 8 and wrapped in a
        // new TBrowseItemsOptionSet. IVaultExplorerForm passes the same 8 for this enum in both
        // directions, so the masks line up.
        return new TBrowseItemsOptionSet(SetHelper<TBrowseItemsOption>.GetEnumSet(folderdetailsframeIntf.Internal_GetBrowseItemsOption(), 8));
    }
    public static IULB_Item GetCurrentItem(this IFolderDetailsFrame folderdetailsframeIntf)
    {
        return folderdetailsframeIntf.Internal_GetCurrentItem() as IULB_Item;
    }
    public static IULB_ItemRevision GetCurrentRevision(this IFolderDetailsFrame folderdetailsframeIntf)
    {
        return folderdetailsframeIntf.Internal_GetCurrentRevision() as IULB_ItemRevision;
    }
    public static IReleasedItemForm CreateReleasedItemForm(this IFolderDetailsFrame folderdetailsframeIntf, TReleasedItemFormType argFormType, IEDMS_Vault argVault )
    {
        // The form type enum is passed as its int value and the vault as object. A result that is
        // not an IReleasedItemForm comes back as null.
        int i = (int)argFormType;
        object j = argVault;
        return folderdetailsframeIntf.Internal_CreateReleasedItemForm(i, j) as IReleasedItemForm;
    }
    public static IFolderModalAction CreateFolderModalAction(this IFolderDetailsFrame folderdetailsframeIntf, TFolderModalActionType argActionType, IEDMS_Vault argVault, string argOriginalFolderGUID, IInterfaceList argList )
    {
        // Only the vault and the list are boxed; the GUID stays a string. The wrapped member
        // receives them in the order action type, vault, GUID, list.
        int i = (int)argActionType;
        object j = argVault, q = argList;
        return folderdetailsframeIntf.Internal_CreateFolderModalAction(i, j, argOriginalFolderGUID, q) as IFolderModalAction;
    }
    public static IInterfaceList GetCurrentItems(this IFolderDetailsFrame folderdetailsframeIntf)
    {
        return folderdetailsframeIntf.Internal_GetCurrentItems() as IInterfaceList;
    }
    public static IInterfaceList GetCurrentItemRevisions(this IFolderDetailsFrame folderdetailsframeIntf)
    {
        return folderdetailsframeIntf.Internal_GetCurrentItemRevisions() as IInterfaceList;
    }
}
/// <summary>
/// A folder aspect view is given its vault, folder and context through SetState and linked to its
/// parent frame through SetParentFolderDetailsFrame. Its state then reads back as single items and
/// revisions or as IInterfaceList collections.
/// </summary>
public static class IFolderAspectViewHelper
{
    public static void SetState(this IFolderAspectView folderaspectviewIntf, IEDMS_Vault argVault, IULB_Folder argFolder, IEDM_AsyncContext argContext )
    {
        object i = argVault, j = argFolder, q = argContext;
        folderaspectviewIntf.SetState(i, j, q);
    }
    public static IULB_Item GetState_Item(this IFolderAspectView folderaspectviewIntf)
    {
        return folderaspectviewIntf.Internal_GetState_Item() as IULB_Item;
    }
    public static IULB_ItemRevision GetState_Revision(this IFolderAspectView folderaspectviewIntf)
    {
        return folderaspectviewIntf.Internal_GetState_Revision() as IULB_ItemRevision;
    }
    public static void SetParentFolderDetailsFrame(this IFolderAspectView folderaspectviewIntf, IFolderDetailsFrame argFolderDetailsFrame )
    {
        object i = argFolderDetailsFrame;
        folderaspectviewIntf.SetParentFolderDetailsFrame(i);
    }
    public static void ReceiveNotification(this IFolderAspectView folderaspectviewIntf, IVaultExplorerNotification argNotification )
    {
        object i = argNotification;
        folderaspectviewIntf.ReceiveNotification(i);
    }
    public static IInterfaceList GetState_Items(this IFolderAspectView folderaspectviewIntf)
    {
        return folderaspectviewIntf.Internal_GetState_Items() as IInterfaceList;
    }
    public static IInterfaceList GetState_Revisions(this IFolderAspectView folderaspectviewIntf)
    {
        return folderaspectviewIntf.Internal_GetState_Revisions() as IInterfaceList;
    }
    /// <summary>
    /// Unlike the other members here, the out argument is forwarded as it is, with no object
    /// conversion. The bool result and the revision come straight from the wrapped call.
    /// </summary>
    public static bool GetHitRevision(this IFolderAspectView folderaspectviewIntf, int argX, int argY, out IULB_ItemRevision argRevision )
    {
        return folderaspectviewIntf.GetHitRevision(argX, argY, out argRevision);
    }
}
/// <summary>
/// Returns the external view's inner view, narrowed to IFolderAspectView.
/// </summary>
public static class IExternalFolderAspectViewHelper
{
    public static IFolderAspectView View(this IExternalFolderAspectView externalfolderaspectviewIntf)
    {
        return externalfolderaspectviewIntf.Internal_View() as IFolderAspectView;
    }
}
/// <summary>
/// Folder-level counterpart of IRevisionAspectManagerHelper. Here a view created by name comes back
/// as IExternalFolderAspectView, and its inner IFolderAspectView is reached through View.
/// </summary>
public static class IFolderAspectManagerHelper
{
    public static IExternalFolderAspectView CreateFolderAspectView(this IFolderAspectManager folderaspectmanagerIntf, string argFolderAspectName)
    {
        return folderaspectmanagerIntf.Internal_CreateFolderAspectView(argFolderAspectName) as IExternalFolderAspectView;
    }
    public static IFolderAspectPluginEnumerator GetFolderAspectViewEnumerator(this IFolderAspectManager folderaspectmanagerIntf)
    {
        return folderaspectmanagerIntf.Internal_GetFolderAspectViewEnumerator() as IFolderAspectPluginEnumerator;
    }
}
/// <summary>
/// Returns the inner frame of an external folder details frame, or null on a type mismatch.
/// </summary>
public static class IExternalFolderDetailsFrameHelper
{
    public static IFolderDetailsFrame GetFolderDetailsFrame(this IExternalFolderDetailsFrame externalfolderdetailsframeIntf)
    {
        return externalfolderdetailsframeIntf.Internal_GetFolderDetailsFrame() as IFolderDetailsFrame;
    }
}
/// <summary>
/// Boxes the vault, folder and parameters and forwards them in that order. This matches the
/// argument order of IFolderAspectView.SetState.
/// </summary>
public static class IFolderSelectionHandlerHelper
{
    public static void HandleEvent(this IFolderSelectionHandler folderselectionhandlerIntf, IEDMS_Vault argVault, IULB_Folder argFolder, IEDM_AsyncContext argParameters )
    {
        object i = argVault, j = argFolder, q = argParameters;
        folderselectionhandlerIntf.HandleEvent(i, j, q);
    }
}
/// <summary>
/// Vault explorer form accessors: current folder, vault, item and revision; selected GUIDs
/// collected into caller-supplied IStrings; the modal action and folder-selection handler; and flag
/// sets for visible panels and browse options.
/// </summary>
public static class IVaultExplorerFormHelper
{
    public static IULB_Folder CurrentFolder(this IVaultExplorerForm vaultexplorerformIntf)
    {
        return vaultexplorerformIntf.Internal_CurrentFolder() as IULB_Folder;
    }
    public static IEDMS_Vault CurrentVault(this IVaultExplorerForm vaultexplorerformIntf)
    {
        return vaultexplorerformIntf.Internal_CurrentVault() as IEDMS_Vault;
    }
    public static IULB_Item CurrentItem(this IVaultExplorerForm vaultexplorerformIntf)
    {
        return vaultexplorerformIntf.Internal_CurrentItem() as IULB_Item;
    }
    public static IULB_ItemRevision CurrentRevision(this IVaultExplorerForm vaultexplorerformIntf)
    {
        return vaultexplorerformIntf.Internal_CurrentRevision() as IULB_ItemRevision;
    }
    public static void GetSelectedItemGUIDs(this IVaultExplorerForm vaultexplorerformIntf, IStrings argItems )
    {
        object i = argItems;
        vaultexplorerformIntf.GetSelectedItemGUIDs(i);
    }
    public static void GetSelectedItemRevisionGUIDs(this IVaultExplorerForm vaultexplorerformIntf, IStrings argItemRevisons )
    {
        object i = argItemRevisons;
        vaultexplorerformIntf.GetSelectedItemRevisionGUIDs(i);
    }
    public static IModalAction GetModalAction(this IVaultExplorerForm vaultexplorerformIntf)
    {
        return vaultexplorerformIntf.Internal_GetModalAction() as IModalAction;
    }
    public static void SetModalAction(this IVaultExplorerForm vaultexplorerformIntf, IModalAction argValue )
    {
        object i = argValue;
        vaultexplorerformIntf.SetModalAction(i);
    }
    public static IFolderSelectionHandler GetFolderSelectionChange(this IVaultExplorerForm vaultexplorerformIntf)
    {
        return vaultexplorerformIntf.Internal_GetFolderSelectionChange() as IFolderSelectionHandler;
    }
    public static void SetFolderSelectionChange(this IVaultExplorerForm vaultexplorerformIntf, IFolderSelectionHandler argValue )
    {
        object i = argValue;
        vaultexplorerformIntf.SetFolderSelectionChange(i);
    }
    public static void SetVisiblePanels(this IVaultExplorerForm vaultexplorerformIntf, TVaultExplorerPanelsSet argVisiblePanels )
    {
        // The panel set becomes a mask through SetHelper.GetSetMask with width 7 and is wrapped in
        // a TransportSet for the untyped setter. GetVisiblePanels unpacks with the same 7.
        ITransportSet i = new TransportSet(SetHelper<TVaultExplorerPanels>.GetSetMask(argVisiblePanels, 7));
        vaultexplorerformIntf.SetVisiblePanels(i);
    }
    public static void SetBrowseItemsOption(this IVaultExplorerForm vaultexplorerformIntf, TBrowseItemsOptionSet argOptions )
    {
        // Packs the options with width 8, the same width that GetBrowseItemsOption below and on
        // IFolderDetailsFrame uses to unpack them.
        ITransportSet i = new TransportSet(SetHelper<TBrowseItemsOption>.GetSetMask(argOptions, 8));
        vaultexplorerformIntf.SetBrowseItemsOption(i);
    }
    public static TBrowseItemsOptionSet GetBrowseItemsOption(this IVaultExplorerForm vaultexplorerformIntf )
    {
        return new TBrowseItemsOptionSet(SetHelper<TBrowseItemsOption>.GetEnumSet(vaultexplorerformIntf.Internal_GetBrowseItemsOption(), 8));
    }
    public static TVaultExplorerPanelsSet GetVisiblePanels(this IVaultExplorerForm vaultexplorerformIntf )
    {
        return new TVaultExplorerPanelsSet(SetHelper<TVaultExplorerPanels>.GetEnumSet(vaultexplorerformIntf.Internal_GetVisiblePanels(), 7));
    }
    public static ICustomForm AsForm(this IVaultExplorerForm vaultexplorerformIntf)
    {
        // Returns the explorer as ICustomForm, or null when the underlying object does not
        // implement it.
        return vaultexplorerformIntf.Internal_AsForm() as ICustomForm;
    }
    /// <summary>
    /// This overload takes INotification, not the IVaultExplorerNotification taken by the aspect
    /// views and IVEN_Manager.
    /// </summary>
    public static void ReceiveNotification(this IVaultExplorerForm vaultexplorerformIntf, INotification argNotification )
    {
        object i = argNotification;
        vaultexplorerformIntf.ReceiveNotification(i);
    }
}
/// <summary>
/// Reads the item and revision carried by a folder selection-change notification. Either can come
/// back null on a type mismatch.
/// </summary>
public static class IVEN_Folder_ItemsSelectionChangedHelper
{
    public static IULB_Item GetItem(this IVEN_Folder_ItemsSelectionChanged ven_folder_itemsselectionchangedIntf)
    {
        return ven_folder_itemsselectionchangedIntf.Internal_GetItem() as IULB_Item;
    }
    public static IULB_ItemRevision GetRevision(this IVEN_Folder_ItemsSelectionChanged ven_folder_itemsselectionchangedIntf)
    {
        return ven_folder_itemsselectionchangedIntf.Internal_GetRevision() as IULB_ItemRevision;
    }
}
/// <summary>
/// Converts the raw refresh state to TFolderRefreshState with a direct cast, as for other enums in
/// this file.
/// </summary>
public static class IVEN_Folder_RefreshHelper
{
    public static TFolderRefreshState GetFolderRefreshState(this IVEN_Folder_Refresh ven_folder_refreshIntf)
    {
        return (TFolderRefreshState)ven_folder_refreshIntf.Internal_GetFolderRefreshState();
    }
}
/// <summary>
/// Converts the raw action code to TVaultActionNotification in the same way.
/// </summary>
public static class IVEN_Revision_VaultActionHelper
{
    public static TVaultActionNotification GetAction(this IVEN_Revision_VaultAction ven_revision_vaultactionIntf)
    {
        return (TVaultActionNotification)ven_revision_vaultactionIntf.Internal_GetAction();
    }
}
/// <summary>
/// Same refresh-state conversion as IVEN_Folder_RefreshHelper, applied to the revision-level
/// notification.
/// </summary>
public static class IVEN_Revision_RefreshFolderHelper
{
    public static TFolderRefreshState GetFolderRefreshState(this IVEN_Revision_RefreshFolder ven_revision_refreshfolderIntf)
    {
        return (TFolderRefreshState)ven_revision_refreshfolderIntf.Internal_GetFolderRefreshState();
    }
}
/// <summary>
/// Boxes the IWideStrings folder list and returns the wrapped member's bool unchanged.
/// </summary>
public static class IVEN_AddFolderListToForceRefreshHelper
{
    public static bool AddFoldersToList(this IVEN_AddFolderListToForceRefresh ven_addfolderlisttoforcerefreshIntf, IWideStrings argFoldersList )
    {
        object i = argFoldersList;
        return ven_addfolderlisttoforcerefreshIntf.AddFoldersToList(i);
    }
}
/// <summary>
/// The server returns the modal and simple explorer forms typed as IVaultExplorerForm. It sends
/// notifications to each form through separate calls.
/// </summary>
public static class IVaultExplorerServerHelper
{
    public static IVaultExplorerForm ModalVaultExplorer(this IVaultExplorerServer vaultexplorerserverIntf)
    {
        return vaultexplorerserverIntf.Internal_ModalVaultExplorer() as IVaultExplorerForm;
    }
    public static IVaultExplorerForm SimpleVaultExplorer(this IVaultExplorerServer vaultexplorerserverIntf)
    {
        return vaultexplorerserverIntf.Internal_SimpleVaultExplorer() as IVaultExplorerForm;
    }
    /// <summary>
    /// These notify methods take INotification, matching IVaultExplorerForm.ReceiveNotification
    /// rather than the IVaultExplorerNotification type.
    /// </summary>
    public static void NotifyModalVaultExplorer(this IVaultExplorerServer vaultexplorerserverIntf, INotification argNotification )
    {
        object i = argNotification;
        vaultexplorerserverIntf.NotifyModalVaultExplorer(i);
    }
    public static void NotifySimpleVaultExplorer(this IVaultExplorerServer vaultexplorerserverIntf, INotification argNotification )
    {
        object i = argNotification;
        vaultexplorerserverIntf.NotifySimpleVaultExplorer(i);
    }
}
/// <summary>
/// Typed get and set for a task's additional fields, held as IEDMS_TaskAttributeList.
/// </summary>
public static class IEDMS_TaskExtHelper
{
    public static void SetAdditionalFields(this IEDMS_TaskExt edms_taskextIntf, IEDMS_TaskAttributeList argValue )
    {
        object i = argValue;
        edms_taskextIntf.SetAdditionalFields(i);
    }
    public static IEDMS_TaskAttributeList GetAdditionalFields(this IEDMS_TaskExt edms_taskextIntf)
    {
        return edms_taskextIntf.Internal_GetAdditionalFields() as IEDMS_TaskAttributeList;
    }
}
public static class IEDMS_DictionaryWideStringHelper
{
    /// <summary>
    /// Reads a pair by int position and returns it as IEDMS_PairWideString. Bounds are left to
    /// Internal_GetPair.
    /// </summary>
    public static IEDMS_PairWideString GetPair(this IEDMS_DictionaryWideString edms_dictionarywidestringIntf, int argi )
    {
        return edms_dictionarywidestringIntf.Internal_GetPair(argi) as IEDMS_PairWideString;
    }
    /// <summary>
    /// Key and value strings pass through unchanged, and argIndex is filled by the wrapped call.
    /// The returned pair is narrowed to IEDMS_PairWideString and is null on a type mismatch.
    /// </summary>
    public static IEDMS_PairWideString NewPair(this IEDMS_DictionaryWideString edms_dictionarywidestringIntf, string argKey, string argValue, out int argIndex )
    {
        return edms_dictionarywidestringIntf.Internal_NewPair(argKey, argValue, out argIndex) as IEDMS_PairWideString;
    }
}
}

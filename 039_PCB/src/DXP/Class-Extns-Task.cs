/*
 * Gives typed access to a set of service, list and record interfaces whose own members exchange
 * values as plain object or int. Each static class adds extension methods to one interface.
 * Getters call the interface's Internal_ member and narrow the returned object with as. Setters
 * and actions widen the typed argument to object before passing it to the same-named interface
 * member, and enum properties cast between the enum and int. No class holds state: every method
 * makes a single call on the instance it extends and passes out parameters straight through, so
 * success and error text come only from the interface call.
 */
using System;

namespace DXP
{
    /// <summary>
    /// Managed-projects service wrapper. The Create methods return project, sharing and parameter
    /// objects of the same interface types that the Add, Update, Delete and Set methods accept.
    /// Every bool method reports its outcome through its result and argErrorMsg.
    /// </summary>
    public static class IEDMS_ManagedProjectsServiceHelper
    {
        public static IEDMS_ManagedProject CreateProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            // Internal_CreateProject hands back an untyped object; the typed view is applied on
            // the next line.
            object result = edms_managedprojectsserviceIntf.Internal_CreateProject();
            // as never throws: if the service returns null or an object that is not an
            // IEDMS_ManagedProject, the caller gets null, so check the result before using it.
            return result as IEDMS_ManagedProject;
        }

        public static bool AddProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProject argProject, out string argProjectGUID, out string argErrorMsg)
        {
            // Widening to object makes the call bind to the service's own AddProject. C# prefers
            // an applicable instance member over any extension method, so this wrapper does not
            // call itself.
            object value = argProject;
            // argProjectGUID and argErrorMsg are assigned by the service call alone; this wrapper
            // sets no defaults of its own.
            bool result = edms_managedprojectsserviceIntf.AddProject(value, out argProjectGUID, out argErrorMsg);
            return result;
        }

        public static bool UpdateProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProject argProject, out string argErrorMsg)
        {
            // Same widening as in AddProject; the project is sent as object and the service's bool
            // is returned unchanged.
            object value = argProject;
            bool result = edms_managedprojectsserviceIntf.UpdateProject(value, out argErrorMsg);
            return result;
        }

        public static bool DeleteProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProject argProject, out string argErrorMsg)
        {
            // Same pattern for deletion; whether the object must first have been added is decided
            // by the service, not here.
            object value = argProject;
            bool result = edms_managedprojectsserviceIntf.DeleteProject(value, out argErrorMsg);
            return result;
        }

        /// <summary>
        /// Fetches one project by position.
        /// </summary>
        public static IEDMS_ManagedProject GetProjects(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, int argIndex)
        {
            // argIndex is forwarded without any range check, so any bounds rule belongs to the
            // service. An object of another type comes back as null after the cast below.
            object result = edms_managedprojectsserviceIntf.Internal_GetProjects(argIndex);
            return result as IEDMS_ManagedProject;
        }

        /// <summary>
        /// The [Obsolete] attribute without a message or error flag warns callers but still lets
        /// them build. The item methods below mirror the project create, add, update and delete
        /// sequence for IEDMS_ManagedProjectItem.
        /// </summary>
        [Obsolete]
        public static IEDMS_ManagedProjectItem CreateProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            // Factory result narrowed with as; a null or mismatched object yields null.
            object result = edms_managedprojectsserviceIntf.Internal_CreateProjectItem();
            return result as IEDMS_ManagedProjectItem;
        }

        [Obsolete]
        public static bool AddProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectItem argProjectItem, out string argProjectItemGUID, out string argErrorMsg)
        {
            // The item is widened to object so the service's own AddProjectItem is called. The new
            // item's GUID comes back in argProjectItemGUID.
            object value = argProjectItem;
            bool result = edms_managedprojectsserviceIntf.AddProjectItem(value, out argProjectItemGUID, out argErrorMsg);
            return result;
        }

        [Obsolete]
        public static bool UpdateProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectItem argProjectItem, out string argErrorMsg)
        {
            object value = argProjectItem;
            // Forwards the item as object; the bool and message are the service's.
            bool result = edms_managedprojectsserviceIntf.UpdateProjectItem(value, out argErrorMsg);
            return result;
        }

        [Obsolete]
        public static bool DeleteProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectItem argProjectItem, out string argErrorMsg)
        {
            object value = argProjectItem;
            // Forwards the item as object for deletion, returning the service's verdict unchanged.
            bool result = edms_managedprojectsserviceIntf.DeleteProjectItem(value, out argErrorMsg);
            return result;
        }

        /// <summary>
        /// Lists a project's items by project GUID and returns them as an IInterfaceList rather
        /// than a typed collection.
        /// </summary>
        [Obsolete]
        public static IInterfaceList GetProjectItems(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, out string argErrorMsg)
        {
            // If the cast yields null, argErrorMsg still holds whatever the service assigned to
            // it.
            object result = edms_managedprojectsserviceIntf.Internal_GetProjectItems(argProjectGUID, out argErrorMsg);
            return result as IInterfaceList;
        }

        /// <summary>
        /// Creates a sharing record for use with AddSharing and DeleteSharing below.
        /// </summary>
        public static IEDMS_ManagedProjectSharing CreateProjectSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            // Untyped factory result, narrowed on the next line.
            object result = edms_managedprojectsserviceIntf.Internal_CreateProjectSharing();
            return result as IEDMS_ManagedProjectSharing;
        }

        public static bool AddSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectSharing argProjectSharing, out string argErrorMsg)
        {
            // The sharing record is widened to object so the call binds to the service's
            // AddSharing. No GUID is returned here, unlike AddProject.
            object value = argProjectSharing;
            bool result = edms_managedprojectsserviceIntf.AddSharing(value, out argErrorMsg);
            return result;
        }

        public static bool DeleteSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectSharing argProjectSharing, out string argErrorMsg)
        {
            object value = argProjectSharing;
            // Widened in the same way for removal; only a bool and a message come back.
            bool result = edms_managedprojectsserviceIntf.DeleteSharing(value, out argErrorMsg);
            return result;
        }

        /// <summary>
        /// Looks items up by both a project GUID and a project-item GUID, forwarded in that order.
        /// </summary>
        [Obsolete]
        public static IInterfaceList GetUserItems(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, string argProjectItemGUID, out string argErrorMsg)
        {
            // Both GUIDs pass through untouched; an empty or unknown GUID is left for the service
            // to judge.
            object result = edms_managedprojectsserviceIntf.Internal_GetUserItems(argProjectGUID, argProjectItemGUID, out argErrorMsg);
            return result as IInterfaceList;
        }

        [Obsolete]
        public static IEDMS_ManagedUserItem GetUserItemByProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectItemGUID, out string argErrorMsg)
        {
            // Looks up one user item by its project-item GUID; a missing or mismatched object
            // becomes null through as.
            object result = edms_managedprojectsserviceIntf.Internal_GetUserItemByProjectItem(argProjectItemGUID, out argErrorMsg);
            return result as IEDMS_ManagedUserItem;
        }

        [Obsolete]
        public static bool UpdateUserItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedUserItem argUserItem, out string argErrorMsg)
        {
            // The user item is widened to object so the service's UpdateUserItem is the member
            // called.
            object value = argUserItem;
            bool result = edms_managedprojectsserviceIntf.UpdateUserItem(value, out argErrorMsg);
            return result;
        }

        /// <summary>
        /// Reads the service's preferences object with no arguments.
        /// </summary>
        public static IEDMS_ManagedProjectsServicePreferences GetPreferences(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            // Narrowed to IEDMS_ManagedProjectsServicePreferences on the next line; null if the
            // type does not match.
            object result = edms_managedprojectsserviceIntf.Internal_GetPreferences();
            return result as IEDMS_ManagedProjectsServicePreferences;
        }

        /// <summary>
        /// Direct lookup by GUID, as an alternative to walking GetProjects by index.
        /// </summary>
        public static IEDMS_ManagedProject GetProjectByGUID(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, out string argErrorMsg)
        {
            // A null result after the cast is the only sign here that no project matched; any
            // details are in argErrorMsg.
            object result = edms_managedprojectsserviceIntf.Internal_GetProjectByGUID(argProjectGUID, out argErrorMsg);
            return result as IEDMS_ManagedProject;
        }

        /// <summary>
        /// Creates an empty parameter object, presumably to be placed in a list for
        /// SetProjectParameters.
        /// </summary>
        public static IEDMS_ManagedProjectParameter CreateProjectParameter(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            object result = edms_managedprojectsserviceIntf.Internal_CreateProjectParameter();
            return result as IEDMS_ManagedProjectParameter;
        }

        public static bool GetProjectParameters(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argParameterList, out string argErrorMsg)
        {
            // The method returns only a bool and a message, so the list the caller passes in is
            // the only channel for the parameters. It is widened to object before the call.
            object value = argParameterList;
            bool result = edms_managedprojectsserviceIntf.GetProjectParameters(argProjectGUID, value, out argErrorMsg);
            return result;
        }

        public static bool SetProjectParameters(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argParameterList, out string argErrorMsg)
        {
            // The caller's list is sent as object for the given project GUID; the service decides
            // how the list is applied.
            object value = argParameterList;
            bool result = edms_managedprojectsserviceIntf.SetProjectParameters(argProjectGUID, value, out argErrorMsg);
            return result;
        }

        public static bool GetProjectSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argSharingList, out string argErrorMsg)
        {
            // The sharing list is widened to object and handed over with the GUID; as with
            // GetProjectParameters, only a bool and a message come back.
            object value = argSharingList;
            bool result = edms_managedprojectsserviceIntf.GetProjectSharing(argProjectGUID, value, out argErrorMsg);
            return result;
        }

        public static bool SetProjectSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argSharingList, out string argErrorMsg)
        {
            // Writes the caller's sharing list for the project GUID, returning the service's bool
            // unchanged.
            object value = argSharingList;
            bool result = edms_managedprojectsserviceIntf.SetProjectSharing(argProjectGUID, value, out argErrorMsg);
            return result;
        }
    }

    /// <summary>
    /// Notification service wrapper: one method registers an events object, the other reads the
    /// active user names.
    /// </summary>
    public static class IEDMS_NotificationServiceHelper
    {
        public static void SetEvents(this IEDMS_NotificationService edms_notificationserviceIntf, IEDMS_NotificationServiceEvents argEvents)
        {
            // The events object is widened to object so the service's own SetEvents receives it.
            // Nothing is returned, so this wrapper cannot report failure.
            object value = argEvents;
            edms_notificationserviceIntf.SetEvents(value);
        }

        public static IStrings GetActiveUsers(this IEDMS_NotificationService edms_notificationserviceIntf)
        {
            // Narrowed to IStrings on the next line; any other result becomes null.
            object result = edms_notificationserviceIntf.Internal_GetActiveUsers();
            return result as IStrings;
        }
    }

    /// <summary>
    /// Lock service wrapper with a single pass-through.
    /// </summary>
    public static class IEDMS_SimpleLockServiceHelper
    {
        public static bool GetLocks(this IEDMS_SimpleLockService edms_simplelockserviceIntf, string argGroupName, out IInterfaceList argLocks, out string argErrorMsg)
        {
            // The group name and both out values pass straight through; argLocks is already typed,
            // so no cast is applied.
            bool result = edms_simplelockserviceIntf.GetLocks(argGroupName, out argLocks, out argErrorMsg);
            return result;
        }
    }

    /// <summary>
    /// Adds a typed GetTags to a library item.
    /// </summary>
    public static class IEDMS_LibraryItemHelper
    {
        public static IEDMS_Tags GetTags(this IEDMS_LibraryItem edms_libraryitemIntf)
        {
            // The tags object is narrowed to IEDMS_Tags; a null or mismatched value yields null.
            object result = edms_libraryitemIntf.Internal_GetTags();
            return result as IEDMS_Tags;
        }
    }

    /// <summary>
    /// Indexed reading and appending for a library item collection.
    /// </summary>
    public static class IEDMS_LibraryItemsHelper
    {
        public static IEDMS_LibraryItem GetLibraryItem(this IEDMS_LibraryItems edms_libraryitemsIntf, int argIndex)
        {
            // argIndex is forwarded unchecked, and the result is narrowed to IEDMS_LibraryItem.
            object result = edms_libraryitemsIntf.Internal_GetLibraryItem(argIndex);
            return result as IEDMS_LibraryItem;
        }

        public static void Add(this IEDMS_LibraryItems edms_libraryitemsIntf, IEDMS_LibraryItem argLibraryItem)
        {
            // The item is widened to object for the collection's own Add. No result is returned,
            // so duplicates or failures are not visible here.
            object value = argLibraryItem;
            edms_libraryitemsIntf.Add(value);
        }
    }

    /// <summary>
    /// Library service wrapper. CreateItem, GetItems, GetTags and GetTagsByRevisionId already have
    /// typed out parameters and simply forward. AddOrUpdateTag, RemoveTags and UpdateItemTags widen
    /// an argument to object, and CreateTag and CreateTags narrow a factory result.
    /// </summary>
    public static class IEDMS_LibraryServiceHelper
    {
        public static bool CreateItem(this IEDMS_LibraryService edms_libraryserviceIntf, string argRevisionId, out IEDMS_LibraryItem argItem, out string argErrorMsg)
        {
            // argItem and argErrorMsg are assigned by the service; the revision id is passed
            // unchanged.
            bool result = edms_libraryserviceIntf.CreateItem(argRevisionId, out argItem, out argErrorMsg);
            return result;
        }

        public static bool GetItems(this IEDMS_LibraryService edms_libraryserviceIntf, out IEDMS_LibraryItems argItems, out string argErrorMsg)
        {
            // Plain forward: the items collection and message come straight from the service.
            bool result = edms_libraryserviceIntf.GetItems(out argItems, out argErrorMsg);
            return result;
        }

        public static bool AddOrUpdateTag(this IEDMS_LibraryService edms_libraryserviceIntf, IEDMS_Tag argTag, out IEDMS_Tag argResultTag, out string argErrorMsg)
        {
            // The tag to send is widened to object. The service's resulting tag arrives separately
            // in argResultTag, so callers should use that value rather than argTag afterwards.
            object value = argTag;
            bool result = edms_libraryserviceIntf.AddOrUpdateTag(value, out argResultTag, out argErrorMsg);
            return result;
        }

        public static bool GetTags(this IEDMS_LibraryService edms_libraryserviceIntf, out IEDMS_Tags argTags, out string argErrorMsg)
        {
            // Plain forward of the service's full tag set and message.
            bool result = edms_libraryserviceIntf.GetTags(out argTags, out argErrorMsg);
            return result;
        }

        public static bool RemoveTags(this IEDMS_LibraryService edms_libraryserviceIntf, IEDMS_Tags argTags, out string argErrorMsg)
        {
            // The tag collection to remove is passed as object; the bool and message are the
            // service's.
            object value = argTags;
            bool result = edms_libraryserviceIntf.RemoveTags(value, out argErrorMsg);
            return result;
        }

        public static bool UpdateItemTags(this IEDMS_LibraryService edms_libraryserviceIntf, string argLibraryItemID, IEDMS_Tags argTags, out string argErrorMsg)
        {
            // The item id and the widened tag collection are forwarded in that order.
            object value = argTags;
            bool result = edms_libraryserviceIntf.UpdateItemTags(argLibraryItemID, value, out argErrorMsg);
            return result;
        }

        public static bool GetTagsByRevisionId(this IEDMS_LibraryService edms_libraryserviceIntf, string argRevisionID, out IEDMS_Tags argTags, out string argErrorMsg)
        {
            // Plain forward keyed by revision id; argTags comes straight from the service.
            bool result = edms_libraryserviceIntf.GetTagsByRevisionId(argRevisionID, out argTags, out argErrorMsg);
            return result;
        }

        public static IEDMS_Tag CreateTag(this IEDMS_LibraryService edms_libraryserviceIntf)
        {
            // Creates one tag, narrowed with as; a null or mismatched object yields null.
            object result = edms_libraryserviceIntf.Internal_CreateTag();
            return result as IEDMS_Tag;
        }

        public static IEDMS_Tags CreateTags(this IEDMS_LibraryService edms_libraryserviceIntf)
        {
            // Creates an empty tag collection, for example to hold tags for RemoveTags or
            // UpdateItemTags.
            object result = edms_libraryserviceIntf.Internal_CreateTags();
            return result as IEDMS_Tags;
        }
    }

    /// <summary>
    /// Mask colour accessors for an object associated with a bitmap.
    /// </summary>
    public static class IAssociatedWithBitmapHelper
    {
        public static int GetBitmapFileMaskColor(this IAssociatedWithBitmap associatedwithbitmapIntf)
        {
            // The colour is an int on both sides, so unlike the other getters this one needs no
            // cast.
            int result = associatedwithbitmapIntf.Internal_GetBitmapFileMaskColor();
            return result;
        }

        public static void SetBitmapFileMaskColor(this IAssociatedWithBitmap associatedwithbitmapIntf, int argValue)
        {
            // Copied into a local and forwarded unchanged; no range check is made on the colour
            // value.
            int value = argValue;
            associatedwithbitmapIntf.SetBitmapFileMaskColor(value);
        }
    }

    /// <summary>
    /// Lets a report output transformation load from an options reader and save to an options
    /// writer.
    /// </summary>
    public static class IReportOutputTransformationHelper
    {
        public static void Import_FromOptionsReader(this IReportOutputTransformation reportoutputtransformationIntf, IOptionsReader argOptionsReader)
        {
            // The reader is widened to object so the transformation's own Import_FromOptionsReader
            // is called.
            object value = argOptionsReader;
            reportoutputtransformationIntf.Import_FromOptionsReader(value);
        }

        public static void Export_ToOptionsWriter(this IReportOutputTransformation reportoutputtransformationIntf, IOptionsWriter argOptionsWriter)
        {
            // The writer is widened to object in the same way for export.
            object value = argOptionsWriter;
            reportoutputtransformationIntf.Export_ToOptionsWriter(value);
        }
    }

    /// <summary>
    /// Same import and export pair for report output options, plus indexed and factory access to
    /// transformations.
    /// </summary>
    public static class IReportOutputOptionsHelper
    {
        public static void Import_FromOptionsReader(this IReportOutputOptions reportoutputoptionsIntf, IOptionsReader argOptionsReader)
        {
            object value = argOptionsReader;
            // Reader widened to object and forwarded; nothing is returned.
            reportoutputoptionsIntf.Import_FromOptionsReader(value);
        }

        public static void Export_ToOptionsWriter(this IReportOutputOptions reportoutputoptionsIntf, IOptionsWriter argOptionsWriter)
        {
            object value = argOptionsWriter;
            // Writer widened to object and forwarded.
            reportoutputoptionsIntf.Export_ToOptionsWriter(value);
        }

        public static IReportOutputTransformation GetAvailableTransformations(this IReportOutputOptions reportoutputoptionsIntf, int argIndex)
        {
            // argIndex is forwarded unchecked; the result is narrowed to
            // IReportOutputTransformation, or null.
            object result = reportoutputoptionsIntf.Internal_GetAvailableTransformations(argIndex);
            return result as IReportOutputTransformation;
        }

        public static IReportOutputTransformation AddOutputTransformation(this IReportOutputOptions reportoutputoptionsIntf)
        {
            // Takes no argument and returns the transformation object the options produce,
            // narrowed with as.
            object result = reportoutputoptionsIntf.Internal_AddOutputTransformation();
            return result as IReportOutputTransformation;
        }
    }

    /// <summary>
    /// Event channel wrapper. All three methods return void, so argErrorMsg is the only failure
    /// signal.
    /// </summary>
    public static class IEDMS_EDSHelper
    {
        public static void PostEvents(this IEDMS_EDS edms_edsIntf, string argChannelName, IStrings argEvents, int argDelayTime, out string argErrorMsg)
        {
            // The events list is widened to object; the channel name and delay pass through as
            // given, with no check on a negative or zero delay.
            object value = argEvents;
            edms_edsIntf.PostEvents(argChannelName, value, argDelayTime, out argErrorMsg);
        }

        public static void ProcessEvents(this IEDMS_EDS edms_edsIntf, IStrings argMessageIDs, out string argErrorMsg)
        {
            // The message ids are sent as object; the outcome appears only in argErrorMsg.
            object value = argMessageIDs;
            edms_edsIntf.ProcessEvents(value, out argErrorMsg);
        }

        public static void ReadEvents(this IEDMS_EDS edms_edsIntf, int argMessageCount, string argListenerName, string argXAppID, string argXAppName, string argComputerName, IInterfaceList argMessageList, out string argErrorMsg)
        {
            // Every filter value passes through unchanged. Because the method is void, messages
            // read can only arrive through the caller's argMessageList, which is sent as object.
            object value = argMessageList;
            edms_edsIntf.ReadEvents(argMessageCount, argListenerName, argXAppID, argXAppName, argComputerName, value, out argErrorMsg);
        }
    }

    /// <summary>
    /// Search options wrapper: get or set the current condition, or create boolean, strict or
    /// wildcard condition objects.
    /// </summary>
    public static class IEDM_RawSearchBaseOptionsHelper
    {
        public static IEDM_SearchCondition GetCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            // The stored condition is narrowed to IEDM_SearchCondition, or null if none or of
            // another type.
            object result = edm_rawsearchbaseoptionsIntf.Internal_GetCondition();
            return result as IEDM_SearchCondition;
        }

        public static void SetCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf, IEDM_SearchCondition argValue)
        {
            object value = argValue;
            // The condition is widened to object and stored; a null argument is forwarded as is.
            edm_rawsearchbaseoptionsIntf.SetCondition(value);
        }

        public static IEDM_SearchConditionBooleanQuery CreateBooleanCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            object result = edm_rawsearchbaseoptionsIntf.Internal_CreateBooleanCondition();
            // Factory for a boolean condition; each Create method narrows to its own condition
            // interface.
            return result as IEDM_SearchConditionBooleanQuery;
        }

        public static IEDM_SearchConditionStrictQuery CreateStrictCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            object result = edm_rawsearchbaseoptionsIntf.Internal_CreateStrictCondition();
            // Same factory pattern for a strict condition.
            return result as IEDM_SearchConditionStrictQuery;
        }

        public static IEDM_SearchConditionWildcardQuery CreateWildcardCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            object result = edm_rawsearchbaseoptionsIntf.Internal_CreateWildcardCondition();
            // Same factory pattern for a wildcard condition.
            return result as IEDM_SearchConditionWildcardQuery;
        }
    }

    /// <summary>
    /// Holds the result of an asynchronous parameter search.
    /// </summary>
    public static class IEDM_AsyncRawSearchParametersResultHelper
    {
        public static IEDM_RawSearchParametersResult GetResult(this IEDM_AsyncRawSearchParametersResult edm_asyncrawsearchparametersresultIntf)
        {
            // Returns null after the as cast if no result of that type has been set yet.
            object result = edm_asyncrawsearchparametersresultIntf.Internal_GetResult();
            return result as IEDM_RawSearchParametersResult;
        }

        public static void SetResult(this IEDM_AsyncRawSearchParametersResult edm_asyncrawsearchparametersresultIntf, IEDM_RawSearchParametersResult argValue)
        {
            // The result is widened to object and stored on the async holder.
            object value = argValue;
            edm_asyncrawsearchparametersresultIntf.SetResult(value);
        }
    }

    /// <summary>
    /// Component record: a revision plus symbol, footprint and simulation lists, each with a get
    /// and set pair.
    /// </summary>
    public static class IULB_ComponentHelper
    {
        public static IULB_ItemRevision GetRevision(this IULB_Component ulb_componentIntf)
        {
            // Narrowed to IULB_ItemRevision; null if absent or mismatched.
            object result = ulb_componentIntf.Internal_GetRevision();
            return result as IULB_ItemRevision;
        }

        public static IInterfaceList GetSymbols(this IULB_Component ulb_componentIntf)
        {
            // The symbol, footprint and simulation getters each return an untyped IInterfaceList,
            // not a typed list.
            object result = ulb_componentIntf.Internal_GetSymbols();
            return result as IInterfaceList;
        }

        public static IInterfaceList GetFootprints(this IULB_Component ulb_componentIntf)
        {
            object result = ulb_componentIntf.Internal_GetFootprints();
            return result as IInterfaceList;
        }

        public static void SetRevision(this IULB_Component ulb_componentIntf, IULB_ItemRevision argValue)
        {
            object value = argValue;
            // The revision is widened to object before being stored.
            ulb_componentIntf.SetRevision(value);
        }

        public static void SetSymbols(this IULB_Component ulb_componentIntf, IInterfaceList argValue)
        {
            object value = argValue;
            // The list is widened to object; whether it is copied or kept by reference depends on
            // the component.
            ulb_componentIntf.SetSymbols(value);
        }

        public static void SetFootprints(this IULB_Component ulb_componentIntf, IInterfaceList argValue)
        {
            object value = argValue;
            ulb_componentIntf.SetFootprints(value);
        }

        /// <summary>
        /// Simulations follow the same get and set pattern as symbols and footprints.
        /// </summary>
        public static IInterfaceList GetSimulations(this IULB_Component ulb_componentIntf)
        {
            object result = ulb_componentIntf.Internal_GetSimulations();
            return result as IInterfaceList;
        }

        public static void SetSimulations(this IULB_Component ulb_componentIntf, IInterfaceList argValue)
        {
            object value = argValue;
            // The list is widened to object and stored.
            ulb_componentIntf.SetSimulations(value);
        }
    }

    /// <summary>
    /// Result set of components, offering the whole list, the first entry or a lookup by GUID.
    /// </summary>
    public static class IULB_ComponentsResultHelper
    {
        public static IInterfaceList GetComponents(this IULB_ComponentsResult ulb_componentsresultIntf)
        {
            object result = ulb_componentsresultIntf.Internal_GetComponents();
            // The full list is returned as IInterfaceList.
            return result as IInterfaceList;
        }

        public static void SetComponents(this IULB_ComponentsResult ulb_componentsresultIntf, IInterfaceList argValue)
        {
            object value = argValue;
            // Replaces the list by passing it as object.
            ulb_componentsresultIntf.SetComponents(value);
        }

        public static IULB_Component GetFirstComponent(this IULB_ComponentsResult ulb_componentsresultIntf)
        {
            // Narrowed to IULB_Component; an empty result can only show up here as null.
            object result = ulb_componentsresultIntf.Internal_GetFirstComponent();
            return result as IULB_Component;
        }

        public static IULB_Component GetComponentByGUID(this IULB_ComponentsResult ulb_componentsresultIntf, string argGUID)
        {
            // GUID forwarded unchanged; no match or a mismatched type yields null.
            object result = ulb_componentsresultIntf.Internal_GetComponentByGUID(argGUID);
            return result as IULB_Component;
        }
    }

    /// <summary>
    /// Attribute list with access by index and by name.
    /// </summary>
    public static class IEMDS_AttributeListHelper
    {
        public static IEMDS_Attribute Get_Attribute(this IEMDS_AttributeList emds_attributelistIntf, int argi)
        {
            // argi is an index forwarded unchecked to the list.
            object result = emds_attributelistIntf.Internal_Get_Attribute(argi);
            return result as IEMDS_Attribute;
        }

        public static IEMDS_Attribute FindAttribute(this IEMDS_AttributeList emds_attributelistIntf, string argttributeName)
        {
            // The name is passed as given, with no trimming or case change here.
            object result = emds_attributelistIntf.Internal_FindAttribute(argttributeName);
            return result as IEMDS_Attribute;
        }
    }

    /// <summary>
    /// Task base: state and type are carried as ints by the interface and exposed as enums here,
    /// with a stream list alongside.
    /// </summary>
    public static class IEDMS_TaskBaseHelper
    {
        public static TTaskStateType GetTaskState(this IEDMS_TaskBase edms_taskbaseIntf)
        {
            // The interface gives the state as an int, cast to the enum on the next line.
            int result = edms_taskbaseIntf.Internal_GetTaskState();
            // An int-to-enum cast does not check the value: an int with no matching TTaskStateType
            // member becomes an unnamed enum value rather than throwing.
            return ((TTaskStateType)(result));
        }

        public static TTaskType GetTaskType(this IEDMS_TaskBase edms_taskbaseIntf)
        {
            // Same unchecked cast for the task type; an unknown number passes through as an
            // unnamed TTaskType.
            int result = edms_taskbaseIntf.Internal_GetTaskType();
            return ((TTaskType)(result));
        }

        public static void SetTaskState(this IEDMS_TaskBase edms_taskbaseIntf, TTaskStateType argValue)
        {
            // The enum is converted to its underlying int for the interface, so an undefined enum
            // value is sent as its raw number.
            int value = ((int)(argValue));
            edms_taskbaseIntf.SetTaskState(value);
        }

        public static void SetTaskType(this IEDMS_TaskBase edms_taskbaseIntf, TTaskType argValue)
        {
            // The task type is converted to int the same way.
            int value = ((int)(argValue));
            edms_taskbaseIntf.SetTaskType(value);
        }

        public static IEDMS_TaskStreamList GetStreamList(this IEDMS_TaskBase edms_taskbaseIntf)
        {
            // Narrowed to IEDMS_TaskStreamList; null if absent or mismatched.
            object result = edms_taskbaseIntf.Internal_GetStreamList();
            return result as IEDMS_TaskStreamList;
        }

        public static void SetStreamList(this IEDMS_TaskBase edms_taskbaseIntf, IEDMS_TaskStreamList argTaskStreamList)
        {
            // The stream list is widened to object and stored.
            object value = argTaskStreamList;
            edms_taskbaseIntf.SetStreamList(value);
        }
    }

    /// <summary>
    /// Converts the task's transport set of user action types into a typed set.
    /// </summary>
    public static class IEDMS_TaskBaseExtHelper
    {
        public static TTaskUserActionTypeSet GetUserActionTypes(this IEDMS_TaskBaseExt edms_taskbaseextIntf)
        {
            // The interface returns an ITransportSet rather than an object, so no as cast is used.
            ITransportSet transportSet = edms_taskbaseextIntf.Internal_GetUserActionTypes();
            // SetHelper.GetEnumSet receives the transport set and the constant 8, and its result
            // is wrapped in a new TTaskUserActionTypeSet. Each call builds a fresh set.
            return new TTaskUserActionTypeSet(SetHelper<TTaskUserActionType>.GetEnumSet(transportSet, 8));
        }
    }

    /// <summary>
    /// Operation node holding sub-operations and parameters, reachable by index or by GUID.
    /// </summary>
    public static class IULB_OperationHelper
    {
        public static IULB_Operation GetSubOperation(this IULB_Operation ulb_operationIntf, int argIndex)
        {
            // argIndex forwarded unchecked; the child comes back as IULB_Operation or null.
            object result = ulb_operationIntf.Internal_GetSubOperation(argIndex);
            return result as IULB_Operation;
        }

        public static void SetSubOperation(this IULB_Operation ulb_operationIntf, int argIndex, IULB_Operation argRecord)
        {
            // Index first, then the record widened to object, matching the interface's argument
            // order.
            object value = argRecord;
            ulb_operationIntf.SetSubOperation(argIndex, value);
        }

        public static void AddSubOperation(this IULB_Operation ulb_operationIntf, IULB_Operation argRecord)
        {
            object value = argRecord;
            // Appends a child by passing it as object.
            ulb_operationIntf.AddSubOperation(value);
        }

        public static IULB_Operation FindOperation(this IULB_Operation ulb_operationIntf, string argGUID)
        {
            // Searches by GUID; the scope of the search is set by the operation itself.
            object result = ulb_operationIntf.Internal_FindOperation(argGUID);
            return result as IULB_Operation;
        }

        public static IULB_OperationParameter GetParameter(this IULB_Operation ulb_operationIntf, int argi)
        {
            // argi is an index forwarded unchecked; the result is narrowed to
            // IULB_OperationParameter.
            object result = ulb_operationIntf.Internal_GetParameter(argi);
            return result as IULB_OperationParameter;
        }

        public static IULB_OperationParameter GetParameterByGUID(this IULB_Operation ulb_operationIntf, string argGUID)
        {
            // A GUID with no match, or an object of another type, yields null.
            object result = ulb_operationIntf.Internal_GetParameterByGUID(argGUID);
            return result as IULB_OperationParameter;
        }

        public static void AddOperationParameter(this IULB_Operation ulb_operationIntf, IULB_OperationParameter argParameter)
        {
            object value = argParameter;
            // The parameter is widened to object and appended.
            ulb_operationIntf.AddOperationParameter(value);
        }
    }

    /// <summary>
    /// Operations result set, parallel to IULB_ComponentsResultHelper.
    /// </summary>
    public static class IULB_OperationsResultHelper
    {
        public static IInterfaceList GetOperations(this IULB_OperationsResult ulb_operationsresultIntf)
        {
            object result = ulb_operationsresultIntf.Internal_GetOperations();
            // The whole list is returned as IInterfaceList.
            return result as IInterfaceList;
        }

        public static void SetOperations(this IULB_OperationsResult ulb_operationsresultIntf, IInterfaceList argValue)
        {
            object value = argValue;
            // Replaces the list by passing it as object.
            ulb_operationsresultIntf.SetOperations(value);
        }

        public static IULB_Operation GetFirstOperation(this IULB_OperationsResult ulb_operationsresultIntf)
        {
            // Null if the result holds no operation of that type.
            object result = ulb_operationsresultIntf.Internal_GetFirstOperation();
            return result as IULB_Operation;
        }

        public static IULB_Operation GetOperationByGUID(this IULB_OperationsResult ulb_operationsresultIntf, string argGUID)
        {
            // GUID forwarded unchanged; no match yields null.
            object result = ulb_operationsresultIntf.Internal_GetOperationByGUID(argGUID);
            return result as IULB_Operation;
        }
    }

    /// <summary>
    /// Typed Clone for a single task attribute.
    /// </summary>
    public static class IEDMS_TaskAttributeHelper
    {
        public static IEDMS_TaskAttribute Clone(this IEDMS_TaskAttribute edms_taskattributeIntf)
        {
            // The copy returned by Internal_Clone is narrowed back to IEDMS_TaskAttribute.
            object result = edms_taskattributeIntf.Internal_Clone();
            return result as IEDMS_TaskAttribute;
        }
    }

    /// <summary>
    /// Task attribute list: create, read by index, find by GUID and clone.
    /// </summary>
    public static class IEDMS_TaskAttributeListHelper
    {
        public static IEDMS_TaskAttribute NewAttribute(this IEDMS_TaskAttributeList edms_taskattributelistIntf, string argName, string argValue, out int argIndex)
        {
            // argIndex is filled by the list with the new attribute's position; name and value
            // pass through unchanged.
            object result = edms_taskattributelistIntf.Internal_NewAttribute(argName, argValue, out argIndex);
            return result as IEDMS_TaskAttribute;
        }

        public static IEDMS_TaskAttribute GetAttribute(this IEDMS_TaskAttributeList edms_taskattributelistIntf, int argi)
        {
            // argi is an index forwarded without a range check.
            object result = edms_taskattributelistIntf.Internal_GetAttribute(argi);
            return result as IEDMS_TaskAttribute;
        }

        public static IEDMS_TaskAttribute FindAttribute(this IEDMS_TaskAttributeList edms_taskattributelistIntf, string argGUID, out int argIndex)
        {
            // Besides the attribute, argIndex reports its position as set by the list, even when
            // the attribute comes back null.
            object result = edms_taskattributelistIntf.Internal_FindAttribute(argGUID, out argIndex);
            return result as IEDMS_TaskAttribute;
        }

        public static IEDMS_TaskAttributeList Clone(this IEDMS_TaskAttributeList edms_taskattributelistIntf)
        {
            // The copy is narrowed to IEDMS_TaskAttributeList.
            object result = edms_taskattributelistIntf.Internal_Clone();
            return result as IEDMS_TaskAttributeList;
        }
    }

    /// <summary>
    /// Group data record whose object type is an int on the interface and a TGroupDataType enum
    /// here.
    /// </summary>
    public static class IEDMS_TaskAssignmentRuleGroupDataHelper
    {
        public static void SetObjectType(this IEDMS_TaskAssignmentRuleGroupData edms_taskassignmentrulegroupdataIntf, TGroupDataType argValue)
        {
            // Enum to int; an undefined TGroupDataType value is sent as its raw number.
            int value = ((int)(argValue));
            edms_taskassignmentrulegroupdataIntf.SetObjectType(value);
        }

        public static TGroupDataType GetObjectType(this IEDMS_TaskAssignmentRuleGroupData edms_taskassignmentrulegroupdataIntf)
        {
            // int to enum without validation; an unknown number becomes an unnamed TGroupDataType.
            int result = edms_taskassignmentrulegroupdataIntf.Internal_GetObjectType();
            return ((TGroupDataType)(result));
        }

        public static IEDMS_TaskAssignmentRuleGroupData Clone(this IEDMS_TaskAssignmentRuleGroupData edms_taskassignmentrulegroupdataIntf)
        {
            // The copy is narrowed back to the record's own interface.
            object result = edms_taskassignmentrulegroupdataIntf.Internal_Clone();
            return result as IEDMS_TaskAssignmentRuleGroupData;
        }
    }

    /// <summary>
    /// Group data list with the same index, find, new and clone pattern as the task attribute list.
    /// </summary>
    public static class IEDMS_TaskAssignmentRuleGroupDataListHelper
    {
        public static IEDMS_TaskAssignmentRuleGroupData GetGroupData(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf, int argi)
        {
            // argi is forwarded unchecked; the result is narrowed or null.
            object result = edms_taskassignmentrulegroupdatalistIntf.Internal_GetGroupData(argi);
            return result as IEDMS_TaskAssignmentRuleGroupData;
        }

        public static IEDMS_TaskAssignmentRuleGroupData FindGroupData(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf, string argGUID, out int argIndex)
        {
            // argIndex is set by the list alongside the lookup.
            object result = edms_taskassignmentrulegroupdatalistIntf.Internal_FindGroupData(argGUID, out argIndex);
            return result as IEDMS_TaskAssignmentRuleGroupData;
        }

        public static IEDMS_TaskAssignmentRuleGroupData NewGroupData(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf, out int argIndex)
        {
            // The list creates the entry and reports its position through argIndex.
            object result = edms_taskassignmentrulegroupdatalistIntf.Internal_NewGroupData(out argIndex);
            return result as IEDMS_TaskAssignmentRuleGroupData;
        }

        public static IEDMS_TaskAssignmentRuleGroupDataList Clone(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf)
        {
            // The cloned list is narrowed back to IEDMS_TaskAssignmentRuleGroupDataList.
            object result = edms_taskassignmentrulegroupdatalistIntf.Internal_Clone();
            return result as IEDMS_TaskAssignmentRuleGroupDataList;
        }
    }

    /// <summary>
    /// A rule group exposes its group data list and can be cloned.
    /// </summary>
    public static class IEDMS_TaskAssignmentRuleGroupHelper
    {
        public static IEDMS_TaskAssignmentRuleGroupDataList GetData(this IEDMS_TaskAssignmentRuleGroup edms_taskassignmentrulegroupIntf)
        {
            // The group's data list is narrowed to IEDMS_TaskAssignmentRuleGroupDataList.
            object result = edms_taskassignmentrulegroupIntf.Internal_GetData();
            return result as IEDMS_TaskAssignmentRuleGroupDataList;
        }

        public static IEDMS_TaskAssignmentRuleGroup Clone(this IEDMS_TaskAssignmentRuleGroup edms_taskassignmentrulegroupIntf)
        {
            // The cloned group is narrowed back to its interface; null if the type differs.
            object result = edms_taskassignmentrulegroupIntf.Internal_Clone();
            return result as IEDMS_TaskAssignmentRuleGroup;
        }
    }

    /// <summary>
    /// Rule group list with index, find, new and clone access, like the lists above.
    /// </summary>
    public static class IEDMS_TaskAssignmentRuleGroupListHelper
    {
        public static IEDMS_TaskAssignmentRuleGroup GetRuleGroup(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf, int argi)
        {
            // argi is forwarded unchecked; the result is narrowed or null.
            object result = edms_taskassignmentrulegrouplistIntf.Internal_GetRuleGroup(argi);
            return result as IEDMS_TaskAssignmentRuleGroup;
        }

        public static IEDMS_TaskAssignmentRuleGroup FindRuleGroup(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf, string argGUID, out int argIndex)
        {
            // argIndex comes from the list's own search for the GUID.
            object result = edms_taskassignmentrulegrouplistIntf.Internal_FindRuleGroup(argGUID, out argIndex);
            return result as IEDMS_TaskAssignmentRuleGroup;
        }

        public static IEDMS_TaskAssignmentRuleGroup NewRuleGroup(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf, out int argIndex)
        {
            // The new group's position is returned through argIndex.
            object result = edms_taskassignmentrulegrouplistIntf.Internal_NewRuleGroup(out argIndex);
            return result as IEDMS_TaskAssignmentRuleGroup;
        }

        public static IEDMS_TaskAssignmentRuleGroupList Clone(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf)
        {
            // The cloned list is narrowed back to IEDMS_TaskAssignmentRuleGroupList.
            object result = edms_taskassignmentrulegrouplistIntf.Internal_Clone();
            return result as IEDMS_TaskAssignmentRuleGroupList;
        }
    }
}

/*
 * Typed extension methods over the SDK's interfaces, with one static helper class per interface.
 * Getters call an Internal_ member and narrow its result with the as operator, so a null result or
 * a result of another type comes back as null instead of throwing. Methods that take an interface
 * argument first store it in an object-typed local and pass that on. Enum-valued properties are
 * converted to and from int by plain casts that do no range check. Out parameters are either
 * forwarded directly or received into locals and then copied out, converted to an enum or set type
 * where needed. The helper classes hold no fields, so any state lives behind the wrapped
 * interfaces.
 */
namespace DXP
{
    using System;

    /* InterfaceHelpers */

    public static class IDXPMessageSubItemHelper
    {

        /// <summary>
        /// Fetches the sub-item at argIndex through Internal_GetItem and passes the index on
        /// unchecked, so the valid range is whatever the underlying member accepts; a null result
        /// or one that is not an IDXPMessageSubItem yields null.
        /// </summary>
        public static IDXPMessageSubItem GetItem(this IDXPMessageSubItem dxpmessagesubitemIntf, int argIndex)
        {
            return dxpmessagesubitemIntf.Internal_GetItem(argIndex) as IDXPMessageSubItem;
        }

    }

    public static class IDXPMessageItemDetailsHelper
    {

        /// <summary>
        /// The returned root is itself an IDXPMessageSubItem, so the GetItem helper above can be
        /// called on it to reach its sub-items by index; null when Internal_GetRootItem gives back
        /// nothing of that type.
        /// </summary>
        public static IDXPMessageSubItem GetRootItem(this IDXPMessageItemDetails dxpmessageitemdetailsIntf)
        {
            return dxpmessageitemdetailsIntf.Internal_GetRootItem() as IDXPMessageSubItem;
        }

    }

    public static class IProductInfoHelper
    {

        /// <summary>
        /// Null both when Internal_CustomSplash returns null and when it returns an object that
        /// does not implement IDXPSplash, so callers cannot tell these cases apart from the result
        /// alone.
        /// </summary>
        public static IDXPSplash CustomSplash(this IProductInfo productinfoIntf)
        {
            return productinfoIntf.Internal_CustomSplash() as IDXPSplash;
        }

        /// <summary>
        /// The handle arrives untyped from Internal_MainImageListHandle and is turned into a
        /// native-sized unsigned integer by UIntPtrHelper.FromObject rather than by a cast.
        /// </summary>
        public static nuint MainImageListHandle(this IProductInfo productinfoIntf)
        {
            return UIntPtrHelper.FromObject(productinfoIntf.Internal_MainImageListHandle());
        }

        /// <summary>
        /// The boolean result and both out values, the minimum days left and the info text, come
        /// straight from the product's own GetLicenseExpirationInfo call; this helper only retypes
        /// the list argument.
        /// </summary>
        public static bool GetLicenseExpirationInfo(this IProductInfo productinfoIntf, IInterfaceList argLicenseExpirationList, out int argMinDaysLeft, out string argInfo)
        {
            // Holding the list in an object local means the call below cannot bind back to this
            // extension method, whose parameter is the narrower IInterfaceList type; it must
            // resolve to a member that accepts object. The same pattern recurs in every setter and
            // argument-taking helper below.
            object i = argLicenseExpirationList;
            return productinfoIntf.GetLicenseExpirationInfo(i, out argMinDaysLeft, out argInfo);
        }

    }

    public static class IDXPExtensionManagerSettingsHelper
    {

        /// <summary>
        /// The raw int is cast to TUpdateCheckFrequency without validation, so an int that matches
        /// no declared member still comes back as an undefined enum value rather than raising an
        /// error.
        /// </summary>
        public static TUpdateCheckFrequency GetState_CheckFrequency(this IDXPExtensionManagerSettings dxpextensionmanagersettingsIntf)
        {
            return (TUpdateCheckFrequency)dxpextensionmanagersettingsIntf.Internal_GetState_CheckFrequency();
        }

        /// <summary>
        /// Inverse of GetState_CheckFrequency: the enum's numeric value is sent as an int, so a
        /// member declared with value 2 is passed on as 2.
        /// </summary>
        public static void SetState_CheckFrequency(this IDXPExtensionManagerSettings dxpextensionmanagersettingsIntf, TUpdateCheckFrequency argValue)
        {
            int i = (int)argValue;
            dxpextensionmanagersettingsIntf.SetState_CheckFrequency(i);
        }

    }

    public static class IDXPExtensionManagerHelper
    {

        /// <summary>
        /// Gives typed access to the extension manager's settings object, on which the
        /// CheckFrequency helpers above operate; null if the returned object is not an
        /// IDXPExtensionManagerSettings.
        /// </summary>
        public static IDXPExtensionManagerSettings GetState_Settings(this IDXPExtensionManager dxpextensionmanagerIntf)
        {
            return dxpextensionmanagerIntf.Internal_GetState_Settings() as IDXPExtensionManagerSettings;
        }

    }

    /// <summary>
    /// The three project operations share one shape: the file-name collection is retyped to object
    /// and the project's result is returned unchanged.
    /// </summary>
    public static class ICloudVCSVcsProjectHelper
    {

        /// <summary>
        /// Returns the project's boolean result as is; this helper adds no check of the file-name
        /// collection, including when it is null or empty.
        /// </summary>
        public static bool SaveToWorkingCopy(this ICloudVCSVcsProject cloudvcsvcsprojectIntf, IVcsFileNames argFileNames)
        {
            object i = argFileNames;
            return cloudvcsvcsprojectIntf.SaveToWorkingCopy(i);
        }

        public static bool RemoveFromWorkingCopy(this ICloudVCSVcsProject cloudvcsvcsprojectIntf, IVcsFileNames argFileNames)
        {
            object i = argFileNames;
            return cloudvcsvcsprojectIntf.RemoveFromWorkingCopy(i);
        }

        /// <summary>
        /// The comment string is forwarded untouched, and the int result is returned without
        /// interpretation; its meaning is set by the project object.
        /// </summary>
        public static int CommitWithDialog(this ICloudVCSVcsProject cloudvcsvcsprojectIntf, IVcsFileNames argFileNames, string argComment)
        {
            object i = argFileNames;
            return cloudvcsvcsprojectIntf.CommitWithDialog(i, argComment);
        }

    }

    /// <summary>
    /// The strict and wildcard query helpers both expose their condition's term through an
    /// identically shaped GetTerm, typed as IEDM_SearchConditionTerm.
    /// </summary>
    public static class IEDM_SearchConditionStrictQueryHelper
    {

        /// <summary>
        /// Null when Internal_GetTerm returns something that is not an IEDM_SearchConditionTerm.
        /// </summary>
        public static IEDM_SearchConditionTerm GetTerm(this IEDM_SearchConditionStrictQuery edm_searchconditionstrictqueryIntf)
        {
            return edm_searchconditionstrictqueryIntf.Internal_GetTerm() as IEDM_SearchConditionTerm;
        }

    }

    public static class IEDM_SearchConditionWildcardQueryHelper
    {

        public static IEDM_SearchConditionTerm GetTerm(this IEDM_SearchConditionWildcardQuery edm_searchconditionwildcardqueryIntf)
        {
            return edm_searchconditionwildcardqueryIntf.Internal_GetTerm() as IEDM_SearchConditionTerm;
        }

    }

    /// <summary>
    /// An item of a boolean query pairs a condition with an occur value. Its factories return
    /// strict, wildcard, range or nested boolean conditions, and a nested boolean condition can
    /// hold further items through AddItem, so conditions can be built to any depth.
    /// </summary>
    public static class IEDM_SearchConditionBooleanQueryItemHelper
    {

        public static IEDM_SearchCondition GetCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            return edm_searchconditionbooleanqueryitemIntf.Internal_GetCondition() as IEDM_SearchCondition;
        }

        /// <summary>
        /// Accepts any IEDM_SearchCondition, so a condition made by any of the factories below, or
        /// by the search options' factories, can be assigned here.
        /// </summary>
        public static void SetCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf, IEDM_SearchCondition argValue)
        {
            object i = argValue;
            edm_searchconditionbooleanqueryitemIntf.SetCondition(i);
        }

        /// <summary>
        /// Casts the stored int to TEDM_SearchConditionOccur with no range check, in the same way
        /// the check-frequency getter does.
        /// </summary>
        public static TEDM_SearchConditionOccur GetOccur(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            return (TEDM_SearchConditionOccur)edm_searchconditionbooleanqueryitemIntf.Internal_GetOccur();
        }

        /// <summary>
        /// Sends the enum's underlying numeric value as an int; GetOccur reverses this with a cast.
        /// </summary>
        public static void SetOccur(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf, TEDM_SearchConditionOccur argValue)
        {
            int i = (int)argValue;
            edm_searchconditionbooleanqueryitemIntf.SetOccur(i);
        }

        /// <summary>
        /// Returns a nested boolean query whose own items are added with
        /// IEDM_SearchConditionBooleanQueryHelper.AddItem; null if the result is not of that type.
        /// </summary>
        public static IEDM_SearchConditionBooleanQuery CreateBooleanCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            return edm_searchconditionbooleanqueryitemIntf.Internal_CreateBooleanCondition() as IEDM_SearchConditionBooleanQuery;
        }

        public static IEDM_SearchConditionStrictQuery CreateStrictCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            return edm_searchconditionbooleanqueryitemIntf.Internal_CreateStrictCondition() as IEDM_SearchConditionStrictQuery;
        }

        public static IEDM_SearchConditionWildcardQuery CreateWildcardCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            return edm_searchconditionbooleanqueryitemIntf.Internal_CreateWildcardCondition() as IEDM_SearchConditionWildcardQuery;
        }

        /// <summary>
        /// The range factory is offered here and on the raw search options, but not on the raw
        /// search base options helper further down.
        /// </summary>
        public static IEDM_SearchConditionRangeQuery CreateRangeCondition(this IEDM_SearchConditionBooleanQueryItem edm_searchconditionbooleanqueryitemIntf)
        {
            return edm_searchconditionbooleanqueryitemIntf.Internal_CreateRangeCondition() as IEDM_SearchConditionRangeQuery;
        }

    }

    /// <summary>
    /// Items of a boolean query are reached by index through GetItem and appended through AddItem.
    /// </summary>
    public static class IEDM_SearchConditionBooleanQueryHelper
    {

        /// <summary>
        /// The index is forwarded unchecked to Internal_GetItem; any bounds handling belongs to the
        /// query object.
        /// </summary>
        public static IEDM_SearchConditionBooleanQueryItem GetItem(this IEDM_SearchConditionBooleanQuery edm_searchconditionbooleanqueryIntf, int argIndex)
        {
            return edm_searchconditionbooleanqueryIntf.Internal_GetItem(argIndex) as IEDM_SearchConditionBooleanQueryItem;
        }

        /// <summary>
        /// Returns the item object handed back by Internal_AddItem, whose condition and occur are
        /// then filled in with the item helpers above.
        /// </summary>
        public static IEDM_SearchConditionBooleanQueryItem AddItem(this IEDM_SearchConditionBooleanQuery edm_searchconditionbooleanqueryIntf)
        {
            return edm_searchconditionbooleanqueryIntf.Internal_AddItem() as IEDM_SearchConditionBooleanQueryItem;
        }

    }

    /// <summary>
    /// The top of a raw search: a condition slot plus factories for strict, wildcard, range and
    /// boolean conditions, from which a condition tree can be started.
    /// </summary>
    public static class IEDM_RawSearchOptionsHelper
    {

        public static IEDM_SearchCondition GetCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            return edm_rawsearchoptionsIntf.Internal_GetCondition() as IEDM_SearchCondition;
        }

        /// <summary>
        /// The condition is retyped to object before the call, which keeps the call from binding
        /// back to this helper.
        /// </summary>
        public static void SetCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf, IEDM_SearchCondition argValue)
        {
            object i = argValue;
            edm_rawsearchoptionsIntf.SetCondition(i);
        }

        public static IEDM_SearchConditionBooleanQuery CreateBooleanCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            return edm_rawsearchoptionsIntf.Internal_CreateBooleanCondition() as IEDM_SearchConditionBooleanQuery;
        }

        public static IEDM_SearchConditionStrictQuery CreateStrictCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            return edm_rawsearchoptionsIntf.Internal_CreateStrictCondition() as IEDM_SearchConditionStrictQuery;
        }

        public static IEDM_SearchConditionWildcardQuery CreateWildcardCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            return edm_rawsearchoptionsIntf.Internal_CreateWildcardCondition() as IEDM_SearchConditionWildcardQuery;
        }

        public static IEDM_SearchConditionRangeQuery CreateRangeCondition(this IEDM_RawSearchOptions edm_rawsearchoptionsIntf)
        {
            return edm_rawsearchoptionsIntf.Internal_CreateRangeCondition() as IEDM_SearchConditionRangeQuery;
        }

    }

    /// <summary>
    /// A raw search result carries two indexed collections, search items and search filter fields,
    /// each with typed read and add helpers.
    /// </summary>
    public static class IEDM_RawSearchResultHelper
    {

        public static IEDM_SearchItem GetSearchItem(this IEDM_RawSearchResult edm_rawsearchresultIntf, int argIndex)
        {
            return edm_rawsearchresultIntf.Internal_GetSearchItem(argIndex) as IEDM_SearchItem;
        }

        /// <summary>
        /// Replaces the record at argIndex; the index is passed through unchecked, so its range is
        /// whatever the result object enforces.
        /// </summary>
        public static void SetSearchItem(this IEDM_RawSearchResult edm_rawsearchresultIntf, int argIndex, IEDM_SearchItem argRecord)
        {
            object i = argRecord;
            edm_rawsearchresultIntf.SetSearchItem(argIndex, i);
        }

        public static void AddSearchItem(this IEDM_RawSearchResult edm_rawsearchresultIntf, IEDM_SearchItem argRecord)
        {
            object i = argRecord;
            edm_rawsearchresultIntf.AddSearchItem(i);
        }

        /// <summary>
        /// Reads a filter field by index; null when the element is not an IEDM_SearchFilterField.
        /// </summary>
        public static IEDM_SearchFilterField GetSearchFilter(this IEDM_RawSearchResult edm_rawsearchresultIntf, int argIndex)
        {
            return edm_rawsearchresultIntf.Internal_GetSearchFilter(argIndex) as IEDM_SearchFilterField;
        }

        public static void AddSearchFilter(this IEDM_RawSearchResult edm_rawsearchresultIntf, IEDM_SearchFilterField argRecord)
        {
            object i = argRecord;
            edm_rawsearchresultIntf.AddSearchFilter(i);
        }

    }

    /// <summary>
    /// Wraps an asynchronous search whose outcome is a raw search result that can be read or
    /// assigned through the typed GetResult and SetResult.
    /// </summary>
    public static class IEDM_AsyncRawSearchResultHelper
    {

        public static IEDM_RawSearchResult GetResult(this IEDM_AsyncRawSearchResult edm_asyncrawsearchresultIntf)
        {
            // Null while Internal_GetResult returns null or any object that is not an
            // IEDM_RawSearchResult.
            return edm_asyncrawsearchresultIntf.Internal_GetResult() as IEDM_RawSearchResult;
        }

        public static void SetResult(this IEDM_AsyncRawSearchResult edm_asyncrawsearchresultIntf, IEDM_RawSearchResult argValue)
        {
            object i = argValue;
            edm_asyncrawsearchresultIntf.SetResult(i);
        }

    }

    /// <summary>
    /// Comment-thread display preferences for schematic and PCB documents; colours travel as plain
    /// ints, while alignment, pen style and font style are converted to their typed forms.
    /// </summary>
    public static class IEDMS_CommentsServicePreferencesHelper
    {

        /// <summary>
        /// Receives the three colours into locals and assigns the out parameters only after the
        /// call returns, so every out parameter is set even when the boolean result is false.
        /// </summary>
        public static bool SchCommentThreadColorSetDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, int argIndex, out int argColor, out int argColorGradient1, out int argColorGradient2)
        {
            int i, j, q;
            bool r = edms_commentsservicepreferencesIntf.SchCommentThreadColorSetDetails(argIndex, out i, out j, out q);
            argColor = i;
            argColorGradient1 = j;
            argColorGradient2 = q;
            return r;
        }

        /// <summary>
        /// Casts the stored int to TAlignment without checking that it names a declared member.
        /// </summary>
        public static TAlignment SchCommentThreadTextAlignment(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf)
        {
            return (TAlignment)edms_commentsservicepreferencesIntf.Internal_SchCommentThreadTextAlignment();
        }

        public static int SchCommentThreadTextColor(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf)
        {
            return edms_commentsservicepreferencesIntf.Internal_SchCommentThreadTextColor();
        }

        /// <summary>
        /// An empty TFontStyleSet is assigned first so that it can be encoded by
        /// SetHelper&lt;TFontStyle&gt;.GetSetMask into the transport set handed to the preferences
        /// call. After the call, the transport set is decoded again with GetEnumSet and the same
        /// width argument, and the result replaces the empty placeholder in argStyle.
        /// </summary>
        public static void SchCommentThreadFontDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out string argFontName, out int argSize, out TFontStyleSet argStyle)
        {
            argStyle = new TFontStyleSet();
            ITransportSet i = new TransportSet(SetHelper<TFontStyle>.GetSetMask(argStyle, 4));
            edms_commentsservicepreferencesIntf.SchCommentThreadFontDetails(out argFontName, out argSize, out i);
            argStyle = new TFontStyleSet(SetHelper<TFontStyle>.GetEnumSet(i, 4));
        }

        /// <summary>
        /// Line width is forwarded directly to the caller's out parameter, while colour and style
        /// go through int locals; the style is then cast to TPenStyle with no range check.
        /// </summary>
        public static void SchCommentThreadReferenceDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out int argLineColor, out int argLineWidth, out TPenStyle argLineStyle)
        {
            int i, j;
            edms_commentsservicepreferencesIntf.SchCommentThreadReferenceDetails(out i, out argLineWidth, out j);
            argLineColor = i;
            argLineStyle = (TPenStyle)j;
        }

        public static int PCBCommentThreadTextColor(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf)
        {
            return edms_commentsservicepreferencesIntf.Internal_PCBCommentThreadTextColor();
        }

        /// <summary>
        /// The PCB variant returns only colour and width, with no line style, unlike the schematic
        /// reference details above.
        /// </summary>
        public static void PCBCommentThreadReferenceDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out int argLineColor, out int argLineWidth)
        {
            int i;
            edms_commentsservicepreferencesIntf.PCBCommentThreadReferenceDetails(out i, out argLineWidth);
            argLineColor = i;
        }

        /// <summary>
        /// The alpha value is a float forwarded directly, while the colour goes through an int
        /// local.
        /// </summary>
        public static void PCBCommentThreadMaskAreaDetails(this IEDMS_CommentsServicePreferences edms_commentsservicepreferencesIntf, out int argAreaColor, out float argAreaAlpha)
        {
            int i;
            edms_commentsservicepreferencesIntf.PCBCommentThreadMaskAreaDetails(out i, out argAreaAlpha);
            argAreaColor = i;
        }

    }

    /// <summary>
    /// Exposes a managed project's parameter list as an IInterfaceList; null when the underlying
    /// object is not one.
    /// </summary>
    public static class IEDMS_ManagedProjectHelper
    {

        public static IInterfaceList GetParameters(this IEDMS_ManagedProject edms_managedprojectIntf)
        {
            return edms_managedprojectIntf.Internal_GetParameters() as IInterfaceList;
        }

    }

    /// <summary>
    /// Managed-project operations follow a create-then-submit pattern: a Create method builds an
    /// empty object, and Add, Update or Delete submit it, reporting success as a boolean with any
    /// error text in argErrorMsg. Members marked Obsolete produce a build warning wherever they are
    /// called.
    /// </summary>
    public static class IEDMS_ManagedProjectsServiceHelper
    {

        public static IEDMS_ManagedProject CreateProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            return edms_managedprojectsserviceIntf.Internal_CreateProject() as IEDMS_ManagedProject;
        }

        /// <summary>
        /// On success the new project's GUID comes back in argProjectGUID, and that GUID is the key
        /// taken by GetProjectByGUID and by the parameter and sharing methods below.
        /// </summary>
        public static bool AddProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProject argProject, out string argProjectGUID, out string argErrorMsg)
        {
            object i = argProject;
            return edms_managedprojectsserviceIntf.AddProject(i, out argProjectGUID, out argErrorMsg);
        }

        public static bool UpdateProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProject argProject, out string argErrorMsg)
        {
            object i = argProject;
            return edms_managedprojectsserviceIntf.UpdateProject(i, out argErrorMsg);
        }

        public static bool DeleteProject(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProject argProject, out string argErrorMsg)
        {
            object i = argProject;
            return edms_managedprojectsserviceIntf.DeleteProject(i, out argErrorMsg);
        }

        /// <summary>
        /// Reads one project by index; the index is not checked here, and a result of another type
        /// yields null.
        /// </summary>
        public static IEDMS_ManagedProject GetProjects(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, int argIndex)
        {
            return edms_managedprojectsserviceIntf.Internal_GetProjects(argIndex) as IEDMS_ManagedProject;
        }

        [Obsolete]
        public static IEDMS_ManagedProjectItem CreateProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            return edms_managedprojectsserviceIntf.Internal_CreateProjectItem() as IEDMS_ManagedProjectItem;
        }

        [Obsolete]
        public static bool AddProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectItem argProjectItem, out string argProjectItemGUID, out string argErrorMsg)
        {
            object i = argProjectItem;
            return edms_managedprojectsserviceIntf.AddProjectItem(i, out argProjectItemGUID, out argErrorMsg);
        }

        [Obsolete]
        public static bool UpdateProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectItem argProjectItem, out string argErrorMsg)
        {
            object i = argProjectItem;
            return edms_managedprojectsserviceIntf.UpdateProjectItem(i, out argErrorMsg);
        }

        [Obsolete]
        public static bool DeleteProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectItem argProjectItem, out string argErrorMsg)
        {
            object i = argProjectItem;
            return edms_managedprojectsserviceIntf.DeleteProjectItem(i, out argErrorMsg);
        }

        /// <summary>
        /// Returns null when the fetched list is not an IInterfaceList; argErrorMsg is filled by
        /// the service call whether or not the cast succeeds.
        /// </summary>
        [Obsolete]
        public static IInterfaceList GetProjectItems(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, out string argErrorMsg)
        {
            return edms_managedprojectsserviceIntf.Internal_GetProjectItems(argProjectGUID, out argErrorMsg) as IInterfaceList;
        }

        /// <summary>
        /// A sharing object made here is submitted with AddSharing or removed with DeleteSharing
        /// below.
        /// </summary>
        public static IEDMS_ManagedProjectSharing CreateProjectSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            return edms_managedprojectsserviceIntf.Internal_CreateProjectSharing() as IEDMS_ManagedProjectSharing;
        }

        public static bool AddSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectSharing argProjectSharing, out string argErrorMsg)
        {
            object i = argProjectSharing;
            return edms_managedprojectsserviceIntf.AddSharing(i, out argErrorMsg);
        }

        public static bool DeleteSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedProjectSharing argProjectSharing, out string argErrorMsg)
        {
            object i = argProjectSharing;
            return edms_managedprojectsserviceIntf.DeleteSharing(i, out argErrorMsg);
        }

        [Obsolete]
        public static IInterfaceList GetUserItems(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, string argProjectItemGUID, out string argErrorMsg)
        {
            return edms_managedprojectsserviceIntf.Internal_GetUserItems(argProjectGUID, argProjectItemGUID, out argErrorMsg) as IInterfaceList;
        }

        [Obsolete]
        public static IEDMS_ManagedUserItem GetUserItemByProjectItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectItemGUID, out string argErrorMsg)
        {
            return edms_managedprojectsserviceIntf.Internal_GetUserItemByProjectItem(argProjectItemGUID, out argErrorMsg) as IEDMS_ManagedUserItem;
        }

        [Obsolete]
        public static bool UpdateUserItem(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, IEDMS_ManagedUserItem argUserItem, out string argErrorMsg)
        {
            object i = argUserItem;
            return edms_managedprojectsserviceIntf.UpdateUserItem(i, out argErrorMsg);
        }

        public static IEDMS_ManagedProjectsServicePreferences GetPreferences(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            return edms_managedprojectsserviceIntf.Internal_GetPreferences() as IEDMS_ManagedProjectsServicePreferences;
        }

        /// <summary>
        /// Null when the service returns nothing of the project type for argProjectGUID, with
        /// argErrorMsg set by the service call.
        /// </summary>
        public static IEDMS_ManagedProject GetProjectByGUID(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, out string argErrorMsg)
        {
            return edms_managedprojectsserviceIntf.Internal_GetProjectByGUID(argProjectGUID, out argErrorMsg) as IEDMS_ManagedProject;
        }

        /// <summary>
        /// Creates a parameter object of the kind that the parameter lists passed to
        /// GetProjectParameters and SetProjectParameters carry.
        /// </summary>
        public static IEDMS_ManagedProjectParameter CreateProjectParameter(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf)
        {
            return edms_managedprojectsserviceIntf.Internal_CreateProjectParameter() as IEDMS_ManagedProjectParameter;
        }

        /// <summary>
        /// The caller supplies the list object, which is passed through as object along with the
        /// project GUID; the boolean result and error text are the service's own.
        /// </summary>
        public static bool GetProjectParameters(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argParameterList, out string argErrorMsg)
        {
            object i = argParameterList;
            return edms_managedprojectsserviceIntf.GetProjectParameters(argProjectGUID, i, out argErrorMsg);
        }

        public static bool SetProjectParameters(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argParameterList, out string argErrorMsg)
        {
            object i = argParameterList;
            return edms_managedprojectsserviceIntf.SetProjectParameters(argProjectGUID, i, out argErrorMsg);
        }

        /// <summary>
        /// Same shape as GetProjectParameters, but for sharing entries; the caller's list is handed
        /// to the service and success is reported as a boolean.
        /// </summary>
        public static bool GetProjectSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argSharingList, out string argErrorMsg)
        {
            object i = argSharingList;
            return edms_managedprojectsserviceIntf.GetProjectSharing(argProjectGUID, i, out argErrorMsg);
        }

        public static bool SetProjectSharing(this IEDMS_ManagedProjectsService edms_managedprojectsserviceIntf, string argProjectGUID, IInterfaceList argSharingList, out string argErrorMsg)
        {
            object i = argSharingList;
            return edms_managedprojectsserviceIntf.SetProjectSharing(argProjectGUID, i, out argErrorMsg);
        }

    }

    /// <summary>
    /// Event-sink registration and the list of active users for the notification service.
    /// </summary>
    public static class IEDMS_NotificationServiceHelper
    {

        /// <summary>
        /// Passes the events object as object; whether a null argument clears an existing sink is
        /// up to the service.
        /// </summary>
        public static void SetEvents(this IEDMS_NotificationService edms_notificationserviceIntf, IEDMS_NotificationServiceEvents argEvents)
        {
            object i = argEvents;
            edms_notificationserviceIntf.SetEvents(i);
        }

        /// <summary>
        /// Returns the active users as IStrings; null if the service returns another type.
        /// </summary>
        public static IStrings GetActiveUsers(this IEDMS_NotificationService edms_notificationserviceIntf)
        {
            return edms_notificationserviceIntf.Internal_GetActiveUsers() as IStrings;
        }

    }

    public static class IEDMS_SimpleLockServiceHelper
    {

        /// <summary>
        /// Forwards the group name and both out parameters unchanged and returns the boolean
        /// directly, with no retyping of arguments.
        /// </summary>
        public static bool GetLocks(this IEDMS_SimpleLockService edms_simplelockserviceIntf, string argGroupName, out IInterfaceList argLocks, out string argErrorMsg)
        {
            return edms_simplelockserviceIntf.GetLocks(argGroupName, out argLocks, out argErrorMsg);
        }

    }

    public static class IEDMS_LibraryItemHelper
    {

        /// <summary>
        /// Exposes an item's tags as IEDMS_Tags, the same collection type that the library
        /// service's tag methods take and return.
        /// </summary>
        public static IEDMS_Tags GetTags(this IEDMS_LibraryItem edms_libraryitemIntf)
        {
            return edms_libraryitemIntf.Internal_GetTags() as IEDMS_Tags;
        }

    }

    public static class IEDMS_LibraryItemsHelper
    {

        /// <summary>
        /// Indexed access into a library item collection; the index is forwarded without a bounds
        /// check.
        /// </summary>
        public static IEDMS_LibraryItem GetLibraryItem(this IEDMS_LibraryItems edms_libraryitemsIntf, int argIndex)
        {
            return edms_libraryitemsIntf.Internal_GetLibraryItem(argIndex) as IEDMS_LibraryItem;
        }

        public static void Add(this IEDMS_LibraryItems edms_libraryitemsIntf, IEDMS_LibraryItem argLibraryItem)
        {
            object i = argLibraryItem;
            edms_libraryitemsIntf.Add(i);
        }

    }

    /// <summary>
    /// Library service calls report success as a boolean with an error message out parameter, while
    /// the Create factories return empty tag and parameter objects for use as arguments.
    /// </summary>
    public static class IEDMS_LibraryServiceHelper
    {

        public static bool CreateItem(this IEDMS_LibraryService edms_libraryserviceIntf, string argRevisionId, out IEDMS_LibraryItem argItem, out string argErrorMsg)
        {
            return edms_libraryserviceIntf.CreateItem(argRevisionId, out argItem, out argErrorMsg);
        }

        public static bool GetItems(this IEDMS_LibraryService edms_libraryserviceIntf, out IEDMS_LibraryItems argItems, out string argErrorMsg)
        {
            return edms_libraryserviceIntf.GetItems(out argItems, out argErrorMsg);
        }

        /// <summary>
        /// The tag is passed in as object, and the tag the service produces comes back separately
        /// in argResultTag, so callers should read the result from there rather than from argTag.
        /// </summary>
        public static bool AddOrUpdateTag(this IEDMS_LibraryService edms_libraryserviceIntf, IEDMS_Tag argTag, out IEDMS_Tag argResultTag, out string argErrorMsg)
        {
            object i = argTag;
            return edms_libraryserviceIntf.AddOrUpdateTag(i, out argResultTag, out argErrorMsg);
        }

        public static bool GetTags(this IEDMS_LibraryService edms_libraryserviceIntf, out IEDMS_Tags argTags, out string argErrorMsg)
        {
            return edms_libraryserviceIntf.GetTags(out argTags, out argErrorMsg);
        }

        public static bool RemoveTags(this IEDMS_LibraryService edms_libraryserviceIntf, IEDMS_Tags argTags, out string argErrorMsg)
        {
            object i = argTags;
            return edms_libraryserviceIntf.RemoveTags(i, out argErrorMsg);
        }

        /// <summary>
        /// Associates the given tag collection with the library item named by argLibraryItemID.
        /// </summary>
        public static bool UpdateItemTags(this IEDMS_LibraryService edms_libraryserviceIntf, string argLibraryItemID, IEDMS_Tags argTags, out string argErrorMsg)
        {
            object i = argTags;
            return edms_libraryserviceIntf.UpdateItemTags(argLibraryItemID, i, out argErrorMsg);
        }

        public static bool GetTagsByRevisionId(this IEDMS_LibraryService edms_libraryserviceIntf, string argRevisionID, out IEDMS_Tags argTags, out string argErrorMsg)
        {
            return edms_libraryserviceIntf.GetTagsByRevisionId(argRevisionID, out argTags, out argErrorMsg);
        }

        public static IEDMS_Tag CreateTag(this IEDMS_LibraryService edms_libraryserviceIntf)
        {
            return edms_libraryserviceIntf.Internal_CreateTag() as IEDMS_Tag;
        }

        public static IEDMS_Tags CreateTags(this IEDMS_LibraryService edms_libraryserviceIntf)
        {
            return edms_libraryserviceIntf.Internal_CreateTags() as IEDMS_Tags;
        }

        public static IEDMS_SimpleParameter CreateSimpleParameter(this IEDMS_LibraryService edms_libraryserviceIntf)
        {
            return edms_libraryserviceIntf.Internal_CreateSimpleParameter() as IEDMS_SimpleParameter;
        }

        public static IEDMS_SimpleParameters CreateSimpleParameters(this IEDMS_LibraryService edms_libraryserviceIntf)
        {
            return edms_libraryserviceIntf.Internal_CreateSimpleParameters() as IEDMS_SimpleParameters;
        }

        /// <summary>
        /// Sends a request to the named end point with the parameter list passed as object; the raw
        /// response text and any error text return through the out parameters.
        /// </summary>
        public static bool ExecuteJsonRequestToOctopart(this IEDMS_LibraryService edms_libraryserviceIntf, string argEndPointName, IEDMS_SimpleParameters argParamList, out string argResponse, out string argErrorMsg)
        {
            object i = argParamList;
            return edms_libraryserviceIntf.ExecuteJsonRequestToOctopart(argEndPointName, i, out argResponse, out argErrorMsg);
        }

    }

    /// <summary>
    /// Mask colour access for objects associated with a bitmap file, stored as a plain int.
    /// </summary>
    public static class IAssociatedWithBitmapHelper
    {

        public static int GetBitmapFileMaskColor(this IAssociatedWithBitmap associatedwithbitmapIntf)
        {
            return associatedwithbitmapIntf.Internal_GetBitmapFileMaskColor();
        }

        /// <summary>
        /// The value is already an int and is forwarded unchanged through a local, with no
        /// conversion.
        /// </summary>
        public static void SetBitmapFileMaskColor(this IAssociatedWithBitmap associatedwithbitmapIntf, int argValue)
        {
            int i = argValue;
            associatedwithbitmapIntf.SetBitmapFileMaskColor(i);
        }

    }

    /// <summary>
    /// Transformation settings are read from an options reader and written to an options writer
    /// through these two helpers.
    /// </summary>
    public static class IReportOutputTransformationHelper
    {

        public static void Import_FromOptionsReader(this IReportOutputTransformation reportoutputtransformationIntf, IOptionsReader argOptionsReader)
        {
            object i = argOptionsReader;
            reportoutputtransformationIntf.Import_FromOptionsReader(i);
        }

        public static void Export_ToOptionsWriter(this IReportOutputTransformation reportoutputtransformationIntf, IOptionsWriter argOptionsWriter)
        {
            object i = argOptionsWriter;
            reportoutputtransformationIntf.Export_ToOptionsWriter(i);
        }

    }

    /// <summary>
    /// Report output options load and save themselves through the same reader and writer pair as
    /// transformations, and also list the available transformations and add new ones.
    /// </summary>
    public static class IReportOutputOptionsHelper
    {

        public static void Import_FromOptionsReader(this IReportOutputOptions reportoutputoptionsIntf, IOptionsReader argOptionsReader)
        {
            object i = argOptionsReader;
            reportoutputoptionsIntf.Import_FromOptionsReader(i);
        }

        public static void Export_ToOptionsWriter(this IReportOutputOptions reportoutputoptionsIntf, IOptionsWriter argOptionsWriter)
        {
            object i = argOptionsWriter;
            reportoutputoptionsIntf.Export_ToOptionsWriter(i);
        }

        /// <summary>
        /// Returns the available transformation at argIndex; null when the element is not an
        /// IReportOutputTransformation.
        /// </summary>
        public static IReportOutputTransformation GetAvailableTransformations(this IReportOutputOptions reportoutputoptionsIntf, int argIndex)
        {
            return reportoutputoptionsIntf.Internal_GetAvailableTransformations(argIndex) as IReportOutputTransformation;
        }

        public static IReportOutputTransformation AddOutputTransformation(this IReportOutputOptions reportoutputoptionsIntf)
        {
            return reportoutputoptionsIntf.Internal_AddOutputTransformation() as IReportOutputTransformation;
        }

    }

    /// <summary>
    /// Event posting, processing and reading; every method returns nothing and reports problems
    /// only through argErrorMsg.
    /// </summary>
    public static class IEDMS_EDSHelper
    {

        /// <summary>
        /// The events are passed as object together with the channel name and a delay time that is
        /// forwarded without conversion.
        /// </summary>
        public static void PostEvents(this IEDMS_EDS edms_edsIntf, string argChannelName, IStrings argEvents, int argDelayTime, out string argErrorMsg)
        {
            object i = argEvents;
            edms_edsIntf.PostEvents(argChannelName, i, argDelayTime, out argErrorMsg);
        }

        public static void ProcessEvents(this IEDMS_EDS edms_edsIntf, IStrings argMessageIDs, out string argErrorMsg)
        {
            object i = argMessageIDs;
            edms_edsIntf.ProcessEvents(i, out argErrorMsg);
        }

        /// <summary>
        /// Passes the requested message count, the identifying strings and the caller's list object
        /// straight through; nothing is returned beyond what the service does with that list and
        /// the error text.
        /// </summary>
        public static void ReadEvents(this IEDMS_EDS edms_edsIntf, int argMessageCount, string argListenerName, string argXAppID, string argXAppName, string argComputerName, IInterfaceList argMessageList, out string argErrorMsg)
        {
            object i = argMessageList;
            edms_edsIntf.ReadEvents(argMessageCount, argListenerName, argXAppID, argXAppName, argComputerName, i, out argErrorMsg);
        }

    }

    /// <summary>
    /// Same condition slot and factories as the raw search options helper, except that there is no
    /// range factory here.
    /// </summary>
    public static class IEDM_RawSearchBaseOptionsHelper
    {

        public static IEDM_SearchCondition GetCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            return edm_rawsearchbaseoptionsIntf.Internal_GetCondition() as IEDM_SearchCondition;
        }

        public static void SetCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf, IEDM_SearchCondition argValue)
        {
            object i = argValue;
            edm_rawsearchbaseoptionsIntf.SetCondition(i);
        }

        public static IEDM_SearchConditionBooleanQuery CreateBooleanCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            return edm_rawsearchbaseoptionsIntf.Internal_CreateBooleanCondition() as IEDM_SearchConditionBooleanQuery;
        }

        public static IEDM_SearchConditionStrictQuery CreateStrictCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            return edm_rawsearchbaseoptionsIntf.Internal_CreateStrictCondition() as IEDM_SearchConditionStrictQuery;
        }

        public static IEDM_SearchConditionWildcardQuery CreateWildcardCondition(this IEDM_RawSearchBaseOptions edm_rawsearchbaseoptionsIntf)
        {
            return edm_rawsearchbaseoptionsIntf.Internal_CreateWildcardCondition() as IEDM_SearchConditionWildcardQuery;
        }

    }

    /// <summary>
    /// Asynchronous counterpart for parameter searches, holding an IEDM_RawSearchParametersResult
    /// in place of the raw search result wrapped by the helper above.
    /// </summary>
    public static class IEDM_AsyncRawSearchParametersResultHelper
    {

        public static IEDM_RawSearchParametersResult GetResult(this IEDM_AsyncRawSearchParametersResult edm_asyncrawsearchparametersresultIntf)
        {
            return edm_asyncrawsearchparametersresultIntf.Internal_GetResult() as IEDM_RawSearchParametersResult;
        }

        /// <summary>
        /// Stores the result through the object-typed SetResult call, which keeps the call from
        /// binding back to this helper.
        /// </summary>
        public static void SetResult(this IEDM_AsyncRawSearchParametersResult edm_asyncrawsearchparametersresultIntf, IEDM_RawSearchParametersResult argValue)
        {
            object i = argValue;
            edm_asyncrawsearchparametersresultIntf.SetResult(i);
        }

    }

}

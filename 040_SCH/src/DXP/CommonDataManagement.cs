/*
 * Declares late-bound COM interfaces for records and query results that describe lifecycle states
 * and transitions, operations with parameters, revision naming schemes, tags and where-used
 * relations. Every interface is marked InterfaceIsIDispatch and carries the standard IDispatch
 * IID, so calls go through IDispatch::Invoke with the DispId on each member; the numeric DispIds,
 * not member names or declaration order, must match what the COM server exposes. Record interfaces
 * hold paired Set/Get accessors, and result interfaces extend an async result base and hand
 * collections back as untyped object. Child collections follow one indexed pattern: count, get by
 * index, set, delete, add and clear.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{

#pragma warning disable // Disable all warnings
/// <summary>
/// ULB_LifeCycleState interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleState : IEDM_Record {
        /// <summary>
        /// DispIds need not be contiguous: this interface uses 1527–1540 and then 2871–2874. Each
        /// number is what Invoke receives, so renumbering a member, even to close a gap, would
        /// silently call a different server member.
        /// </summary>
        [DispId(1527)]
        void SetDescription(string argValue);
        [DispId(1528)]
        void SetIndex(int argValue);
        [DispId(1529)]
        void SetStageGUID(string argValue);
        /// <summary>
        /// GUID references are plain strings rather than System.Guid, so no format check happens on
        /// this side; whatever the server accepts or rejects decides validity.
        /// </summary>
        [DispId(1530)]
        void SetDefinitionGUID(string argValue);
        [DispId(1531)]
        void SetIsInitialState(bool argValue);
        [DispId(1532)]
        void SetColor(string argValue);
        [DispId(1533)]
        void SetTextColor(string argValue);
        [DispId(1534)]
        string GetDescription();
        [DispId(1535)]
        int GetIndex();
        [DispId(1536)]
        string GetStageGUID();
        [DispId(1537)]
        string GetDefinitionGUID();
        [DispId(1538)]
        bool GetIsInitialState();
        [DispId(1539)]
        string GetColor();
        [DispId(1540)]
        string GetTextColor();
        [DispId(2871)]
        void SetIsVisible(bool argValue);
        [DispId(2872)]
        void SetIsApplicable(bool argValue);
        [DispId(2873)]
        bool GetIsVisible();
        [DispId(2874)]
        bool GetIsApplicable();

    }

/// <summary>
/// ULB_LifeCycleStateChange interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleStateChange : IEDM_Record {
        /// <summary>
        /// The GUID setters only store references to other records by string, so nothing here
        /// checks that the referenced revision, transition or state exists.
        /// </summary>
        [DispId(1568)]
        void SetItemRevisionGUID(string argValue);
        [DispId(1569)]
        void SetStateTransitionGUID(string argValue);
        [DispId(1570)]
        void SetStateAfterGUID(string argValue);
        [DispId(1571)]
        string GetItemRevisionGUID();
        [DispId(1572)]
        string GetStateTransitionGUID();
        [DispId(1573)]
        string GetStateAfterGUID();
        /// <summary>
        /// GetNote is declared before SetNote, unlike the Set-then-Get order elsewhere; because
        /// binding uses the DispId, declaration order has no effect on which member is called.
        /// </summary>
        [DispId(2317)]
        string GetNote();
        [DispId(2318)]
        void SetNote(string argValue);

    }

/// <summary>
/// ULB_LifeCycleStateChangesResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleStateChangesResult : IEDM_AsyncBasicResult {
        /// <summary>
        /// Internal_ members return object and are hidden from editor completion by
        /// EditorBrowsable(Never). The caller must cast the returned value to the expected record
        /// or collection interface, and a wrong cast only fails at run time.
        /// </summary>
        [DispId(1681)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstLifeCycleStateChange();
        [DispId(1682)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleStateChangeByGUID(string argGUID);
        [DispId(1880)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleStateChanges();
        /// <summary>
        /// The setter takes an untyped object, so the compiler cannot check what is passed; any
        /// type check happens in the server when Invoke runs.
        /// </summary>
        [DispId(1881)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLifeCycleStateChanges(object argValue);

    }

/// <summary>
/// ULB_LifeCycleStateTransition interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleStateTransition : IEDM_Record {
        [DispId(1517)]
        void SetMenuTextFormat(string argValue);
        [DispId(1518)]
        void SetStateBeforeGUID(string argValue);
        [DispId(1519)]
        void SetStateAfterGUID(string argValue);
        [DispId(1520)]
        void SetDefinitionGUID(string argValue);
        [DispId(1521)]
        void SetIndex(int argValue);
        [DispId(1522)]
        string GetMenuTextFormat();
        [DispId(1523)]
        string GetStateBeforeGUID();
        [DispId(1524)]
        string GetStateAfterGUID();
        [DispId(1525)]
        string GetDefinitionGUID();
        [DispId(1526)]
        int GetIndex();
        /// <summary>
        /// The permission type is a raw int with no enum mapping declared here, so callers must
        /// supply numbers the server understands.
        /// </summary>
        [DispId(3139)]
        void SetPermissionType(int argValue);
        [DispId(3140)]
        int GetPermissionType();

    }

/// <summary>
/// ULB_LifeCycleStatesResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_LifeCycleStatesResult : IEDM_AsyncBasicResult {
        [DispId(1679)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstLifeCycleState();
        [DispId(1680)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleStateByGUID(string argGUID);
        [DispId(1878)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleStates();
        [DispId(1879)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLifeCycleStates(object argValue);

    }

/// <summary>
/// ULB_MoveRecord interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_MoveRecord : IEDM_Object {
        /// <summary>
        /// This interface extends IEDM_Object rather than IEDM_Record, so it declares its own GUID
        /// and parent GUID accessors.
        /// </summary>
        [DispId(1650)]
        void SetGUID(string argValue);
        [DispId(1651)]
        void SetParentGUID(string argValue);
        [DispId(1652)]
        string GetGUID();
        [DispId(1653)]
        string GetParentGUID();

    }

/// <summary>
/// ULB_Operation interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_Operation : IEDM_ShareableRecord {
        /// <summary>
        /// The operation holds two child collections: sub-operations, addressed by index, and
        /// parameters, which can be read by index or GUID but are removed only by GUID.
        /// </summary>
        [DispId(2974)]
        void SetDescription(string argValue);
        [DispId(2975)]
        void SetSharedName(string argValue);
        [DispId(2976)]
        void SetIsShared(bool argValue);
        [DispId(2977)]
        void SetParentOperationGUID(string argValue);
        [DispId(2978)]
        void SetSharingControl(int argValue);
        [DispId(2979)]
        void SetAttributes(int argValue);
        [DispId(2980)]
        string GetDescription();
        [DispId(2981)]
        string GetSharedName();
        [DispId(2982)]
        bool GetIsShared();
        [DispId(2983)]
        string GetParentOperationGUID();
        [DispId(2984)]
        int GetSharingControl();
        [DispId(2985)]
        int GetAttributes();
        /// <summary>
        /// The count bounds the argIndex values that the get, set and delete members accept; index
        /// checks are left to the server, and a failing HRESULT from Invoke comes back to the
        /// caller as an exception.
        /// </summary>
        [DispId(2986)]
        int GetSubOperationCount();
        [DispId(2987)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubOperation(int argIndex);
        /// <summary>
        /// Set, add and delete change the sub-operation list through the server, so an index read
        /// before an add or delete may refer to a different entry afterwards.
        /// </summary>
        [DispId(2988)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetSubOperation(int argIndex, object argRecord);
        [DispId(2989)]
        void DeleteSubOperation(int argIndex);
        [DispId(2990)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSubOperation(object argRecord);
        [DispId(2991)]
        void ClearSubOperations();
        [DispId(2992)]
        void FilterOperationTree(string argContentTypes);
        /// <summary>
        /// Lookup by GUID returns object, which the caller must cast; what comes back for an
        /// unknown GUID is decided by the server.
        /// </summary>
        [DispId(2993)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindOperation(string argGUID);
        [DispId(3088)]
        int GetParameterCount();
        /// <summary>
        /// Parameters share the index-based read of sub-operations, but the argument is named argi;
        /// its valid range is bounded by GetParameterCount.
        /// </summary>
        [DispId(3089)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameter(int argi);
        [DispId(3090)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameterByGUID(string argGUID);
        [DispId(3091)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddOperationParameter(object argParameter);
        /// <summary>
        /// Removal here takes a GUID rather than an index, unlike DeleteSubOperation.
        /// </summary>
        [DispId(3092)]
        void RemoveOperationParameter(string argGUID);
        [DispId(3093)]
        void RemoveAllParameters();

    }

/// <summary>
/// ULB_OperationParameter interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_OperationParameter : IEDM_Record {
        /// <summary>
        /// The parameter value is carried as a single string, so any typed value must be converted
        /// to text by the caller.
        /// </summary>
        [DispId(3094)]
        void SetParameterValue(string argValue);
        [DispId(3095)]
        void SetOperationGUID(string argValue);
        [DispId(3096)]
        string GetParameterValue();
        [DispId(3097)]
        string GetOperationGUID();

    }

/// <summary>
/// ULB_OperationsResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_OperationsResult : IEDM_AsyncBasicResult {
        /// <summary>
        /// A result exposes the whole collection, the first entry and a GUID lookup; the
        /// first-entry and GUID members return a single record, not the collection.
        /// </summary>
        [DispId(2994)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOperations();
        [DispId(2995)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetOperations(object argValue);
        [DispId(2996)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstOperation();
        [DispId(2997)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOperationByGUID(string argGUID);

    }

/// <summary>
/// ULB_ParametersResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ParametersResult : IEDM_AsyncBasicResult {
        [DispId(4434)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameters();
        [DispId(4435)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetParameters(object argValue);

    }

/// <summary>
/// ULB_RevisionNameLevel interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_RevisionNameLevel : IEDM_Record {
        [DispId(1574)]
        void SetLevel(int argValue);
        /// <summary>
        /// MarshalAs(BStr) states the default string marshaling for COM interface methods, so these
        /// members send strings the same way as the unattributed ones.
        /// </summary>
        [DispId(1575)]
        void SetSequence([MarshalAs(UnmanagedType.BStr)] string argValue);
        [DispId(1576)]
        void SetSeparator([MarshalAs(UnmanagedType.BStr)] string argValue);
        /// <summary>
        /// Minimum width is a plain int, and no range is enforced on this side.
        /// </summary>
        [DispId(1577)]
        void SetMinimumWidth(int argValue);
        [DispId(1578)]
        void SetRevisionNamingSchemeGUID(string argValue);
        [DispId(1579)]
        int GetLevel();
        [DispId(1580)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSequence();
        [DispId(1581)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSeparator();
        [DispId(1582)]
        int GetMinimumWidth();
        [DispId(1583)]
        string GetRevisionNamingSchemeGUID();

    }

/// <summary>
/// ULB_RevisionNamingScheme interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_RevisionNamingScheme : IEDM_ShareableRecord {
        /// <summary>
        /// A naming scheme keeps an ordered list of levels and a separate list of content-type
        /// links; both use the same count/get/set/delete/add/clear pattern, with indexes bounded by
        /// the matching count.
        /// </summary>
        [DispId(1584)]
        void SetItemRevisionSeparator([MarshalAs(UnmanagedType.BStr)] string argValue);
        [DispId(1585)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetItemRevisionSeparator();
        [DispId(1586)]
        int GetLevelCount();
        [DispId(1587)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLevel(int argIndex);
        [DispId(1588)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLevel(int argIndex, object argRecord);
        [DispId(1589)]
        void DeleteLevel(int argIndex);
        [DispId(1590)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddLevel(object argRecord);
        [DispId(1591)]
        void ClearLevels();
        [DispId(3110)]
        int GetContentTypeLinkCount();
        [DispId(3111)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetContentTypeLink(int argIndex);
        [DispId(3112)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetContentTypeLink(int argIndex, object argRecord);
        [DispId(3113)]
        void DeleteContentTypeLink(int argIndex);
        [DispId(3114)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddContentTypeLink(object argRecord);
        [DispId(3115)]
        void ClearContentTypeLinks();
        /// <summary>
        /// This flag is stored alongside the content-type links; this interface does not tie the
        /// two together, so setting one does not alter the other.
        /// </summary>
        [DispId(3145)]
        void SetControlPerContentType(bool argValue);
        [DispId(3146)]
        bool GetControlPerContentType();
        /// <summary>
        /// Unlike the index-based members, this finds a link by content-type GUID and returns it as
        /// object for the caller to cast.
        /// </summary>
        [DispId(3199)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindContentTypeLink(string argContentTypeGUID);

    }

/// <summary>
/// ULB_RevisionNamingSchemesResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_RevisionNamingSchemesResult : IEDM_AsyncBasicResult {
        /// <summary>
        /// GetFirst returns a single scheme, while GetRevisionNamingSchemes returns the whole
        /// collection as one untyped object.
        /// </summary>
        [DispId(1703)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstRevisionNamingScheme();
        [DispId(1704)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRevisionNamingSchemeByGUID(string argGUID);
        [DispId(1902)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRevisionNamingSchemes();
        [DispId(1903)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetRevisionNamingSchemes(object argValue);

    }

/// <summary>
/// ULB_Tag interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_Tag : IEDM_Record {
        /// <summary>
        /// A tag stores its parent's GUID and also holds an indexed list of sub-tags, so the
        /// hierarchy can be walked upward by GUID or downward by index.
        /// </summary>
        [DispId(3546)]
        void SetParentTagGUID(string argValue);
        [DispId(3547)]
        void SetTagFamilyGUID(string argValue);
        [DispId(3548)]
        string GetParentTagGUID();
        [DispId(3549)]
        string GetTagFamilyGUID();
        [DispId(3550)]
        int GetSubTagCount();
        [DispId(3551)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSubTag(int argIndex);
        [DispId(3552)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetSubTag(int argIndex, object argRecord);
        [DispId(3553)]
        void DeleteSubTag(int argIndex);
        [DispId(3554)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddSubTag(object argRecord);
        [DispId(3555)]
        void ClearSubTags();
        /// <summary>
        /// Find takes a GUID and returns object; the server decides how far into the sub-tags the
        /// search goes.
        /// </summary>
        [DispId(3556)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindTag(string argGUID);

    }

/// <summary>
/// ULB_TagFamiliesResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_TagFamiliesResult : IEDM_AsyncBasicResult {
        [DispId(3561)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTagFamilies();
        [DispId(3562)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetTagFamilies(object argValue);
        [DispId(3563)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstTagFamily();
        [DispId(3564)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTagFamilyByGUID(string argGUID);

    }

/// <summary>
/// ULB_TagFamily interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_TagFamily : IEDM_Record {
        /// <summary>
        /// The only members added to the record base are a system flag and its setter.
        /// </summary>
        [DispId(3544)]
        bool GetIsSystem();
        [DispId(3545)]
        void SetIsSystem(bool argValue);

    }

/// <summary>
/// ULB_TagsResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_TagsResult : IEDM_AsyncBasicResult {
        /// <summary>
        /// Tag results follow the same shape as the other result interfaces: whole list, first
        /// entry and GUID lookup.
        /// </summary>
        [DispId(3565)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTags();
        [DispId(3566)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetTags(object argValue);
        [DispId(3567)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstTag();
        [DispId(3568)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetTagByGUID(string argGUID);

    }

/// <summary>
/// ULB_URLResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_URLResult : IEDM_AsyncBasicResult {
        /// <summary>
        /// The URL collection moves in both directions as an untyped object with no declared
        /// element type.
        /// </summary>
        [DispId(2321)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetURLs();
        [DispId(2322)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetURLs(object argValue);

    }

/// <summary>
/// ULB_WhereUsedRelation interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_WhereUsedRelation : IEDM_Object {
        /// <summary>
        /// These accessors spell Guid rather than GUID; binding uses the DispId, so the name's
        /// casing does not affect which server member is called.
        /// </summary>
        [DispId(5543)]
        string GetChildRevisionGuid();
        [DispId(5544)]
        string GetParentRevisionGuid();
        [DispId(5545)]
        void SetChildRevisionGuid(string argValue);
        [DispId(5546)]
        void SetParentRevisionGuid(string argValue);

    }

/// <summary>
/// ULB_WhereUsedResult interface
/// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_WhereUsedResult : IEDM_AsyncSimpleResult {
        /// <summary>
        /// This result extends IEDM_AsyncSimpleResult rather than the basic result base used by the
        /// other result interfaces here.
        /// </summary>
        [DispId(5499)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItems();
        [DispId(5500)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItems(object argValue);
        /// <summary>
        /// The total count has its own getter and setter and is not derived from the items
        /// collection, so it can differ from the number of items held.
        /// </summary>
        [DispId(5501)]
        int GetTotalCount();
        [DispId(5502)]
        void SetTotalCount(int argValue);
        /// <summary>
        /// Relations are kept in a collection separate from items, each relation pairing a child
        /// and a parent revision GUID.
        /// </summary>
        [DispId(5541)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRelations();
        [DispId(5542)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetRelations(object argValue);
        /// <summary>
        /// The accessibility flag is stored by its own setter; this interface computes nothing from
        /// the items or relations.
        /// </summary>
        [DispId(5824)]
        bool GetIsAllParentItemsAccessible();
        [DispId(5825)]
        void SetIsAllParentItemsAccessible(bool argValue);

    }

#pragma warning restore // Restore all warnings
}

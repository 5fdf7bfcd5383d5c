/*
 * Declares late-bound COM contracts for ULB records and for the async results that return them.
 * Every interface is marked InterfaceIsIDispatch, so each call goes through IDispatch and is
 * matched by the DispId on the member, not by its place in the interface. Record interfaces pair
 * Set and Get methods for scalar and GUID-string fields, and manage child lists through count,
 * index, add, delete and clear methods. Result interfaces extend the async result bases and return
 * records or collections as plain object through hidden members, so callers cast to the record
 * interface they expect.
 */
namespace DXP
{
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  /// <summary>
  /// Every interface in this namespace carries the same Guid attribute value, so the Guid does not
  /// tell them apart; each member is reached through its DispId.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_ItemRevisionLink : IEDM_ParameterizedRecord, IEDM_Record, IEDM_Object
  {
    /// <summary>
    /// DispId 0x58f (1423 decimal) is the number sent with this call. Renumbering it, or any DispId
    /// in this namespace, breaks calls from code that still uses the old number.
    /// </summary>
    [DispId(0x58f)]
    void SetChildVaultGUID(string argValue);
    [DispId(0x590)]
    void SetChildItemRevisionGUID(string argValue);
    [DispId(0x591)]
    void SetParentVaultGUID(string argValue);
    [DispId(0x592)]
    void SetParentItemRevisionGUID(string argValue);
    [DispId(0x593)]
    string GetChildVaultGUID();
    [DispId(0x594)]
    string GetChildItemRevisionGUID();
    [DispId(0x595)]
    string GetParentVaultGUID();
    [DispId(0x596)]
    string GetParentItemRevisionGUID();
    /// <summary>
    /// SetData and GetData sit at 0xbf9 and 0xbfa, far from the GUID accessors at 0x58f to 0x596.
    /// DispIds must be unique within an interface but need not run in sequence.
    /// </summary>
    [DispId(0xbf9)]
    void SetData(string argValue);
    [DispId(0xbfa)]
    string GetData();
  }

  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_ItemRevisionLinksResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    /// <summary>
    /// Returns object rather than IULB_ItemRevisionLink, so the caller must cast. EditorBrowsable
    /// Never only hides the member from IntelliSense and does not block calls.
    /// </summary>
    [DispId(0x6a3)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFirstItemRevisionLink();
    /// <summary>
    /// Finds a link by its GUID string. This declaration does not say what comes back for an
    /// unknown or empty GUID.
    /// </summary>
    [DispId(0x6a4)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemRevisionLinkByGUID(string argGUID);
    /// <summary>
    /// The whole link collection is read and replaced as object, so this interface does not fix the
    /// collection's element type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x76a)]
    object Internal_GetItemRevisionLinks();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x76b)]
    void SetItemRevisionLinks(object argValue);
  }

  /// <summary>
  /// An item revision node holds one item revision, a list of item revision links and a list of
  /// further nodes. Both lists use the same count, index, set, delete, add and clear pattern.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_ItemRevisionNode : IEDM_Object
  {
    /// <summary>
    /// The item revision is passed as object, so nothing at compile time checks that a revision
    /// record is supplied.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x662)]
    void SetItemRevision(object argValue);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x663)]
    object Internal_GetItemRevision();
    /// <summary>
    /// Each link-list member that takes argIndex addresses the list this count reports. This
    /// declaration sets no index range and no behaviour for an index outside it.
    /// </summary>
    [DispId(0x664)]
    int GetItemRevisionLinkCount();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x665)]
    object Internal_GetItemRevisionLink(int argIndex);
    [DispId(0x666)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetItemRevisionLink(int argIndex, object argRecord);
    [DispId(0x667)]
    void DeleteItemRevisionLink(int argIndex);
    [DispId(0x668)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddItemRevisionLink(object argRecord);
    [DispId(0x669)]
    void ClearItemRevisionLinks();
    /// <summary>
    /// The Node members take and return object, so the signatures do not require entries to be
    /// IULB_ItemRevisionNode.
    /// </summary>
    [DispId(0x66a)]
    int GetNodeCount();
    [DispId(0x66b)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetNode(int argIndex);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x66c)]
    void SetNode(int argIndex, object argRecord);
    [DispId(0x66d)]
    void DeleteNode(int argIndex);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x66e)]
    void AddNode(object argRecord);
    [DispId(0x66f)]
    void ClearNodes();
    /// <summary>
    /// The vault GUID is a separate string field and is not derived from the item revision set
    /// above.
    /// </summary>
    [DispId(0x670)]
    void SetItemRevisionVaultGUID(string argValue);
    [DispId(0x671)]
    string GetItemRevisionVaultGUID();
  }

  /// <summary>
  /// Unlike the other result interfaces here, this one has no lookup by GUID. It offers only the
  /// first node and the whole node collection.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_ItemRevisionNodesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x6a9)]
    object Internal_GetFirstItemRevisionNode();
    [DispId(0x770)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemRevisionNodes();
    [DispId(0x771)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetItemRevisionNodes(object argValue);
  }

  /// <summary>
  /// Pairs a parameter value string with an item revision GUID string. Any other identity comes
  /// from the record base interfaces.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_ItemRevisionParameter : IEDM_Record, IEDM_Object
  {
    [DispId(0xc2c)]
    void SetParameterValue(string argValue);
    [DispId(0xc2d)]
    void SetItemRevisionGUID(string argValue);
    [DispId(0xc2e)]
    string GetParameterValue();
    [DispId(0xc2f)]
    string GetItemRevisionGUID();
  }

  /// <summary>
  /// Result holding item revisions, readable as the first entry, by GUID or as the whole
  /// collection, which can also be replaced.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_ItemRevisionsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    /// <summary>
    /// Internal_GetFirstItemRevision uses DispId 0x6a1 here, but the same name in IULB_ItemsResult
    /// uses 0x69c. Each call is matched against the interface it goes through, so the two numbers
    /// must not be swapped.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x6a1)]
    object Internal_GetFirstItemRevision();
    [DispId(0x6a2)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemRevisionByGUID(string argGUID);
    [DispId(0x768)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemRevisions();
    [DispId(0x769)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetItemRevisions(object argValue);
  }

  /// <summary>
  /// Carries three collections: items, item revisions and life cycle state changes. Each has a
  /// first-entry getter, a lookup by GUID, a whole-collection getter and a setter.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_ItemsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    /// <summary>
    /// The first-entry and by-GUID getters use the block 0x69b to 0x6a0. The collection getters and
    /// setters use the block 0x762 to 0x767.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x69b)]
    object Internal_GetFirstItem();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x69c)]
    object Internal_GetFirstItemRevision();
    [DispId(0x69d)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFirstLifeCycleStateChange();
    [DispId(0x69e)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemByGUID(string argGUID);
    [DispId(0x69f)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItemRevisionByGUID(string argGUID);
    [DispId(0x6a0)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLifeCycleStateChangeByGUID(string argGUID);
    /// <summary>
    /// Each collection getter returns object, so the caller casts to the collection type it
    /// expects.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x762)]
    object Internal_GetItems();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x763)]
    object Internal_GetItemRevisions();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x764)]
    object Internal_GetLifeCycleStateChanges();
    /// <summary>
    /// The setters replace a collection with the object given. This declaration does not say
    /// whether any checks are made.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x765)]
    void SetItems(object argValue);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x766)]
    void SetItemRevisions(object argValue);
    [DispId(0x767)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetLifeCycleStateChanges(object argValue);
  }

  /// <summary>
  /// A language record adds only a description string to the fields it inherits.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_Language : IEDM_Record, IEDM_Object
  {
    [DispId(0x64e)]
    void SetDescription(string argValue);
    [DispId(0x64f)]
    string GetDescription();
  }

  /// <summary>
  /// Same first, by-GUID, whole-collection and set pattern as the other result interfaces, here for
  /// languages.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_LanguagesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    [DispId(0x693)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFirstLanguage();
    [DispId(0x694)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLanguageByGUID(string argGUID);
    [DispId(0x75a)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLanguages();
    [DispId(0x75b)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetLanguages(object argValue);
  }

  /// <summary>
  /// A shareable life cycle definition holds three indexed lists: stages, state transitions and
  /// content type links. Each list is managed through its own count, get, set, delete, add and
  /// clear members.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_LifeCycleDefinition : IEDM_ShareableRecord, IEDM_Record, IEDM_Object
  {
    /// <summary>
    /// The management value travels as a plain int with no enum type. This interface does not
    /// define which values are accepted.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x60f)]
    void SetLifeCycleManagement(int argValue);
    /// <summary>
    /// A bool flag stored and read back through the matching GetLinkToRevisionScheme.
    /// </summary>
    [DispId(0x610)]
    void SetLinkToRevisionScheme(bool argValue);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x611)]
    int Internal_GetLifeCycleManagement();
    [DispId(0x612)]
    bool GetLinkToRevisionScheme();
    /// <summary>
    /// The stage list members all take argIndex against this count, except Internal_GetStageByGUID,
    /// which finds a stage by its GUID string.
    /// </summary>
    [DispId(0x613)]
    int GetStageCount();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x614)]
    object Internal_GetStage(int argIndex);
    [DispId(0x615)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetStageByGUID(string argGUID);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x616)]
    void SetStage(int argIndex, object argRecord);
    [DispId(0x617)]
    void DeleteStage(int argIndex);
    [DispId(0x618)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddStage(object argRecord);
    [DispId(0x619)]
    void ClearStages();
    [DispId(0x61a)]
    int GetStateTransitionCount();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x61b)]
    object Internal_GetStateTransition(int argIndex);
    [DispId(0x61c)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetStateTransition(int argIndex, object argRecord);
    [DispId(0x61d)]
    void DeleteStateTransition(int argIndex);
    [DispId(0x61e)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddStateTransition(object argRecord);
    [DispId(0x61f)]
    void ClearStateTransitions();
    /// <summary>
    /// The content type link list uses DispIds 0xc20 to 0xc25, a separate block from the stage and
    /// transition lists at 0x613 to 0x61f.
    /// </summary>
    [DispId(0xc20)]
    int GetContentTypeLinkCount();
    [DispId(0xc21)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetContentTypeLink(int argIndex);
    [DispId(0xc22)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetContentTypeLink(int argIndex, object argRecord);
    [DispId(0xc23)]
    void DeleteContentTypeLink(int argIndex);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0xc24)]
    void AddContentTypeLink(object argRecord);
    [DispId(0xc25)]
    void ClearContentTypeLinks();
    /// <summary>
    /// SetControlPerContentType and GetControlPerContentType store a single bool flag for the
    /// definition.
    /// </summary>
    [DispId(0xc47)]
    void SetControlPerContentType(bool argValue);
    [DispId(0xc48)]
    bool GetControlPerContentType();
    /// <summary>
    /// Searches content type links by a content type GUID rather than by list position, and returns
    /// the match as object.
    /// </summary>
    [DispId(0xc7e)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindContentTypeLink(string argContentTypeGUID);
  }

  /// <summary>
  /// Result for life cycle definitions, following the same four-member pattern.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_LifeCycleDefinitionsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x68d)]
    object Internal_GetFirstLifeCycleDefinition();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x68e)]
    object Internal_GetLifeCycleDefinitionByGUID(string argGUID);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x754)]
    object Internal_GetLifeCycleDefinitions();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x755)]
    void SetLifeCycleDefinitions(object argValue);
  }

  /// <summary>
  /// A stage holds an int level, its definition GUID string and an indexed list of states.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_LifeCycleStage : IEDM_Record, IEDM_Object
  {
    [DispId(0x605)]
    void SetLevel(int argValue);
    [DispId(0x606)]
    void SetDefinitionGUID(string argValue);
    [DispId(0x607)]
    int GetLevel();
    [DispId(0x608)]
    string GetDefinitionGUID();
    /// <summary>
    /// The state list is handled only by position. Unlike stages in the definition, it has no
    /// lookup by GUID.
    /// </summary>
    [DispId(0x609)]
    int GetStateCount();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x60a)]
    object Internal_GetState(int argIndex);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x60b)]
    void SetState(int argIndex, object argRecord);
    [DispId(0x60c)]
    void DeleteState(int argIndex);
    [DispId(0x60d)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddState(object argRecord);
    [DispId(0x60e)]
    void ClearStates();
  }

  /// <summary>
  /// A state stores a description, an int index, stage and definition GUID strings, an
  /// initial-state flag, two colour strings and visibility and applicability flags.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_LifeCycleState : IEDM_Record, IEDM_Object
  {
    [DispId(0x5f7)]
    void SetDescription(string argValue);
    [DispId(0x5f8)]
    void SetIndex(int argValue);
    [DispId(0x5f9)]
    void SetStageGUID(string argValue);
    [DispId(0x5fa)]
    void SetDefinitionGUID(string argValue);
    [DispId(0x5fb)]
    void SetIsInitialState(bool argValue);
    /// <summary>
    /// Colours are plain strings, and this interface fixes no format for them.
    /// </summary>
    [DispId(0x5fc)]
    void SetColor(string argValue);
    [DispId(0x5fd)]
    void SetTextColor(string argValue);
    [DispId(0x5fe)]
    string GetDescription();
    [DispId(0x5ff)]
    int GetIndex();
    [DispId(0x600)]
    string GetStageGUID();
    [DispId(0x601)]
    string GetDefinitionGUID();
    [DispId(0x602)]
    bool GetIsInitialState();
    [DispId(0x603)]
    string GetColor();
    [DispId(0x604)]
    string GetTextColor();
    /// <summary>
    /// The visibility and applicability accessors use 0xb37 to 0xb3a, apart from the 0x5f7 to 0x604
    /// block above.
    /// </summary>
    [DispId(0xb37)]
    void SetIsVisible(bool argValue);
    [DispId(0xb38)]
    void SetIsApplicable(bool argValue);
    [DispId(0xb39)]
    bool GetIsVisible();
    [DispId(0xb3a)]
    bool GetIsApplicable();
  }

  /// <summary>
  /// A state change stores GUID strings for an item revision, a state transition and the resulting
  /// state, plus a free-text note.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_LifeCycleStateChange : IEDM_Record, IEDM_Object
  {
    [DispId(0x620)]
    void SetItemRevisionGUID(string argValue);
    [DispId(0x621)]
    void SetStateTransitionGUID(string argValue);
    [DispId(0x622)]
    void SetStateAfterGUID(string argValue);
    [DispId(0x623)]
    string GetItemRevisionGUID();
    [DispId(0x624)]
    string GetStateTransitionGUID();
    [DispId(0x625)]
    string GetStateAfterGUID();
    /// <summary>
    /// GetNote takes the lower DispId (0x90d) and SetNote the next one, the reverse of the other
    /// pairs. Only the numbers matter, not their order.
    /// </summary>
    [DispId(0x90d)]
    string GetNote();
    [DispId(0x90e)]
    void SetNote(string argValue);
  }

  /// <summary>
  /// Result for life cycle state changes, following the same first, by-GUID, collection and set
  /// pattern.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface IULB_LifeCycleStateChangesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x691)]
    object Internal_GetFirstLifeCycleStateChange();
    [DispId(0x692)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLifeCycleStateChangeByGUID(string argGUID);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x758)]
    object Internal_GetLifeCycleStateChanges();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x759)]
    void SetLifeCycleStateChanges(object argValue);
  }

  /// <summary>
  /// A transition stores a menu text format string, before and after state GUIDs, a definition
  /// GUID, an int index and an int permission type.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_LifeCycleStateTransition : IEDM_Record, IEDM_Object
  {
    [DispId(0x5ed)]
    void SetMenuTextFormat(string argValue);
    [DispId(0x5ee)]
    void SetStateBeforeGUID(string argValue);
    [DispId(0x5ef)]
    void SetStateAfterGUID(string argValue);
    [DispId(0x5f0)]
    void SetDefinitionGUID(string argValue);
    [DispId(0x5f1)]
    void SetIndex(int argValue);
    [DispId(0x5f2)]
    string GetMenuTextFormat();
    [DispId(0x5f3)]
    string GetStateBeforeGUID();
    [DispId(0x5f4)]
    string GetStateAfterGUID();
    [DispId(0x5f5)]
    string GetDefinitionGUID();
    [DispId(0x5f6)]
    int GetIndex();
    /// <summary>
    /// The permission type is a plain int, and this interface defines no meaning for its values.
    /// </summary>
    [DispId(0xc43)]
    void SetPermissionType(int argValue);
    [DispId(0xc44)]
    int GetPermissionType();
  }

  /// <summary>
  /// Result for life cycle states, with the same four-member pattern.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_LifeCycleStatesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
  {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x68f)]
    object Internal_GetFirstLifeCycleState();
    [DispId(0x690)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLifeCycleStateByGUID(string argGUID);
    [DispId(0x756)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLifeCycleStates();
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0x757)]
    void SetLifeCycleStates(object argValue);
  }

  /// <summary>
  /// Extends only IEDM_Object, not IEDM_Record, so its own GUID and parent GUID setters and getters
  /// are the only identity it declares.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_MoveRecord : IEDM_Object
  {
    [DispId(0x672)]
    void SetGUID(string argValue);
    [DispId(0x673)]
    void SetParentGUID(string argValue);
    [DispId(0x674)]
    string GetGUID();
    [DispId(0x675)]
    string GetParentGUID();
  }

  /// <summary>
  /// A shareable operation stores a description, a shared name and flag, a parent operation GUID,
  /// int sharing control and attributes, plus lists of sub-operations and parameters.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_Operation : IEDM_ShareableRecord, IEDM_Record, IEDM_Object
  {
    [DispId(0xb9e)]
    void SetDescription(string argValue);
    [DispId(0xb9f)]
    void SetSharedName(string argValue);
    [DispId(0xba0)]
    void SetIsShared(bool argValue);
    [DispId(0xba1)]
    void SetParentOperationGUID(string argValue);
    [DispId(0xba2)]
    void SetSharingControl(int argValue);
    [DispId(0xba3)]
    void SetAttributes(int argValue);
    [DispId(0xba4)]
    string GetDescription();
    [DispId(0xba5)]
    string GetSharedName();
    [DispId(0xba6)]
    bool GetIsShared();
    [DispId(0xba7)]
    string GetParentOperationGUID();
    [DispId(0xba8)]
    int GetSharingControl();
    [DispId(0xba9)]
    int GetAttributes();
    /// <summary>
    /// Sub-operations follow the index-based count, get, set, delete, add and clear pattern.
    /// </summary>
    [DispId(0xbaa)]
    int GetSubOperationCount();
    [DispId(0xbab)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSubOperation(int argIndex);
    [DispId(0xbac)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetSubOperation(int argIndex, object argRecord);
    [DispId(0xbad)]
    void DeleteSubOperation(int argIndex);
    [DispId(0xbae)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddSubOperation(object argRecord);
    [DispId(0xbaf)]
    void ClearSubOperations();
    /// <summary>
    /// Takes all content types as one string. This interface does not define that string's format.
    /// </summary>
    [DispId(0xbb0)]
    void FilterOperationTree(string argContentTypes);
    /// <summary>
    /// Finds an operation by GUID string and returns it as object.
    /// </summary>
    [DispId(0xbb1)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindOperation(string argGUID);
    /// <summary>
    /// Parameters are read by index or by GUID, added as object and removed by GUID or all at once.
    /// There is no index-based setter or delete.
    /// </summary>
    [DispId(0xc10)]
    int GetParameterCount();
    [DispId(0xc11)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameter(int argi);
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0xc12)]
    object Internal_GetParameterByGUID(string argGUID);
    /// <summary>
    /// The argument is typed object, so nothing at compile time checks that it is an
    /// IULB_OperationParameter.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DispId(0xc13)]
    void AddOperationParameter(object argParameter);
    /// <summary>
    /// Removes by GUID string. This declaration does not say what happens for a GUID that is not in
    /// the list.
    /// </summary>
    [DispId(0xc14)]
    void RemoveOperationParameter(string argGUID);
    [DispId(0xc15)]
    void RemoveAllParameters();
  }

  /// <summary>
  /// Pairs a parameter value string with an operation GUID string, in the same way
  /// IULB_ItemRevisionParameter pairs a value with an item revision GUID.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IULB_OperationParameter : IEDM_Record, IEDM_Object
  {
    [DispId(0xc16)]
    void SetParameterValue(string argValue);
    [DispId(0xc17)]
    void SetOperationGUID(string argValue);
    [DispId(0xc18)]
    string GetParameterValue();
    [DispId(0xc19)]
    string GetOperationGUID();
  }
}

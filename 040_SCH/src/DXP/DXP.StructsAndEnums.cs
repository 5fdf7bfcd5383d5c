using System;
using System.Runtime.InteropServices;
using System.IO;


namespace DXP
{
    /// <summary>Defines the font attributes for a logical font. This structure is used with the ChooseFont function, EnumFontFamilies function, and the EnumFontFamiliesEx function. </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct StagLOGFONTW
    {
        /// <summary>
        /// Sequential layout with Unicode charset matches the Win32 LOGFONTW layout, so reordering
        /// or retyping any field shifts every later member in marshalled data.
        /// </summary>
        public int LfHeight;
        /// <remarks>This member will always occupy Longint (32-bit) slot.</remarks>
        public int LfWidth;
        /// <remarks>This member will always occupy Longint (32-bit) slot.</remarks>
        public int LfEscapement;
        /// <remarks>This member will always occupy Longint (32-bit) slot.</remarks>
        public int LfOrientation;
        /// <summary>
        /// Weight is a plain int, so any value can be stored; no range check is applied here.
        /// </summary>
        public int LfWeight;
        /// <summary>
        /// The eight byte fields below must stay byte-sized and in this order, because each one
        /// occupies a single byte slot directly after LfWeight.
        /// </summary>
        public byte LfItalic;
        public byte LfUnderline;
        public byte LfStrikeOut;
        public byte LfCharSet;
        public byte LfOutPrecision;
        public byte LfClipPrecision;
        public byte LfQuality;
        /// <summary>
        /// The structure ends here; the face-name array that normally follows LOGFONTW is not
        /// declared, so the marshalled size stops at the last byte field.
        /// </summary>
        public byte LfPitchAndFamily;
    }

    /// <summary>
    /// Only the window handle is declared, held as a 32-bit unsigned value; a handle wider than 32
    /// bits cannot be represented in this field.
    /// </summary>
    public struct StagMSG
    {
        /// <remarks>This member will always occupy Longword (32-bit) slot.</remarks>
        public uint HWND;
    }

    /// <summary>
    /// Two 32-bit signed extents; negative values are not rejected by the type.
    /// </summary>
    public struct StagSIZE
    {
        /// <remarks>This member will always occupy Longint (32-bit) slot.</remarks>
        public int Cx;
        /// <remarks>This member will always occupy Longint (32-bit) slot.</remarks>
        public int Cy;
    }

    /// <summary>
    /// Members take implicit values 0, 1 and 2 in declaration order, so inserting a member
    /// renumbers the ones after it.
    /// </summary>
    public enum TAlignment
    {
        /// <summary>
        /// Value 0, so a default-initialised TAlignment reads as left-justified.
        /// </summary>
        taLeftJustify,
        taRightJustify,
        taCenter
    }

    public enum TBrowseItemsOption
    {
        /// <remarks>When creating New Revision of an Item
        /// (<see cref="DXP.EDMS.IItem.CreateNewRevision"/>), such revision has to be prepared
        /// for editing as soon as it is created. You need to pre-select item revision naming
        /// scheme, so the system will automatically assign revision to an appropriate state (a sub-state of Draft state)
        /// and checkedout to the revision creator.
        /// <para/>This option is also used when we create Item and its Revision at once.
        /// <para/><b>Tip</b>: <i>This option is a pre-requirement for Managed Design.
        /// Application allows to save new design file only if it is assigned to
        /// an Item Revision. In typical situation, a proper item revision is created and
        /// attached to the design file on the very first save of the design file.
        /// Application uses the Revision Naming Scheme which must be specified
        /// in administration tool.</i></remarks>
        eBrowseItemsOption_RevisionMandatory,

        /// <summary>Navigate link through Directory hierarchy. Hide vault directory Tree and
        /// all other Panels, show just Item (left) and Details (right) Panes. Usefull in Multi-Value searching</summary>
        eBrowseItemsOption_ShowItemsOnly,

        /// <summary>Allow to browse or search for Items (Revisions) whose state is
        /// (Planned or Preliminary). Items with other lifecycle states (Review... ) will not be
        /// available. Useful for browsing Item Revisions planned for further creation,
        /// or links to such Revisions (see Folder Links object type).</summary>
        eBrowseItemsOption_ExcludePlannedRevisions,

        /// <summary>Allow to browse or search for Items (Revisions) whose state is
        /// only Planned. Items with other lifecycle states (Preliminary, Review... ) will not be
        /// available. Useful for browsing Item Revisions planned for further creation,
        /// or links to such Revisions (see Folder Links object type).</summary>
        eBrowseItemsOption_PlannedRevisionsOnly,

        /// <summary>
        /// Value 4; eBrowseItemsOption_ExcludeRestrictedForUsage below depends on this option being
        /// applied.
        /// </summary>
        eBrowseItemsOption_AllowEditing,

        /// <remarks>Show combobox for navigation between multiple vaults. <b>Note</b>: <i>Such combobox with
        /// list of included vaults is mainly available in EDM Document Explorer dialog or
        /// in EDMDocumentExplorer control included into some standard toolbar (standard.dll).
        /// You can however show such combobox on custom forms by using two or more
        /// DXP.EDMS.EDM_VaultExplorer controls and adding them into single root containter
        /// (like panel) in order to create single 'explorer' form. For details on such solution, please
        /// refer to article titled <b>EDM Vault Explorer Panels</b>.</i></remarks>
        eBrowseItemsOption_AllowVaultChange,

        /// <remarks>This option is applied only when a number of selected items is greater than one.</remarks>
        eBrowseItemsOption_SimpleMode,

        /// <remarks>This option can be applied only when <see cref="DXP.TBrowseItemsOption.eBrowseItemsOption_AllowEditing">
        /// eBrowseItemsOption_AllowEditing</see> option is applied.</remarks>
        eBrowseItemsOption_ExcludeRestrictedForUsage
    }

    /// <summary>
    /// Values are implicit, starting at 0; neither member is a power of two beyond the first two,
    /// so the type is not laid out as a bit flag set.
    /// </summary>
    public enum TBrowserOptions
    {
        /// <summary>
        /// Value 0, which is also the default of an uninitialised TBrowserOptions.
        /// </summary>
        boNotifyNavigationSystem,
        /// <summary>
        /// Value 1.
        /// </summary>
        boUseThemedBackground,
        /// <summary>
        /// Value 2: the browser shows no context menu (007's Galvaria browser asks for it).
        /// </summary>
        boDisableContextMenu
    }

    /// <summary>Specifies property type for INT_VaultBrowseItems request.</summary>
    public enum TConfigItemType
    {
        /// <remarks>Given serial number identifies preference block
        /// (<see cref="DXP.EDMS.IPanelPropertiesConfigContainer"/>)
        /// of a Vault Explorer panel. The block typicaly determines layout of Vault tree navigation panel,
        /// DATE and CREATOR items displayed in Items Panel of Vault Explorer.</remarks>
        citPreference,
        /// <summary>
        /// Value 1, between citPreference (0) and citOutJob (2); moving it would shift every later
        /// serial type.
        /// </summary>
        citTemplate,

        /// <remarks>Given serial number identifies CAD Output Job
        /// (<see cref="DXP.EDMS.OutputJob"/>) stored in IOutputJob.SerializeToXml() schema.</remarks>
        citOutJob,

        /// <remarks>Given serial number identifies BOM Export
        /// (<see cref="DXP.EDMS.IBomTemplate"/>) stored in IBomTemplate.SerializeToString() schema.</remarks>
        citBOMTemplate,

        /// <remarks>Given serial number identifies LayerStack
        /// (<see cref="DXP.EDMS.ILayerStackTemplate"/>) stored in ILayerStackTemplate.SerializeToString() schema.</remarks>
        citLayerStack,

        /// <remarks>Given serial number identifies Project template
        /// (<see cref="DXP.EDMS.IProjectTemplate"/>) stored in IProjectTemplate.SerializeToString() schema.</remarks>
        citProjectTemplate,

        /// <remarks>Given serial number identifies Harness Wiring template
        /// (<see cref="DXP.EDMS.IHarnessWiringTemplate"/>) stored in IHarnessWiringTemplate.SerializeToString() schema.</remarks>
        citHarnessWiringTemplate,

        /// <remarks>Given serial number identifies Harness Layout template
        /// (<see cref="DXP.EDMS.IHarnessLayoutTemplate"/>) stored in IHarnessLayoutTemplate.SerializeToString() schema.</remarks>
        citHarnessLayoutTemplate,
    }

    /// <summary>
    /// Values run 0 to 3 in declaration order; code storing these as integers depends on that
    /// order.
    /// </summary>
    public enum TConfirmationOption
    {
        /// <summary>Check-In dialog will be never used in Borwse Items dialog.</summary>
        coNever,

        /// <remarks>Ask first time and not to let the client wait until all modified documents are checked-in.
        /// The CheckIn dialog will appear not before a new design file is actually created on the file system.</remarks>
        coAskFirst,

        /// <summary>Ask always.</summary>
        coAskIfModified,

        /// <summary>Ask first time and let the client wait until all modified documents are checked-in.</summary> 
        /// <remarks>CheckIn dialog will appear just after 'New' or 'Update' command in Ok-Cancel Dialog.</remarks>
        coAlways
    }

    /// <summary>
    /// Specifies a type of Create event dispatched by Application in dispInterface
    /// <see cref="DXP.EDMS._Dispatcher_Events.IVaultNotificationSink.events_CreateCompleted"/>
    /// When <i>CreateKind</i> parameter is set to ckAuto value, Melnotro Designer automatically creates File-Based
    /// managed project on the Vault and updated Client-side project file. <br/>
    /// On the other hand, when <i>CreateKind</i> parameter is set to ckManual value, engineer engineer creates File-Based
    /// managed project on the Vault known as File-Base from the Client project by using manual command
    /// Create File-Based Managed Project from the context menu displayed by right-clicking the project.
    /// </summary>
    public enum TCreateKind
    {
        /// <summary>Corresponds to manual invokation of managed project creation by Engineer
        /// (based on menu <b>EDM -> Create File-Based Managed Project</b> command).</summary>
        ckManual,

        /// <summary>Corresponds to automatic invokation of managed project creation by Melnotro Designer application
        /// (by default it occurs when project was previously unmanaged VCS project). Affects <i>CreateKind</i>
        /// parameter in IVaultNotificationSink.IDocDB_CreateCompleted into <b>Create(BrowseItemsOption, UIForceCheckIn);</b>
        /// out event.</summary>
        ckAuto,

        /// <summary>Corresponds to automatic invokation of vault synchronization
        /// (by default it occurs when project was previously unmanaged file-based project and
        /// the menu command <b>EDM  Convert To VCS Project</b> was not applied).</summary>
        ckAutoProject,

        /// <summary>Corresponds to automatic invokation of WIP Share (Team Collaboration)
        /// (via <b>Share Workspace</b> command).</summary>
        ckAutoWipShare
    }

    /// <summary>
    /// Equivalent to System.Windows.Forms.DialogResult enumeration.
    /// </summary>
    public enum TDialogResult
    {
        /// <summary>
        /// Value 0, the default of an uninitialised TDialogResult, so it stands for "no result
        /// yet".
        /// </summary>
        drNone,
        /// <summary>
        /// The members are numbered 0 upward in this exact order; because values are implicit, they
        /// match DialogResult only where that order matches, and inserting any member changes all
        /// later values.
        /// </summary>
        drOk,
        drCancel,
        drAbort,
        drRetry,
        drIgnore,
        drYes,
        drNo,
        drClose,
        drHelp,
        /// <summary>
        /// Value 10.
        /// </summary>
        drTryAgain,
        drContinue,
        /// <summary>
        /// Value 12; drAll, drNoToAll and drYesToAll extend past the values listed before them.
        /// </summary>
        drAll,
        drNoToAll,
        /// <summary>
        /// Value 14, the highest member.
        /// </summary>
        drYesToAll
    }

    /// <summary>Specifies how are documents in Documents panel of Projects
    /// tab grouped within project.</summary>
    public enum TDocumentsBarGrouping
    {
        /// <summary>Documents will not be grouped, but listed within project in order they were added.</summary>
        dbgNone,

        /// <summary>Documents will be grouped into folders by their type. The types depend on Melnotro Designer installation configuration. Default and supported values are PCB Document, Schematic Document and CAM Document.</summary>
        dbgByDocKind,

        /// <summary>Documents will be grouped by their associated projects. This option makes sense only when grouping documents within documents bar and source documents are enlisted in Free Documents.</summary>
        dbgByProject
    }

    /// <summary>Specifies which additional information item can be included in Item Information via call to. <see cref="DXP.EDMS.IBrowseOptions.IncludeItemInfo"/></summary>
    public enum TEDMS_GetOption
    {
        /// <remarks>This corresponds to expanded selected item(s) in Item column in Vault Explorer Panel.</remarks>
        eGetOption_GetAllItemRevisions,

        /// <summary>
        /// Value 1 in the option list; the options are numbered 0 to 15 in order, not as bit
        /// positions.
        /// </summary>
        eGetOption_GetEffectiveItemRevision,

        /// <summary>Include list of <see cref="DXP.EDMS.IStateInfo"/>.</summary>
        eGetOption_GetStateChanges,

        /// <summary>Otherwise included on behalf of <see cref="DXP.EDMS.IVaultBrowseItems.ShowColumn"/></summary>
        eGetOption_ExcludeParameters,

        /// <summary>
        /// Value 4.
        /// </summary>
        eGetOption_IncludeHiddenRevisions,

        /// <summary>Include subordinate Folders.</summary>
        eGetOption_Recursive,

        /// <summary>
        /// Value 6.
        /// </summary>
        eGetOption_IncludeSystemFolders,

        /// <summary>Include Item hierarchy parents.</summary>
        eGetOption_IncludeAllParentObjects,

        /// <summary>
        /// Value 8; eGetOption_IncludeDeleted, eGetOption_ExcludeDeleted and
        /// eGetOption_IncludeDeletedOnly are separate values, and nothing in the type stops a
        /// caller from passing more than one of them.
        /// </summary>
        eGetOption_IncludeDeleted,

        /// <summary>
        /// Value 9.
        /// </summary>
        eGetOption_ExcludeDeleted,

        /// <summary>
        /// Value 10.
        /// </summary>
        eGetOption_IncludeDeletedOnly,

        /// <summary>Otherwise restricted from usage Item Links will be included as well.</summary>
        eGetOption_WhereUsedSkipRestrictedFromUse,

        /// <summary>
        /// Value 12.
        /// </summary>
        eGetOption_IncludeItemRevisionParameters,

        /// <summary>
        /// Value 13.
        /// </summary>
        eGetOption_ReplaceCreatorWithOwner,

        /// <summary>The current revision of each found item (029's WinForms vault template list).</summary>
        TEDMS_GET_OPTION_CURRENT
    }

    /// <summary>
    /// Values run 0 to 3 in declaration order; they are ordinals, not bit flags, so they cannot be
    /// OR-combined without loss.
    /// </summary>
    public enum TEDMS_VaultFlag
    {
        /// <summary>Wait until all modified documents are checked-in (useful for batch processing) after a new design file is actually created on the file system.</summary>
        edmsWait,

        /// <summary>On some configurations, forces the client application to force refreshing of the displayed content of the vault explorer.</summary>
        edmsForceRefresh,

        /// <summary>Affects IDocDBEvents.IDocDB_StoreFileCompleted event. After the file is added to the server and saved, client applications will refresh the corresponding Admin-Server cache.</summary>
        edmsRefreshAfterAddUpdate,

        /// <summary>Affects IDocDBEvents events IDocDB_ItemUpdateCompleted and IDocDB_UpdateCompleted events.</summary>
        edmsShowDialog,

        /// <summary>Warnings of the call are shown to the user (029's vault template search).</summary>
        TEDMS_VaultFlag_ShowWarnings,

        /// <summary>Only items the vault has available (029's WinForms vault template list).</summary>
        TEDMS_VAULT_AVAILABLE
    }

    /// <summary>Corresponds to Select Vault dialog that is invoked by
    /// the menu command <b>EDM -> Switch Vault</b> in EDMS
    /// version of Melnotro Designer.</summary>
    public enum TEDMS_VaultMode
    {
        /// <summary>Data will be stored on a local hard disk of client
        /// computer - all designs are marked as local designs - part of Personal Datamanager.</summary>
        eVaultMode_Personal,

        /// <summary>Data will be managed by Melnotro Vault Server.</summary>
        eVaultMode_Enterprise,

        /// <summary>Data will be managed by Workgroup Server.</summary>
        eVaultMode_Satellite,

        /// <summary>Web Vault</summary>
        eVaultMode_Web
    }

    /// <summary>Specifies a scope of users affected by IAclPermissions object.</summary>
    public enum TEDM_ACLUserScopeMode
    {
        /// <summary>Value equals to 0.</summary>
        eUserScopeMode_User,

        /// <summary>Value equals to 1.</summary>
        eUserScopeMode_Organization,

        /// <summary>Value equals to 2.</summary>
        eUserScopeMode_All,

        /// <summary>Value equals to 3.</summary>
        eUserScopeMode_Group,

        /// <summary>Value equals to 4.</summary>
        eUserScopeMode_Owner,

        /// <summary>Value equals to 5.</summary>
        eUserScopeMode_Collaborator
    }

    /// <summary>
    /// Property of ObjectClass is part of any Vault Explorer Panel object, eg. IEDM_LinkType, IStateTransition,
    /// available in any DLL API. The property object identifies a type from the point of view of property QueryObjectType().
    /// </summary>
    public enum TEDM_ObjectClass
    {
        /// <summary>
        /// This property value is available in IEDM_ItemLinkType. Even though searching performed only
        /// within the scope of single vault, the created object corresponds to equaly named constant in IVault.ObjectClass.
        /// </summary>
        eObjectClass_Item,

        /// <summary>
        /// This property value is available in IEDM_RevisionLinkType. Even though searching performed only
        /// within the scope of single vault, the created object corresponds to equaly named constant in IVault.ObjectClass.
        /// </summary>
        /// <remarks>Value equals to 1.</remarks>
        eObjectClass_ItemRevision,

        /// <summary>
        /// This property value is avaliable in IEDM_Folder and IEDM_FolderLink objects.
        /// This property value is available for UI and programmatic identifiation
        /// to distinguish standard folders from folder that hold design items,
        /// eg. Components, CAM Files, Web Site Content and WEE or User-defined...
        /// </summary>
        eObjectClass_Folder,

        /// <summary>
        /// This property value is available in IEDM_FacetLink objects.
        /// This property value is available for UI and programmatic identifiation
        /// of a folders that hold design items to remember appearence (bitmap) in custom items,
        /// eg. Components, CAM Files, Web Site Content and WEE Requests.
        /// </summary>
        eObjectClass_Facet,

        /// <summary>
        /// This property value is available in IEDM_Folder objects.
        /// This property value is available for UI and programmatic identifiation
        /// to distinguish standard folders from data folders that can be constrained
        /// to store only file types of specific design item.
        /// </summary>
        eObjectClass_DataFolder,

        /// <summary>
        /// This property value is available in IEDM_OperationType objects.
        /// This property value is available for UI and programmatic identifiation
        /// to distinguish standard folders from folders that use operation goal to
        /// store list of goal supporters.
        /// </summary>
        eObjectClass_Operation,

        /// <summary>
        /// This property value is available in IEDM_LifeCycleDefinition objects.
        /// This property currently is the only one that holds a description.
        /// </summary>
        eObjectClass_LifeCycle,

        /// <summary>
        /// This property value is available in IEDM_RevisionStateTransitionType objects.
        /// This property currently is the only one that holds a past tense lifecycle transition name.
        /// </summary>
        eObjectClass_LifeCycleStateTransition
    }

    /// <summary>Specifies equality level and format Vault Search should use to compare two compound values.
    /// First compound value is the one given as m_Param.m_Value while
    /// the other one is value of typed node subset specified in m_Param.m_Name (see TParameterInfo).</summary>
    public enum TEDM_SearchConditionFieldType
    {
        /// <summary>Standard parser for integers will be applied.</summary>
        eIntegerType,

        /// <summary>Standard parser for floating-point number will be applied.</summary>
        eDoubleType,

        /// <summary>Immaterialy affected by delphi encoding comparison matrix.
        /// Otherwise standard date parser will be applied.</summary>
        eDateTimeType,

        /// <summary>
        /// Value 3.
        /// </summary>
        eTextType,

        /// <summary>
        /// Value 4; the last member, used where no parser applies.
        /// </summary>
        eUnknownType
    }

    /// <summary>Specifies value combination operators for a conditional filter.</summary>
    public enum TEDM_SearchConditionOccur
    {
        /// <summary>AND</summary>
        eMust,

        /// <summary>OR</summary>
        eShould,

        /// <summary>NOT</summary>
        eMustNot
    }

    /// <summary>
    /// Values 0 to 3 grow with severity, so a greater value means a more serious report and
    /// comparisons such as level &gt;= eErrorLevelError rely on this order.
    /// </summary>
    public enum TErrorLevel
    {
        /// <remarks>Value equals to 0.</remarks>
        eErrorLevelNoReport,

        /// <summary>Value equals to 1.</summary>
        eErrorLevelWarning,

        /// <summary>Value equals to 2.</summary>
        eErrorLevelError,

        /// <summary>Value equals to 3.</summary>
        eErrorLevelFatal
    }

    /// <summary>Specifies type of modification of local and remote files within local project compare dialog.</summary>
    public enum TFileModificationKind
    {
        /// <summary>
        /// Value 0, the default for an uninitialised TFileModificationKind, meaning no change.
        /// </summary>
        fmkNone,
        /// <summary>
        /// Values 1 to 3 follow in declaration order.
        /// </summary>
        fmkAdded,
        fmkDeleted,
        fmkModified
    }

    /// <summary>
    /// Values 0 to 2; each later member gives a more intrusive way of warning.
    /// </summary>
    public enum TFileOwnershipWarningLevel
    {
        /// <summary>
        /// Value 0, the default.
        /// </summary>
        eFileOwnershipWarningLevel_None,
        /// <summary>
        /// Value 1.
        /// </summary>
        eFileOwnershipWarningLevel_Message,
        /// <summary>
        /// Value 2.
        /// </summary>
        eFileOwnershipWarningLevel_Dialog
    }

    /// <summary>
    /// Values 0 to 2 in declaration order.
    /// </summary>
    public enum TFolderModalActionType
    {
        /// <summary>Populated with value for Edit and New Folder operation.</summary>
        eBrowseEditFolder,

        /// <summary>Corresponds to Move Folder operation.</summary>
        eMoveFolder,

        /// <summary>Corresponds to Move Item operation.</summary>
        eMoveItem
    }

    /// <summary>
    /// Values 0 and 1; a refresh is reported as frsBegin and is expected to be followed by frsEnd.
    /// </summary>
    public enum TFolderRefreshState
    {
        /// <summary>Corresponds to <see cref="DXP.EDMS.IFolderRefresh.BeginRefresh"/> event.</summary>
        frsBegin,

        /// <summary>
        /// Value 1, the counterpart of frsBegin.
        /// </summary>
        frsEnd
    }

    /// <summary>
    /// Value 0 reads the font and value 1 writes it; a default-initialised value therefore only
    /// reads.
    /// </summary>
    public enum TFontQueryMode
    {
        /// <summary>Returns a font used by the system to render characters.</summary>
        eGetFont,

        /// <summary>Overwrites a font(s) that will be used by the system
        /// (DLLOwner) to render characters business by means of LOGFONT structure.</summary>
        eSetFont
    }

    /// <summary>
    /// Values are ordinals 0 to 3, not bit masks, so a combination of styles needs a set or
    /// separate flags rather than OR-ing these values.
    /// </summary>
    public enum TFontStyle
    {
        /// <remarks>Used by Font Pos Grid.</remarks>
        fsBold,

        /// <summary>
        /// Value 1.
        /// </summary>
        fsItalic,
        /// <summary>
        /// Value 2.
        /// </summary>
        fsUnderline,
        /// <summary>
        /// Value 3.
        /// </summary>
        fsStrikeOut
    }

    /// <summary>Specifies a data item type for the passed in IFBIterator. This affects the filtering options for the given FFB iterator method.</summary>
    public enum TFreeBinaryItemType
    {
        /// <summary>Value equals to 0.</summary>
        fbitUnknown,

        /// <remarks>Value equals to 1.</remarks>
        fbitFile,

        /// <summary>Value equals to 2.</summary>
        fbitLink,

        /// <summary>Value equals to 3.</summary>
        fbitDirectory,

        /// <summary>Not yet implemented.</summary>
        fbitShortcut
    }

    /// <summary>
    /// Value 0 for the unknown case, so a default-initialised value reads as unknown.
    /// </summary>
    public enum TGroupDataType
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        gdtUnknow,
        /// <summary>
        /// Value 1.
        /// </summary>
        gdtUsers,
        /// <summary>
        /// Value 2.
        /// </summary>
        gdtRoles
    }

    /// <summary>
    /// Value 0 means no action, so the default does nothing.
    /// </summary>
    public enum TJavascriptAction
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        jsaNone,
        /// <summary>
        /// Value 1.
        /// </summary>
        jsaExecute
    }

    /// <summary>
    /// Values 0 to 2 in declaration order.
    /// </summary>
    public enum TLocalComparisonDocumentType
    {
        /// <remarks>.SchDoc</remarks>
        lcdtSchematic,

        /// <remarks>.PcbDoc</remarks>
        lcdtPCB,

        /// <remarks>.CSV</remarks>
        lcdtBOM
    }

    /// <summary>
    /// Value 0 for a commit and 1 for a release.
    /// </summary>
    public enum TLocalComparisonRevisionType
    {
        /// <summary>
        /// Value 0, the default.
        /// </summary>
        lcrtCommit,
        /// <summary>
        /// Value 1.
        /// </summary>
        lcrtRelease
    }

    /// <summary>
    /// Values run from 0 for the most severe level to 5 for the most verbose, so a threshold check
    /// such as level &lt;= llWarn keeps fatal, error and warning output.
    /// </summary>
    public enum TLogLevel
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        llFatal,
        /// <summary>
        /// Value 1.
        /// </summary>
        llError,
        /// <summary>
        /// Value 2.
        /// </summary>
        llWarn,
        /// <summary>
        /// Value 3.
        /// </summary>
        llInfo,
        /// <summary>
        /// Value 4.
        /// </summary>
        llDebug,
        /// <summary>
        /// Value 5.
        /// </summary>
        llTrace
    }

    /// <summary>
    /// Values are set explicitly from 0 to 5 in order, so they keep their numbers even if members
    /// are reordered; they are consecutive ordinals, not bit flags.
    /// </summary>
    public enum TLoginOption
    {
        /// <summary>
        /// Value 0, the default of an uninitialised TLoginOption.
        /// </summary>
        eLoginOption_NoDialogs = 0,
        /// <summary>
        /// Value 1.
        /// </summary>
        eLoginOption_UseCachedUserNameAndPassword = 1,
        /// <summary>
        /// Value 2.
        /// </summary>
        eLoginOption_ErrorsInTitleBar = 2,
        /// <summary>
        /// Value 3, and eLoginOption_ShowSignInDialog is value 4; they are distinct values rather
        /// than opposite settings of one flag.
        /// </summary>
        eLoginOption_HideSigninDialog = 3,
        /// <summary>
        /// Value 4.
        /// </summary>
        eLoginOption_ShowSignInDialog = 4,
        /// <summary>
        /// Value 5.
        /// </summary>
        eLoginOption_PrivateServer = 5 // The single-vault server connection is used if this option is passed during login, no signin form will be shown.
    }
    
    /// <summary>
    /// Value 0 is the idle state and the default.
    /// </summary>
    public enum TMacroManagerState
    {
        /// <summary>Value equals to 0.</summary>
        mmsIdle,

        /// <summary>Value equals to 1.</summary>
        mmsPlaying,

        /// <summary>Value equals to 2.</summary>
        mmsRecording
    }

    /// <summary>Specified source of corresponding managed project parameter.</summary>
    public enum TManagedProjectParameterSource
    {
        /// <summary>
        /// Values 0 to 3 in declaration order; user-supplied sources come before the automatic
        /// ones.
        /// </summary>
        mppsUserServer,
        /// <summary>
        /// Value 1.
        /// </summary>
        mppsUserCAD,
        /// <summary>
        /// Value 2.
        /// </summary>
        mppsAutoCommon,
        /// <summary>
        /// Value 3.
        /// </summary>
        mppsAutoInternal
    }

    /// <summary>Specifies filter for searching Out Jobs (CAD Output Jobs).</summary>
    public enum TMatchFileNameKind
    {
        /// <summary>Match a full path to the output job, eg. <i>C:\Designs\MyDesign.OutJob</i>.</summary>
        eMatchByPath,

        /// <summary>Match the file name part of the path to the output job, eg. <i>MyDesign.OutJob</i>.</summary>
        eMatchByFileName
    }

    /// <summary>Specifies modal action - requires one or more actions and after it closes,
    /// then uses the "result" of that action to give you a "state" of the env to continue processing.</summary>
    public enum TModalActionResult
    {
        /// <summary>
        /// Value 0, the default before any dialog result is known.
        /// </summary>
        mar_None,

        /// <summary>Corresponds to Acceptance of Modal Dialog with a default action.</summary>
        mar_Ok,

        /// <summary>Corresponds to Cancellation of Modal Dialog with a default action.</summary>
        mar_Cancel
    }

    /// <summary>Specifies modes of import and lock behavior for import.</summary>
    public enum TOptionsRecImportMode
    {
        /// <summary>Value equals to 0.</summary>
        imApplyAndLock,

        /// <summary>Value equals to 1.</summary>
        imApplyFirstTime,

        /// <summary>Value equals to 2.</summary>
        imDoNotApply
    }

    /// <summary>Specifies pen styles used for Line styles.</summary>
    public enum TPenStyle
    {
        /// <summary>Corresponds to Solid curve.</summary>
        psSolid,

        /// <summary>Corresponds to dashed curve.</summary>
        psDash,

        /// <summary>Corresponds to dotted curve of a line.</summary>
        psDot,

        /// <summary>Curve consists of combination of dashes and dots.</summary>
        psDashDot,

        /// <summary>Curve consists of combination of two dashes and two dots.</summary>
        psDashDotDot,

        /// <summary>No curve.</summary>
        psClear,

        /// <summary>Corresponds to solid line. Logical value in a closed shape.</summary>
        psInsideFrame,

        /// <summary>The series of dots that are separated by a constant space.
        /// This member is defined for compatibily with Windows NT/2000.</summary>
        psUserStyle,

        /// <summary>The line consists of multiple dots that are separated by a constant space.
        /// This member is defined for compatibily with Windows NT/2000.</summary>
        psAlternate
    }

    /// <summary>
    /// Values 0 to 6 in declaration order; the pre- and post-install, uninstall and update hooks
    /// are distinct values rather than modifiers of paraInstall, paraUninstall and paraUpdate.
    /// </summary>
    public enum TPluginAutoRunAction
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        paraInstall,
        /// <summary>
        /// Value 1.
        /// </summary>
        paraUninstall,
        /// <summary>
        /// Value 2.
        /// </summary>
        paraUpdate,
        /// <summary>
        /// Value 3.
        /// </summary>
        paraAfterInstall,
        /// <summary>
        /// Value 4.
        /// </summary>
        paraBeforeUninstall,
        /// <summary>
        /// Value 5.
        /// </summary>
        paraBeforeUpdate,
        /// <summary>
        /// Value 6.
        /// </summary>
        paraAfterUpdate
    }

    /// <summary>
    /// Values 0 to 4 in declaration order; value 0 is psActive, so a default-initialised status
    /// reads as active.
    /// </summary>
    public enum TPluginsStatus
    {
        /// <remarks>Plugin was found and is programically loaded.</remarks>
        psActive,

        /// <remarks>Plugin was changed to another version.</remarks>
        psInactive,

        /// <remarks>Plugin was changed to the same version.</remarks>
        psNeedsUpgrade,

        /// <remarks>Plugin was found but requires not to be loaded.</remarks>
        psNeedsRemoval,

        /// <remarks>Plugin file was removed.</remarks>
        psInvalid
    }

    /// <summary>Specifies a type of project release including <b>Review Release</b> type introduced in AD16.1.</summary>
    public enum TProjectReleaseMode
    {
        /// <summary>Value equals to 0.</summary>
        mNone,

        /// <summary>Value equals to 1.</summary>
        mFolder,

        /// <summary>Value equals to 2.</summary>
        mZip,

        /// <summary>Value equals to 3.</summary>
        mVault,

        /// <summary>
        /// Value 4, following mVault; it is the only release mode without an explicit value note.
        /// </summary>
        mReview
    }

    /// <summary>Specifies a type of the provider used in Dragon DM EDMS. Available since AD15.</summary>
    public enum TProviderType
    {
        /// <summary>Corresponds to file-based selective project history.</summary>
        ptNone,

        /// <summary>
        /// Value 1; ptNone is 0, so a default provider type means no provider.
        /// </summary>
        ptCVS,

        /// <summary>
        /// Value 2.
        /// </summary>
        ptSVN,

        /// <summary>
        /// Value 3.
        /// </summary>
        ptCloudVCS,

        /// <summary>
        /// Value 4.
        /// </summary>
        ptSharpSVN,

        /// <summary>
        /// Value 5.
        /// </summary>
        ptGit,

        /// <summary>
        /// Value 6, the highest member.
        /// </summary>
        ptISR
    }

    /// <summary>Select a type of item form displayed in Reuse Block Editor.</summary>
    public enum TReleasedItemFormType
    {
        /// <summary>Corresponds to mode when the dialog is invoked to create new released item.</summary>
        eReleasedItemForm_CreateNew,

        /// <summary>Corresponds to mode when the dialog is invoked to edit the new item.</summary>
        eReleasedItemForm_Edit,

        /// <summary>Corresponds to mode when the dialog is invoked to create new released item.</summary>
        eReleasedItemForm_CreateNewSimple,

        /// <summary>Corresponds to mode when the dialog is invoked to edit the new item.</summary>
        eReleasedItemForm_EditSimple
    }

    /// <summary>Specifies a type of WEE Release repository for storing WEE Release containers. Applicable to IrTaskReviewUploadRevision.Show mehtod call only.</summary>
    public enum TRepositoryType
    {
        /// <summary>
        /// Value 0, the default repository type.
        /// </summary>
        rtInternal,
        /// <summary>
        /// Value 1.
        /// </summary>
        rtExternal
    }

    /// <summary>Specifies the status returned by method.</summary>
    public enum TReservationStatus
    {
        /// <summary>Undefined.</summary>
        rsUndefined,

        /// <summary>Reserved.</summary>
        rsReserved,

        /// <summary>Already taken.</summary>
        rsAlreadyTaken,

        /// <summary>Already reserved.</summary>
        rsAlreadyReserved
    }

    /// <summary>Specifies estimated level of associated documents that should considered during revision release process.</summary>
    public enum TRevisionLevel
    {
        /// <summary>Root level assemblies, schematics or pcb are included in release containter. Such release is convenient if additional assemblies are handled by sub-assembly revisions.</summary>
        eRevisionLevel_Base,

        /// <summary>In non-trivial case, substructure one level is considered too. Named L1 simply because has the lowest level in upward structure.</summary>
        eRevisionLevel_L1,

        /// <summary>Even lower level is under consideratio to full root assembly is exported in a release container. Named L2 because has the second lowest level in upward structure.</summary>
        eRevisionLevel_L2
    }

    /// <summary>Specifies how the Import operation interractively found in Script Editor dialog should behave for different kinds of managed object.</summary>
    public enum TScriptAction
    {
        /// <summary>Create item with initial revision default scheme.</summary> 
        eAction_CreateItem,

        /// <summary>Create revision based on existing item using the current revision scheme.</summary>
        eAction_CreateRevision,

        /// <summary>Create links between schematic sheets, ONLY used multisheet designsnippets .</summary>
        eAction_CreateLinks,

        /// <summary>Link to existing choosed revision</summary>
        eAction_UseExistingRevision
    }

    /// <summary>
    /// Values are ordinals 0 to 8, not bit masks, so a combined shift state cannot be held in one
    /// value of this type.
    /// </summary>
    public enum TShiftState
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        ssShift,
        /// <summary>
        /// Value 1.
        /// </summary>
        ssAlt,
        /// <summary>
        /// Value 2.
        /// </summary>
        ssCtrl,
        /// <summary>
        /// Value 3; ssLeft, ssRight and ssMiddle are mouse-button states.
        /// </summary>
        ssLeft,
        /// <summary>
        /// Value 4.
        /// </summary>
        ssRight,
        /// <summary>
        /// Value 5.
        /// </summary>
        ssMiddle,
        /// <summary>
        /// Value 6.
        /// </summary>
        ssDouble,
        /// <summary>
        /// Value 7.
        /// </summary>
        ssTouch,
        /// <summary>
        /// Value 8.
        /// </summary>
        ssPen
    }

    /// <summary>Specifies different modes to find objects in board region that shuold be saved as a snippet.</summary>
    public enum TSnippetCreationMode
    {
        /// <remarks>
        /// Include all objects that are within selected region on top layer 
        /// Depracted.
        /// </remarks>
        eSnippetCreationBySelection,

        /// <summary>
        /// Include all objects inside the boundaries defined by the border layer index (2 points) for MID layers, eg. from mechanical 1 to mechanical 16.
        /// Depracted.
        /// </summary>
        eSnippetCreationByUnionIndex
    }
    
    /// <summary>
    /// Values 0 to 4 in declaration order; value 0 is fsPublic, so an uninitialised state reads as
    /// public.
    /// </summary>
    public enum TStateOfFeature
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        fsPublic,
        /// <summary>
        /// Value 1.
        /// </summary>
        fsOpenBeta,
        /// <summary>
        /// Value 2.
        /// </summary>
        fsClosedBeta,
        /// <summary>
        /// Value 3.
        /// </summary>
        fsInDev,
        /// <summary>
        /// Value 4.
        /// </summary>
        fsReleased
    }

    /// <summary>
    /// Value 0 for master and 1 for slave; a default-initialised value is master.
    /// </summary>
    public enum TSyncMode
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        smMaster,
        /// <summary>
        /// Value 1.
        /// </summary>
        smSlave
    }

    /// <summary>
    /// Value 0 for AND and 1 for OR, so the default combines conditions with AND.
    /// </summary>
    public enum TTaskConditionType
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        tctAnd,
        /// <summary>
        /// Value 1.
        /// </summary>
        tctOr
    }

    /// <summary>Specifies how the task items should be sorted.</summary>
    public enum TTaskSortDirection
    {
        /// <summary>Ascending order.</summary>
        tsdAsk,

        /// <summary>Descending order.</summary>
        tsdDesc
    }

    /// <summary>
    /// Values 0 to 6 are set by declaration order and match the numbers noted on each member; the
    /// order must not change.
    /// </summary>
    public enum TTaskStateType
    {
        /// <summary>Value  equals to 0.</summary>
        stUnknow,

        /// <summary>Value  equals to 1.</summary>
        stAwaiting,

        /// <summary>Value  equals to 2.</summary>
        stApproved,

        /// <summary>Value  equals to 3.</summary>
        stRejected,

        /// <summary>Value  equals to 4.</summary>
        stCancelled,

        /// <summary>Value  equals to 5.</summary>
        stCompleted,

        /// <summary>Value  equals to 6.</summary>
        stInProgress
    }

    /// <summary>Specifies type of task used in Task Edit View.</summary>
    public enum TTaskType
    {
        /// <summary>Indicates unknown task type.</summary>
        ttUnknow,

        /// <summary>Stands for Lifecycle change request.</summary>
        ttLyfeCycleChangeRequest,

        /// <summary>Stands for Part request.</summary>
        ttPartRequest
    }

    /// <summary>Specifies a type of action for TreeView node in Task navigation.</summary>
    public enum TTaskUserActionType
    {
        /// <summary>Indicates unknown action type.</summary>
        uatUnknow,

        /// <summary>
        /// Value 1; the action members continue in declaration order after uatUnknow at 0.
        /// </summary>
        uatDirectChangeTransition,
        /// <summary>
        /// Value 2.
        /// </summary>
        uatCreateTask,
        /// <summary>
        /// Value 3.
        /// </summary>
        uatApproveRejectTask,
        /// <summary>
        /// Value 4.
        /// </summary>
        uatCancelTask,
        /// <summary>
        /// Value 5.
        /// </summary>
        uatDeleteTask,
        /// <summary>
        /// Value 6.
        /// </summary>
        uatNoActions,
        /// <summary>
        /// Value 7.
        /// </summary>
        uatRemind
    }

    /// <summary>Specifies a type of LifeCycle management of items in a vault
    /// supported by the client. Used in EDMS version of Melnotro Designer.
    /// Previous name: TEDM_LifeCycleManagement.</summary>
    public enum TULB_LifeCycleManagement
    {
        /// <summary>Supports <i>no Item Links and Part Request</i> lifecycle definition managed by server.
        /// This option is used for simple lifecycle vault like WIP Share or WIP Public vaults.
        /// Accordingly, it affects selection of 3D model filters (<i>Only Editable</i> vs. <i>Editable and Released</i>)
        /// used by Component Manager while adding and updating 3D model with STEP file.</summary>
        eLifeCycleManagement_Simple,

        /// <summary>Supports default lifecycle definition managed by server, eg. requires managing Item Links in vault Updates panes
        /// and editing Design Parts previously chosen as Part Components. This
        /// option is used mostly for high-level vaults like workgroup or enterprise vaults.</summary>
        eLifeCycleManagement_Structured
    }

    /// <summary>Indentifies type of reference found in a file connected with file-based design. </summary>
    public enum TULB_ReleasedFileType
    {
        /// <summary>Reference not identified with any Melnotro file type. This reference is
        /// assumed to refer to 3D model (currently, only the STEP files are supported).</summary>
        eReleasedFileType_Design,

        /// <summary>Converted PCB and Schematic to related 3D files
        /// (.step) files - base for all other identifications for changing references.
        /// The file references are not changed to released (and vise versa) by Undo
        /// because design file(s) must be physically moved to/from reuse folder.</summary>
        eReleasedFileType_Released,

        /// <summary>Schematic - used for Where Used of Melnotro BOM.</summary>
        eReleasedFileType_BOM,

        /// <summary>Schematic (Drawing) - used for .fbd - Where Used of Melnotro BOM.</summary>
        eReleasedFileType_Images
    }

    /// <summary>Specifies how frequently Melnotro Designer checks for product updates over the Internet. The default option is <b>EveryDay</b>.</summary>
    public enum TUpdateCheckFrequency
    {
        /// <summary>
        /// Value 0, so a default-initialised TUpdateCheckFrequency never checks, which differs from
        /// the EveryDay default named in the summary.
        /// </summary>
        Never,

        /// <summary>
        /// Value 1.
        /// </summary>
        EveryDay,
        /// <summary>
        /// Value 2.
        /// </summary>
        Every3days,
        /// <summary>
        /// Value 3.
        /// </summary>
        EveryWeek,
        /// <summary>
        /// Value 4.
        /// </summary>
        Every2Weeks,
        /// <summary>
        /// Value 5.
        /// </summary>
        EveryMonth,
        /// <summary>
        /// Value 6; this member checks at start-up rather than after a fixed interval, even though
        /// it comes after the interval members.
        /// </summary>
        OnStartUp
    }

    /// <summary>
    /// Values are ordinals 0 to 14, not bit masks, so a file that is locked and modified at the
    /// same time cannot be shown by one value of this type.
    /// </summary>
    public enum TVCSStatus
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        vcsControlled,
        /// <summary>
        /// Value 1.
        /// </summary>
        vcsLocked,
        /// <summary>
        /// Value 2.
        /// </summary>
        vcsByMe,
        /// <summary>
        /// Value 3.
        /// </summary>
        vcsNoMultiple,
        /// <summary>
        /// Value 4.
        /// </summary>
        vcsOutOfDate,
        /// <summary>
        /// Value 5.
        /// </summary>
        vcsModified,
        /// <summary>
        /// Value 6.
        /// </summary>
        vcsMissing,
        /// <summary>
        /// Value 7.
        /// </summary>
        vcsAdded,
        /// <summary>
        /// Value 8.
        /// </summary>
        vcsDeleted,
        /// <summary>
        /// Value 9.
        /// </summary>
        vcsInconsistent,
        /// <summary>
        /// Value 10.
        /// </summary>
        vcsRefreshing,
        /// <summary>
        /// Value 11.
        /// </summary>
        vcsUpdated,
        /// <summary>
        /// Value 12.
        /// </summary>
        vcsRenamed,
        /// <summary>
        /// Value 13.
        /// </summary>
        vcsMerged,
        /// <summary>
        /// Value 14.
        /// </summary>
        vcsConflicting
    }

    /// <summary>Specifies type of designator for an object grabbed into clipboard and inheriting the
    /// IVault2AcquiredObject interface. The class can be casted to:
    /// IItemAcquired (vt_item), IItemRevisionAcquired (vt_revision),
    /// IItemLinkAcquired (vt_itemlink), IItemRevisionLinkAcquired (vt_revisionlink) interface.
    /// Each of the listed <i>acquired object</i> interfaces can be casted to a
    /// few derriving types, eg. in case of IItemAcquired (vt_item) the valid
    /// casting derived types are: IFolderItemAcquired, ...ProjectItemAcquired,
    /// ...PrintingItemAcquired, ...DraftsmanItemAcquired, ...RichTextItemAcquired, ...SchematicItemAcquired,
    /// ...PcbItemAcquired and ...DesignItemAcquired.</summary>
    public enum TVaultAcquiredNodeKind
    {
        /// <remarks>Unique identifier of Item in its scope. Item has original revision inheriting scheme; A type of file(s) associated with lifecycle definition and item category definition; Associated EDM files and SCM Files; Associated data properties.</remarks>
        ttItem,

        /// <remarks>Specific Item Revision type holding reference to shared local file name, file description etc... in persistant database</remarks>
        ttRevision,

        /// <summary>
        /// Value 2, matching vt_itemlink in the summary list.
        /// </summary>
        ttItemLink,
        /// <summary>
        /// Value 3, matching vt_revisionlink.
        /// </summary>
        ttRevisionLink
    }

    /// <summary>Specifies possible values for EventID paramter of dispatched low level event IVaultDispatcherEvents.OnVaultChange.</summary>
    public enum TVaultActionNotification
    {
        /// <summary>
        /// Values 0 to 12 in declaration order; the before-delete and after-delete notifications
        /// are separate values from eVaultAction_ItemDeleted.
        /// </summary>
        eVaultAction_ItemDeleted,
        /// <summary>
        /// Value 1.
        /// </summary>
        eVaultAction_ItemCreated,
        /// <summary>
        /// Value 2.
        /// </summary>
        eVaultAction_ItemUpdated,
        /// <summary>
        /// Value 3.
        /// </summary>
        eVaultAction_RevisionDeleted,
        /// <summary>
        /// Value 4.
        /// </summary>
        eVaultAction_RevisionCreated,
        /// <summary>
        /// Value 5.
        /// </summary>
        eVaultAction_RevisionUpdated,
        /// <summary>
        /// Value 6.
        /// </summary>
        eVaultAction_RevisionStateTransition,
        /// <summary>
        /// Value 7.
        /// </summary>
        eVaultAction_RevisionStateTransitionPerApprove,
        /// <summary>
        /// Value 8.
        /// </summary>
        eVaultAction_BeforeItemDelete,
        /// <summary>
        /// Value 9.
        /// </summary>
        eVaultAction_AfterItemDelete,
        /// <summary>
        /// Value 10.
        /// </summary>
        eVaultAction_ItemsDeleted,
        /// <summary>
        /// Value 11.
        /// </summary>
        eVaultAction_ItemMoved,
        /// <summary>
        /// Value 12.
        /// </summary>
        eVaultAction_Refresh
    }

    /// <summary>Identifies panel object suitable to be adopted in a client Form/window.</summary>
    public enum TVaultExplorerPanels
    {
        /// <summary>
        /// Values 0 to 6 in declaration order, one per panel.
        /// </summary>
        vep_ModalButtons,
        /// <summary>
        /// Value 1.
        /// </summary>
        vep_VaultSelection,
        /// <summary>
        /// Value 2.
        /// </summary>
        vep_VaultTree,
        /// <summary>
        /// Value 3.
        /// </summary>
        vep_Items,
        /// <summary>
        /// Value 4.
        /// </summary>
        vep_Footer,
        /// <summary>
        /// Value 5.
        /// </summary>
        vep_Details,
        /// <summary>
        /// Value 6.
        /// </summary>
        vep_Navigation
    }

    /// <summary>Corresponds to SCM Version Control Migration configuration display state of migration in case managed file is added into SCM in Migration to
    /// State: Update file-based to vault item revision version control file transition.</summary> 
    public enum TVcsAddFlag
    {
        /// <remarks>In order to shorten the migration process, perform both the "Adding" into SCM and "Committing" at the same time.
        /// If not set, then SCM commando must be added manually (resp. vdm://rev/repositories/... URL item's revision synchronized).</remarks>
        vcsAddFlag_AlsoCommit
    }

    /// <summary>Used in Version Control dll API</summary>
    public enum TVcsCommand
    {
        /// <remarks>Asserted case.</remarks>
        cmdNone,

        /// <summary>
        /// Value 1; all command values follow declaration order, so a new command must be appended
        /// at the end to keep existing values.
        /// </summary>
        cmdAddProject,
        /// <summary>
        /// Value 2.
        /// </summary>
        cmdRemoveProject,

        /// <summary>New command extended to Version Control Control API in order to forse unmanaged projects to be transformed to managed projects or to be treated as managed project.</summary>
        cmdSynchronizeProject,

        /// <summary>
        /// Value 4.
        /// </summary>
        cmdAdd,
        /// <summary>
        /// Value 5.
        /// </summary>
        cmdRemove,

        /// <summary>Corresponds to Acquired - Check Out.</summary>
        cmdGet,

        /// <summary>
        /// Value 7.
        /// </summary>
        cmdLock,

        /// <summary>Corresponds to Checkin.</summary> 
        cmdCheckIn,

        /// <summary>
        /// Value 9.
        /// </summary>
        cmdUnlock,
        /// <summary>
        /// Value 10.
        /// </summary>
        cmdHistory,
        /// <summary>
        /// Value 11.
        /// </summary>
        cmdDifferences,
        /// <summary>
        /// Value 12.
        /// </summary>
        cmdProperties,
        /// <summary>
        /// Value 13.
        /// </summary>
        cmdRefresh,
        /// <summary>
        /// Value 14.
        /// </summary>
        cmdRun,
        /// <summary>
        /// Value 15.
        /// </summary>
        cmdCommit,
        /// <summary>
        /// Value 16.
        /// </summary>
        cmdUpdate,
        /// <summary>
        /// Value 17.
        /// </summary>
        cmdAddFolder,
        /// <summary>
        /// Value 18.
        /// </summary>
        cmdBringToDate,

        /// <summary>This value coresponds to enum constant fIO_cmdCheckInProject.</summary>
        cmdCheckInProject,

        /// <summary>This value coresponds to enum constant fIO_cmdCommitProject.</summary>
        cmdCommitProject,

        /// <summary>Corresponds to Acquired Latest (global: all projects).</summary>
        cmdRefreshProject,

        /// <summary>Corresponds to Acquired Latest (affects <see cref="DXP.EDMS.IVersionControl.RootFileName"/>).</summary>
        cmdUpdateProject,
        /// <summary>
        /// Value 23.
        /// </summary>
        cmdCleanUp,
        /// <summary>
        /// Value 24.
        /// </summary>
        cmdDelete,
        /// <summary>
        /// Value 25.
        /// </summary>
        cmdRevert,

        /// <summary>Corresponds to Resolved.</summary>
        cmdResolve,

        /// <summary>Corresponds to stand-alone context menu command Compare to Vault.</summary>
        cmdCompareWithHead,

        /// <summary>Corresponds to Push To Vault.
        /// This value coresponds to enum constant fIO_cmdPush.</summary>
        cmdPush,

        /// <summary>Corresponds to Undo Checkout and Acquire Latest.</summary>
        cmdRevertAndUpdate,

        /// <summary>Corresponds to Undo Checkout and Acquire Latest Project.</summary>
        cmdRevertAndUpdateProject,

        /// <remarks>Not used as command. This value coresponds to enum constant fIO_cmdCommitAndPush.</remarks>
        cmdCommitAndPush,

        /// <summary>
        /// Value 32.
        /// </summary>
        cmdAddTag,
        /// <summary>
        /// Value 33.
        /// </summary>
        cmdRestore,

        /// <summary>Corresponds to Resolve Using Mine.</summary>
        cmdResolveUsingMine,

        /// <summary>Corresponds to Resolve Using Theirs.</summary>
        cmdResolveUsingTheir,

        /// <remarks>Not used as command. This value coresponds to enum constant fIO_cmdOpenTheirDocument.</remarks>
        cmdOpenTheirDocument,
        
        /// <remarks>Package of Compare tools. Contains many of the mentioned above members.</remarks>
        cmdCompareAndMerge,

        /// <remarks>Corresponds to Local Changes Panel, which is a top-level Compare Utility. Brings up Local Changes panel;</remarks>
        cmdCompareLocalToLatest,

        /// <summary>
        /// Value 39, the last command.
        /// </summary>
        cmdReset
    }

    /// <summary>Specifies value from Vault - as value for POINTER_TYPE parameter of Vault.eVaultResolveConflictRequest event.</summary>
    public enum TVcsResolutionResult
    {
        /// <summary>Default answer - Use original file and throw away file updated from the Vault.</summary>
        vcsrrMine,

        /// <summary>In order to resolve key SCM conflict click No if you want to accept the revised version of the file being checked in.</summary>
        vcsrrTheirs,

        /// <summary>
        /// Value 2.
        /// </summary>
        vcsrrAskUser,

        /// <summary>Cancel conflict resolving - in order to resolve key SCM conflict click Yes if you want to keep your version of the file being checked in.</summary>
        vcsrrAbort,

        /// <summary>
        /// Value 4.
        /// </summary>
        vcsrrCurrentFile
    }
}

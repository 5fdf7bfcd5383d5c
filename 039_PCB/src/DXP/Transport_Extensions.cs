/*
 * Extension methods that give typed signatures to interfaces whose own members pass loosely typed
 * values: object for interface references, int for enumerations and ITransportSet for enumeration
 * sets. Each helper makes exactly one call on the extended interface. Typed arguments are widened
 * to object or int on the way in. Results are narrowed on the way out with as, with a cast to the
 * enum type, or with a set conversion. No helper keeps state or checks its arguments, and an
 * object result that is null or of another type comes back as null instead of throwing.
 */
namespace DXP
{
    /// <summary>
    /// Typed access to a task assignment rule's applience list, its clone and its group list.
    /// </summary>
    public static class IEDMS_TaskAssignmentRuleHelper
    {
        /// <summary>
        /// Returns null when Internal_GetApplience yields null and also when it yields an object
        /// that is not an IEDMS_TaskAttributeList, because as never throws; the caller cannot tell
        /// these two cases apart.
        /// </summary>
        public static IEDMS_TaskAttributeList GetApplience(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf)
        {
            object n = edms_taskassignmentruleIntf.Internal_GetApplience(); return n as IEDMS_TaskAttributeList;
        }

        /// <summary>
        /// The copy comes back as object and is only narrowed here; how deep the copy goes is
        /// decided by Internal_Clone, not by this helper.
        /// </summary>
        public static IEDMS_TaskAssignmentRule Clone(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf)
        {
            object n = edms_taskassignmentruleIntf.Internal_Clone(); return n as IEDMS_TaskAssignmentRule;
        }

        /// <summary>
        /// The group list is widened to object and forwarded, and a null argValue is forwarded as
        /// null, so null handling rests with the interface's own SetGroups.
        /// </summary>
        public static void SetGroups(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf, IEDMS_TaskAssignmentRuleGroupList argValue)
        {
            object l = argValue; edms_taskassignmentruleIntf.SetGroups(l);
        }

        /// <summary>
        /// The group list arrives as object; a value of any other type reads back as null.
        /// </summary>
        public static IEDMS_TaskAssignmentRuleGroupList GetGroups(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf)
        {
            object n = edms_taskassignmentruleIntf.Internal_GetGroups(); return n as IEDMS_TaskAssignmentRuleGroupList;
        }
    }

    /// <summary>
    /// Typed creation and lookup of rules in a rule list; creation and lookup by GUID also report a
    /// position through an out index.
    /// </summary>
    public static class IEDMS_TaskAssignmentRuleListHelper
    {
        /// <summary>
        /// argIndex is written directly by Internal_NewRule, so it holds whatever that member
        /// reports even when the returned object fails the as narrowing and null comes back.
        /// </summary>
        public static IEDMS_TaskAssignmentRule NewRule(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, out int argIndex)
        {
            object n = edms_taskassignmentrulelistIntf.Internal_NewRule(out argIndex); return n as IEDMS_TaskAssignmentRule;
        }

        /// <summary>
        /// argi is passed through unchanged; range checks, and whether counting starts at zero,
        /// belong to Internal_GetRule.
        /// </summary>
        public static IEDMS_TaskAssignmentRule GetRule(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, int argi)
        {
            object n = edms_taskassignmentrulelistIntf.Internal_GetRule(argi); return n as IEDMS_TaskAssignmentRule;
        }

        /// <summary>
        /// A null result can mean either that no rule matched or that a non-rule object came back,
        /// and in both cases argIndex is whatever Internal_FindRule set.
        /// </summary>
        public static IEDMS_TaskAssignmentRule FindRule(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, string argGUID, out int argIndex)
        {
            object n = edms_taskassignmentrulelistIntf.Internal_FindRule(argGUID, out argIndex); return n as IEDMS_TaskAssignmentRule;
        }

        /// <summary>
        /// Same narrowing as the single-rule Clone, but to the list type.
        /// </summary>
        public static IEDMS_TaskAssignmentRuleList Clone(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf)
        {
            object n = edms_taskassignmentrulelistIntf.Internal_Clone(); return n as IEDMS_TaskAssignmentRuleList;
        }

        /// <summary>
        /// Same shape as FindRule, but keyed by argObjectGUID and routed to
        /// Internal_FindRuleByObjectGUID.
        /// </summary>
        public static IEDMS_TaskAssignmentRule FindRuleByObjectGUID(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, string argObjectGUID, out int argIndex)
        {
            object n = edms_taskassignmentrulelistIntf.Internal_FindRuleByObjectGUID(argObjectGUID, out argIndex); return n as IEDMS_TaskAssignmentRule;
        }

        /// <summary>
        /// The task type is lowered to its underlying int before the call. For example, an enum
        /// member whose value is 3 reaches Internal_NewRule_1 as 3, and the new rule comes back as
        /// object and is narrowed.
        /// </summary>
        public static IEDMS_TaskAssignmentRule NewRule_1(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, string argObjectGUID, TTaskType argTaskType, out int argIndex)
        {
            int l = (int)argTaskType; object n = edms_taskassignmentrulelistIntf.Internal_NewRule_1(argObjectGUID, l, out argIndex); return n as IEDMS_TaskAssignmentRule;
        }
    }

    /// <summary>
    /// Wraps task service calls that return a success flag and an error message; the bool and
    /// argErrorMsg go back exactly as the service produced them.
    /// </summary>
    public static class IEDMS_TaskServiceHelper
    {
        /// <summary>
        /// argSearchParams travels through an object local that is passed by ref, so the service
        /// may replace it, and the replacement is narrowed back with as. If the service leaves null
        /// or anything that is not an IEDMS_TaskSearchParams, the caller's variable is null after
        /// the call even if it held params before.
        /// </summary>
        public static bool GetLifecycleTasks(this IEDMS_TaskService edms_taskserviceIntf, out IInterfaceList argTasksItemExtList, out string argErrorMsg, ref IEDMS_TaskSearchParams argSearchParams, bool argIncludeStream)
        {
            object n = argSearchParams; bool m = edms_taskserviceIntf.GetLifecycleTasks(out argTasksItemExtList, out argErrorMsg, ref n, argIncludeStream); argSearchParams = n as IEDMS_TaskSearchParams; return m;
        }

        /// <summary>
        /// Only the task type needs converting to int; argRules is already an out of the typed list
        /// and is passed straight through.
        /// </summary>
        public static bool GetAssignmentRules(this IEDMS_TaskService edms_taskserviceIntf, TTaskType argTaskType, string argObjectGUID, out IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg)
        {
            int l = (int)argTaskType; bool m = edms_taskserviceIntf.GetAssignmentRules(l, argObjectGUID, out argRules, out argErrorMsg); return m;
        }

        /// <summary>
        /// The rule is widened to object for the service call; success and the error text are
        /// whatever AddAssignmentRule reports.
        /// </summary>
        public static bool AddAssignmentRule(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRule argRule, out string argErrorMsg)
        {
            object l = argRule; bool m = edms_taskserviceIntf.AddAssignmentRule(l, out argErrorMsg); return m;
        }

        /// <summary>
        /// Same widening as AddAssignmentRule, forwarded to UpdateAssignmentRule.
        /// </summary>
        public static bool UpdateAssignmentRule(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRule argRule, out string argErrorMsg)
        {
            object l = argRule; bool m = edms_taskserviceIntf.UpdateAssignmentRule(l, out argErrorMsg); return m;
        }

        /// <summary>
        /// List form of AddAssignmentRule: the whole list goes over as one object argument.
        /// </summary>
        public static bool AddAssignmentRules(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg)
        {
            object l = argRules; bool m = edms_taskserviceIntf.AddAssignmentRules(l, out argErrorMsg); return m;
        }

        /// <summary>
        /// List form of UpdateAssignmentRule, widened the same way.
        /// </summary>
        public static bool UpdateAssignmentRules(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg)
        {
            object l = argRules; bool m = edms_taskserviceIntf.UpdateAssignmentRules(l, out argErrorMsg); return m;
        }

        /// <summary>
        /// No argument or result needs converting here, so the helper only relays the call and its
        /// out values.
        /// </summary>
        public static bool GetTaskStream(this IEDMS_TaskService edms_taskserviceIntf, string argTaskGUID, out IEDMS_TaskStreamList argTaskStreamList, out string argErrorMsg)
        {
            bool l = edms_taskserviceIntf.GetTaskStream(argTaskGUID, out argTaskStreamList, out argErrorMsg); return l;
        }

        /// <summary>
        /// The new search params come back as object; the result is null if that object is not an
        /// IEDMS_TaskSearchParams.
        /// </summary>
        public static IEDMS_TaskSearchParams CreateSearchParams(this IEDMS_TaskService edms_taskserviceIntf)
        {
            object n = edms_taskserviceIntf.Internal_CreateSearchParams(); return n as IEDMS_TaskSearchParams;
        }

        /// <summary>
        /// The object GUID comes before the task type here, the reverse of the order in
        /// GetAssignmentRules, and the task type is again sent as its int value.
        /// </summary>
        public static bool GetPossibleActions(this IEDMS_TaskService edms_taskserviceIntf, string argObjectGUID, TTaskType argTaskType, out IEDMS_TaskUserActionList argTaskUserActionList, out string argErrorMsg)
        {
            int l = (int)argTaskType; bool m = edms_taskserviceIntf.GetPossibleActions(argObjectGUID, l, out argTaskUserActionList, out argErrorMsg); return m;
        }
    }

    /// <summary>
    /// Typed item-list access for a free binary document; in both directions the caller's list is
    /// handed over as one object argument.
    /// </summary>
    public static class IFreeBinaryDocumentHelper
    {
        /// <summary>
        /// This returns nothing, and the caller's list reference is passed by value, so any items
        /// the document supplies can only come back through the contents of argItems.
        /// </summary>
        public static void GetItems(this IFreeBinaryDocument freebinarydocumentIntf, IInterfaceList argItems)
        {
            object l = argItems; freebinarydocumentIntf.GetItems(l);
        }

        public static void SetItems(this IFreeBinaryDocument freebinarydocumentIntf, IInterfaceList argItems)
        {
            object l = argItems; freebinarydocumentIntf.SetItems(l);
        }
    }

    public static class IFreeBinaryItemHelper
    {
        /// <summary>
        /// The item type arrives as an int and is cast without validation, so an int that matches
        /// no TFreeBinaryItemType member still gives an enum value and never an exception.
        /// </summary>
        public static TFreeBinaryItemType GetItemType(this IFreeBinaryItem freebinaryitemIntf)
        {
            int l = freebinaryitemIntf.Internal_GetItemType(); return (TFreeBinaryItemType)l;
        }
    }

    /// <summary>
    /// Typed reads of a user action's kind and its parameter list.
    /// </summary>
    public static class IEDMS_TaskUserActionHelper
    {
        /// <summary>
        /// The int is cast to TTaskUserActionType unchecked, as in the other enum getters in this
        /// file.
        /// </summary>
        public static TTaskUserActionType GetActionType(this IEDMS_TaskUserAction edms_taskuseractionIntf)
        {
            int l = edms_taskuseractionIntf.Internal_GetActionType(); return (TTaskUserActionType)l;
        }

        /// <summary>
        /// The parameter list comes back as object and is narrowed to IEDMS_TaskAttributeList, or
        /// to null.
        /// </summary>
        public static IEDMS_TaskAttributeList GetParameters(this IEDMS_TaskUserAction edms_taskuseractionIntf)
        {
            object n = edms_taskuseractionIntf.Internal_GetParameters(); return n as IEDMS_TaskAttributeList;
        }
    }

    /// <summary>
    /// Typed get and set of the GUID string list held by a GUID result.
    /// </summary>
    public static class IULB_GUIDsResultHelper
    {
        public static IStrings GetGUIDs(this IULB_GUIDsResult ulb_guidsresultIntf)
        {
            object n = ulb_guidsresultIntf.Internal_GetGUIDs(); return n as IStrings;
        }

        /// <summary>
        /// The strings object is widened to object before SetGUIDs receives it; null passes through
        /// unchanged.
        /// </summary>
        public static void SetGUIDs(this IULB_GUIDsResult ulb_guidsresultIntf, IStrings argValue)
        {
            object l = argValue; ulb_guidsresultIntf.SetGUIDs(l);
        }
    }

    /// <summary>
    /// Converts the repository's int-valued provider and kind to their enum types.
    /// </summary>
    public static class IVCSRepositoryHelper
    {
        /// <summary>
        /// An unchecked int-to-enum cast: out-of-range values come back as undefined TProviderType
        /// values.
        /// </summary>
        public static TProviderType GetProvider(this IVCSRepository vcsrepositoryIntf)
        {
            int l = vcsrepositoryIntf.Internal_GetProvider(); return (TProviderType)l;
        }

        public static TRepositoryType GetKind(this IVCSRepository vcsrepositoryIntf)
        {
            int l = vcsrepositoryIntf.Internal_GetKind(); return (TRepositoryType)l;
        }
    }

    /// <summary>
    /// Index access to a task stream list.
    /// </summary>
    public static class IEDMS_TaskStreamListHelper
    {
        /// <summary>
        /// argi is forwarded unchanged, and the item is narrowed with as.
        /// </summary>
        public static IEDMS_TaskStreamItem GetStreamItem(this IEDMS_TaskStreamList edms_taskstreamlistIntf, int argi)
        {
            object n = edms_taskstreamlistIntf.Internal_GetStreamItem(argi); return n as IEDMS_TaskStreamItem;
        }
    }

    /// <summary>
    /// Typed access to the items and revisions selected in a drag-and-drop vault object.
    /// </summary>
    public static class IDragDropVaultObjectHelper
    {
        /// <summary>
        /// Both selection getters return IInterfaceList, or null when the returned object is not
        /// one.
        /// </summary>
        public static IInterfaceList GetSelectedItems(this IDragDropVaultObject dragdropvaultobjectIntf)
        {
            object n = dragdropvaultobjectIntf.Internal_GetSelectedItems(); return n as IInterfaceList;
        }

        public static IInterfaceList GetSelectedRevisions(this IDragDropVaultObject dragdropvaultobjectIntf)
        {
            object n = dragdropvaultobjectIntf.Internal_GetSelectedRevisions(); return n as IInterfaceList;
        }
    }

    /// <summary>
    /// Converts task search criteria between typed values and the int and ITransportSet forms that
    /// the params object accepts.
    /// </summary>
    public static class IEDMS_TaskSearchParamsHelper
    {
        /// <summary>
        /// The enum is lowered to its int value before it is stored.
        /// </summary>
        public static void SetTaskType(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf, TTaskType argValue)
        {
            int l = (int)argValue; edms_tasksearchparamsIntf.SetTaskType(l);
        }

        /// <summary>
        /// The typed set is flattened to a mask by SetHelper&lt;TTaskStateType&gt;.GetSetMask and
        /// wrapped in a new TransportSet. GetTaskStates passes the same 5 when decoding, so writing
        /// and reading use one convention.
        /// </summary>
        public static void SetTaskStates(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf, TTaskStateTypeSet argValue)
        {
            ITransportSet l = new TransportSet(SetHelper<TTaskStateType>.GetSetMask(argValue, 5)); edms_tasksearchparamsIntf.SetTaskStates(l);
        }

        public static TTaskType GetTaskType(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf)
        {
            int l = edms_tasksearchparamsIntf.Internal_GetTaskType(); return (TTaskType)l;
        }

        /// <summary>
        /// Reverses SetTaskStates: GetEnumSet expands the transport set and the result is wrapped
        /// in a new TTaskStateTypeSet, so every call returns a fresh set object.
        /// </summary>
        public static TTaskStateTypeSet GetTaskStates(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf)
        {
            ITransportSet n = edms_tasksearchparamsIntf.Internal_GetTaskStates(); return new TTaskStateTypeSet(SetHelper<TTaskStateType>.GetEnumSet(n, 5));
        }
    }

    /// <summary>
    /// Typed access to the project, snapshot project, vault, item and revision carried by a release
    /// notification's data object.
    /// </summary>
    public static class IDataForProjectReleaseNotificationHelper
    {
        public static IDXPProject GetProject(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf)
        {
            object n = dataforprojectreleasenotificationIntf.Internal_GetProject(); return n as IDXPProject;
        }

        /// <summary>
        /// Returns the same IDXPProject type as GetProject, but reads Internal_GetSnapshotProject.
        /// </summary>
        public static IDXPProject GetSnapshotProject(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf)
        {
            object n = dataforprojectreleasenotificationIntf.Internal_GetSnapshotProject(); return n as IDXPProject;
        }

        public static IEDMS_Vault GetVault(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf)
        {
            object n = dataforprojectreleasenotificationIntf.Internal_GetVault(); return n as IEDMS_Vault;
        }

        public static IULB_Item GetItem(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf)
        {
            object n = dataforprojectreleasenotificationIntf.Internal_GetItem(); return n as IULB_Item;
        }

        /// <summary>
        /// The revision is narrowed separately from the item, so one can be null while the other is
        /// set.
        /// </summary>
        public static IULB_ItemRevision GetItemRevision(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf)
        {
            object n = dataforprojectreleasenotificationIntf.Internal_GetItemRevision(); return n as IULB_ItemRevision;
        }
    }

    /// <summary>
    /// Typed access to actions in a user action list, by position or by object GUID.
    /// </summary>
    public static class IEDMS_TaskUserActionListHelper
    {
        public static IEDMS_TaskUserAction GetAction(this IEDMS_TaskUserActionList edms_taskuseractionlistIntf, int argi)
        {
            object n = edms_taskuseractionlistIntf.Internal_GetAction(argi); return n as IEDMS_TaskUserAction;
        }

        /// <summary>
        /// As with FindRule, a null result leaves argIndex as whatever
        /// Internal_FindActionByObjectGUID wrote.
        /// </summary>
        public static IEDMS_TaskUserAction FindActionByObjectGUID(this IEDMS_TaskUserActionList edms_taskuseractionlistIntf, string argObjectGUID, out int argIndex)
        {
            object n = edms_taskuseractionlistIntf.Internal_FindActionByObjectGUID(argObjectGUID, out argIndex); return n as IEDMS_TaskUserAction;
        }
    }

    /// <summary>
    /// Typed access to raw search values grouped by parameter name.
    /// </summary>
    public static class IEDM_RawSearchValuesForParametersResultHelper
    {
        /// <summary>
        /// argParameterName selects whose values come back; the string list is narrowed with as.
        /// </summary>
        public static IStrings GetValues(this IEDM_RawSearchValuesForParametersResult edm_rawsearchvaluesforparametersresultIntf, string argParameterName)
        {
            object n = edm_rawsearchvaluesforparametersresultIntf.Internal_GetValues(argParameterName); return n as IStrings;
        }
    }

    /// <summary>
    /// Typed get and set of the result held by an async raw search.
    /// </summary>
    public static class IEDM_AsyncRawSearchValuesForParametersResultHelper
    {
        public static IEDM_RawSearchValuesForParametersResult GetResult(this IEDM_AsyncRawSearchValuesForParametersResult edm_asyncrawsearchvaluesforparametersresultIntf)
        {
            object n = edm_asyncrawsearchvaluesforparametersresultIntf.Internal_GetResult(); return n as IEDM_RawSearchValuesForParametersResult;
        }

        /// <summary>
        /// The result is widened to object before SetResult; a null argValue is forwarded
        /// unchanged.
        /// </summary>
        public static void SetResult(this IEDM_AsyncRawSearchValuesForParametersResult edm_asyncrawsearchvaluesforparametersresultIntf, IEDM_RawSearchValuesForParametersResult argValue)
        {
            object l = argValue; edm_asyncrawsearchvaluesforparametersresultIntf.SetResult(l);
        }
    }

    /// <summary>
    /// Typed content-type list of an aspect plugin.
    /// </summary>
    public static class IAspectPluginHelper
    {
        public static IStrings ContentTypes(this IAspectPlugin aspectpluginIntf)
        {
            object n = aspectpluginIntf.Internal_ContentTypes(); return n as IStrings;
        }
    }

    /// <summary>
    /// Typed current item of an aspect plugin enumerator.
    /// </summary>
    public static class IAspectPluginEnumeratorHelper
    {
        public static IAspectPlugin Item(this IAspectPluginEnumerator aspectpluginenumeratorIntf)
        {
            object n = aspectpluginenumeratorIntf.Internal_Item(); return n as IAspectPlugin;
        }
    }

    /// <summary>
    /// Typed enumerator and view creation for a revision aspect manager.
    /// </summary>
    public static class IRevisionAspectManagerHelper
    {
        public static IAspectPluginEnumerator GetAspectViewEnumerator(this IRevisionAspectManager revisionaspectmanagerIntf)
        {
            object n = revisionaspectmanagerIntf.Internal_GetAspectViewEnumerator(); return n as IAspectPluginEnumerator;
        }

        /// <summary>
        /// argAspectName is passed unchanged, and a view of any type other than IAspectView comes
        /// back as null.
        /// </summary>
        public static IAspectView CreateAspectView(this IRevisionAspectManager revisionaspectmanagerIntf, string argAspectName)
        {
            object n = revisionaspectmanagerIntf.Internal_CreateAspectView(argAspectName); return n as IAspectView;
        }
    }

    /// <summary>
    /// Typed index access to a tag collection and typed adding of tags to it.
    /// </summary>
    public static class IEDMS_TagsHelper
    {
        public static IEDMS_Tag GetTag(this IEDMS_Tags edms_tagsIntf, int argIndex)
        {
            object n = edms_tagsIntf.Internal_GetTag(argIndex); return n as IEDMS_Tag;
        }

        /// <summary>
        /// The tag is widened to object for the collection's own Add.
        /// </summary>
        public static void Add(this IEDMS_Tags edms_tagsIntf, IEDMS_Tag argTag)
        {
            object l = argTag; edms_tagsIntf.Add(l);
        }
    }

    /// <summary>
    /// Typed results of the three Prepare calls on a releasable; they are independent, and nothing
    /// here imposes an order among them.
    /// </summary>
    public static class IReleasableHelper
    {
        public static IULB_Item PrepareItem(this IReleasable releasableIntf)
        {
            object n = releasableIntf.Internal_PrepareItem(); return n as IULB_Item;
        }

        public static IULB_ItemRevision PrepareItemRevision(this IReleasable releasableIntf)
        {
            object n = releasableIntf.Internal_PrepareItemRevision(); return n as IULB_ItemRevision;
        }

        /// <summary>
        /// The revision links come back as a general IInterfaceList, not as a typed list.
        /// </summary>
        public static IInterfaceList PrepareItemRevisionLinks(this IReleasable releasableIntf)
        {
            object n = releasableIntf.Internal_PrepareItemRevisionLinks(); return n as IInterfaceList;
        }
    }

    /// <summary>
    /// Lets a releasable folder hold groups and subfolders and start commits on them; every typed
    /// argument is widened to object before forwarding.
    /// </summary>
    public static class IReleasableFolderHelper
    {
        public static void AddGroup(this IReleasableFolder releasablefolderIntf, IReleasableGroup argGroup)
        {
            object l = argGroup; releasablefolderIntf.AddGroup(l);
        }

        public static void AddSubFolder(this IReleasableFolder releasablefolderIntf, IReleasableFolder argSubfolder)
        {
            object l = argSubfolder; releasablefolderIntf.AddSubFolder(l);
        }

        /// <summary>
        /// The vault and the parent folder are widened and passed in that order; a null
        /// argParentFolder is forwarded as null.
        /// </summary>
        public static void AsyncCommit(this IReleasableFolder releasablefolderIntf, IEDMS_Vault argVault, IReleasableFolder argParentFolder)
        {
            object l = argVault; object m = argParentFolder; releasablefolderIntf.AsyncCommit(l, m);
        }

        /// <summary>
        /// Like AsyncCommit, but takes only the vault and calls AsyncCommitContents.
        /// </summary>
        public static void AsyncCommitContents(this IReleasableFolder releasablefolderIntf, IEDMS_Vault argVault)
        {
            object l = argVault; releasablefolderIntf.AsyncCommitContents(l);
        }

        /// <summary>
        /// The new group comes back as object and is narrowed to IReleasableGroup.
        /// </summary>
        public static IReleasableGroup CreateGroup(this IReleasableFolder releasablefolderIntf)
        {
            object n = releasablefolderIntf.Internal_CreateGroup(); return n as IReleasableGroup;
        }

        /// <summary>
        /// argI is forwarded unchanged to Internal_GetGroup; GetSubFolder below indexes the same
        /// way.
        /// </summary>
        public static IReleasableGroup GetGroup(this IReleasableFolder releasablefolderIntf, int argI)
        {
            object n = releasablefolderIntf.Internal_GetGroup(argI); return n as IReleasableGroup;
        }

        public static IReleasableFolder GetSubFolder(this IReleasableFolder releasablefolderIntf, int argI)
        {
            object n = releasablefolderIntf.Internal_GetSubFolder(argI); return n as IReleasableFolder;
        }

        /// <summary>
        /// The group is widened to object before RemoveGroup; matching the group against the
        /// folder's contents is left to the interface.
        /// </summary>
        public static void RemoveGroup(this IReleasableFolder releasablefolderIntf, IReleasableGroup argGroup)
        {
            object l = argGroup; releasablefolderIntf.RemoveGroup(l);
        }
    }

    /// <summary>
    /// Typed membership, lookup and commit for a releasable group.
    /// </summary>
    public static class IReleasableGroupHelper
    {
        public static void AddReleasable(this IReleasableGroup releasablegroupIntf, IReleasable argReleasable)
        {
            object l = argReleasable; releasablegroupIntf.AddReleasable(l);
        }

        /// <summary>
        /// Same argument order as the folder's AsyncCommit: vault first, then parent folder.
        /// </summary>
        public static void AsyncCommit(this IReleasableGroup releasablegroupIntf, IEDMS_Vault argVault, IReleasableFolder argParentFolder)
        {
            object l = argVault; object m = argParentFolder; releasablegroupIntf.AsyncCommit(l, m);
        }

        public static IReleasable GetReleasable(this IReleasableGroup releasablegroupIntf, int argI)
        {
            object n = releasablegroupIntf.Internal_GetReleasable(argI); return n as IReleasable;
        }

        /// <summary>
        /// The name goes through as given, with no trimming or case changes here.
        /// </summary>
        public static IReleasable ReleasableByName(this IReleasableGroup releasablegroupIntf, string argName)
        {
            object n = releasablegroupIntf.Internal_ReleasableByName(argName); return n as IReleasable;
        }

        public static void RemoveReleasable(this IReleasableGroup releasablegroupIntf, IReleasable argReleasable)
        {
            object l = argReleasable; releasablegroupIntf.RemoveReleasable(l);
        }
    }

    /// <summary>
    /// Typed folder creation, listener access and top folder for a batch release.
    /// </summary>
    public static class IBatchReleaseHelper
    {
        public static IReleasableFolder CreateFolder(this IBatchRelease batchreleaseIntf)
        {
            object n = batchreleaseIntf.Internal_CreateFolder(); return n as IReleasableFolder;
        }

        public static IBatchReleaseListener GetListener(this IBatchRelease batchreleaseIntf)
        {
            object n = batchreleaseIntf.Internal_GetListener(); return n as IBatchReleaseListener;
        }

        /// <summary>
        /// The listener is widened to object; GetListener above narrows it back with as.
        /// </summary>
        public static void SetListener(this IBatchRelease batchreleaseIntf, IBatchReleaseListener argValue)
        {
            object l = argValue; batchreleaseIntf.SetListener(l);
        }

        public static IReleasableFolder TopFolder(this IBatchRelease batchreleaseIntf)
        {
            object n = batchreleaseIntf.Internal_TopFolder(); return n as IReleasableFolder;
        }
    }

    /// <summary>
    /// Typed state setting and notification delivery for an aspect view.
    /// </summary>
    public static class IAspectViewHelper
    {
        /// <summary>
        /// The three state values are widened to object and passed in the order vault, item,
        /// revision.
        /// </summary>
        public static void SetState(this IAspectView aspectviewIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision)
        {
            object l = argVault; object m = argItem; object n = argRevision; aspectviewIntf.SetState(l, m, n);
        }

        public static void ReceiveNotification(this IAspectView aspectviewIntf, IVaultExplorerNotification argNotification)
        {
            object l = argNotification; aspectviewIntf.ReceiveNotification(l);
        }
    }

    /// <summary>
    /// Typed notification forwarding, and setting of the manager, for a notification transmitter.
    /// </summary>
    public static class INotificationTransmiterHelper
    {
        public static void TransmitToManager(this INotificationTransmiter notificationtransmiterIntf, IVaultExplorerNotification argNotification)
        {
            object l = argNotification; notificationtransmiterIntf.TransmitToManager(l);
        }

        public static void TransmitToSubscribers(this INotificationTransmiter notificationtransmiterIntf, IVaultExplorerNotification argNotification)
        {
            object l = argNotification; notificationtransmiterIntf.TransmitToSubscribers(l);
        }

        /// <summary>
        /// The manager is widened to object before SetNotificationManager; null is forwarded
        /// unchanged.
        /// </summary>
        public static void SetNotificationManager(this INotificationTransmiter notificationtransmiterIntf, IVEN_Manager argNotificationManager)
        {
            object l = argNotificationManager; notificationtransmiterIntf.SetNotificationManager(l);
        }
    }

    /// <summary>
    /// Typed state setting for a revision details frame.
    /// </summary>
    public static class IRevisionDetailsFrameHelper
    {
        /// <summary>
        /// Same order as IAspectViewHelper.SetState, with the saved async context added as a fourth
        /// argument.
        /// </summary>
        public static void SetState(this IRevisionDetailsFrame revisiondetailsframeIntf, IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision, IEDM_AsyncContext argSavedState)
        {
            object l = argVault; object m = argItem; object n = argRevision; object o = argSavedState; revisiondetailsframeIntf.SetState(l, m, n, o);
        }
    }

    /// <summary>
    /// Typed access to the frame and the modal-action factories held by an external revision
    /// details frame.
    /// </summary>
    public static class IExternalRevisionDetailsFrameHelper
    {
        public static IRevisionDetailsFrame GetRevisionDetailsFrame(this IExternalRevisionDetailsFrame externalrevisiondetailsframeIntf)
        {
            object n = externalrevisiondetailsframeIntf.Internal_GetRevisionDetailsFrame(); return n as IRevisionDetailsFrame;
        }

        public static IReleasedItemForm_ModalAction_FactoriesAccessible GetReleasedItemForm_ModalAction_FactoriesAccessible(this IExternalRevisionDetailsFrame externalrevisiondetailsframeIntf)
        {
            object n = externalrevisiondetailsframeIntf.Internal_GetReleasedItemForm_ModalAction_FactoriesAccessible(); return n as IReleasedItemForm_ModalAction_FactoriesAccessible;
        }
    }

    /// <summary>
    /// Typed sender, vault and async context of a vault explorer notification.
    /// </summary>
    public static class IVaultExplorerNotificationHelper
    {
        /// <summary>
        /// The sender is narrowed to IVEN_Broadcaster, so a sender of any other type reads as null.
        /// </summary>
        public static IVEN_Broadcaster GetSender(this IVaultExplorerNotification vaultexplorernotificationIntf)
        {
            object n = vaultexplorernotificationIntf.Internal_GetSender(); return n as IVEN_Broadcaster;
        }

        public static IEDMS_Vault GetVault(this IVaultExplorerNotification vaultexplorernotificationIntf)
        {
            object n = vaultexplorernotificationIntf.Internal_GetVault(); return n as IEDMS_Vault;
        }

        public static IEDM_AsyncContext GetContext(this IVaultExplorerNotification vaultexplorernotificationIntf)
        {
            object n = vaultexplorernotificationIntf.Internal_GetContext(); return n as IEDM_AsyncContext;
        }
    }

    /// <summary>
    /// Typed broadcast of a vault explorer notification.
    /// </summary>
    public static class IVEN_BroadcasterHelper
    {
        public static void BroadcastNotification(this IVEN_Broadcaster ven_broadcasterIntf, IVaultExplorerNotification argNotification)
        {
            object l = argNotification; ven_broadcasterIntf.BroadcastNotification(l);
        }
    }

    /// <summary>
    /// Typed dispatch and receipt of notifications by a notification manager; both calls take the
    /// notification widened to object.
    /// </summary>
    public static class IVEN_ManagerHelper
    {
        public static void DispatchNotification(this IVEN_Manager ven_managerIntf, IVaultExplorerNotification argNotification)
        {
            object l = argNotification; ven_managerIntf.DispatchNotification(l);
        }

        public static void ReceiveNotification(this IVEN_Manager ven_managerIntf, IVaultExplorerNotification argNotification)
        {
            object l = argNotification; ven_managerIntf.ReceiveNotification(l);
        }
    }
}

/*
 * Typed extension methods over the EDP and DXP interfaces, one static class per extended
 * interface, each forwarding to a member that works in untyped values. Object results from the
 * matching Internal_ member are narrowed with the as operator, so a null or wrongly typed result
 * reaches the caller as null rather than as an exception. Enum arguments go down as Int32, and
 * Int32 results come back cast to the enum. Set arguments are packed into a DXP.TransportSet
 * through DXP.SetHelper masks. The classes hold no state, so calls need no particular order beyond
 * pairs such as creating and destroying a harness definition list.
 */
using System;

namespace EDP
{
    /// <summary>
    /// Extensions on IWorkspace; every method here delegates to one workspace member and only
    /// converts argument and result types.
    /// </summary>
    public static class IWorkspaceHelper
    {

        // Extended method
        public static IProject DM_Projects(this IWorkspace workspaceIntf, Int32 argIndex)
        {
            // The index goes through unchecked, so any range rule is the workspace's; a result
            // that is not an IProject becomes null.
            Object __tempObject = workspaceIntf.Internal_DM_Projects(argIndex);
            return __tempObject as IProject;
        }

        // Extended method
        public static IDocument DM_InstalledLibraries(this IWorkspace workspaceIntf, Int32 argIndex)
        {
            // Same index pattern as DM_Projects, but the result is narrowed to IDocument instead
            // of IProject.
            Object __tempObject = workspaceIntf.Internal_DM_InstalledLibraries(argIndex);
            return __tempObject as IDocument;
        }

        // Extended method
        public static IProject DM_FocusedProject(this IWorkspace workspaceIntf)
        {
            // When nothing is focused or the result is not an IProject, the as cast yields null,
            // so callers must test for it.
            Object __tempObject = workspaceIntf.Internal_DM_FocusedProject();
            return __tempObject as IProject;
        }

        // Extended method
        public static IDocument DM_FocusedDocument(this IWorkspace workspaceIntf)
        {
            // Same focus lookup as DM_FocusedProject, narrowed to IDocument; a null or
            // non-document result returns null.
            Object __tempObject = workspaceIntf.Internal_DM_FocusedDocument();
            return __tempObject as IDocument;
        }

        // Extended method
        public static IDocument DM_GetDocumentFromPath(this IWorkspace workspaceIntf, String argDocumentPath)
        {
            // The path string goes through untouched; a path with no matching document gives null
            // after the cast.
            Object __tempObject = workspaceIntf.Internal_DM_GetDocumentFromPath(argDocumentPath);
            return __tempObject as IDocument;
        }

        // Extended method
        public static IProject DM_GetProjectFromPath(this IWorkspace workspaceIntf, String argProjectPath)
        {
            // Same as DM_GetDocumentFromPath, but the lookup and the narrowing are for a project.
            Object __tempObject = workspaceIntf.Internal_DM_GetProjectFromPath(argProjectPath);
            return __tempObject as IProject;
        }

        // Extended method
        public static String DM_ViolationTypeDescription(this IWorkspace workspaceIntf, TErrorKind argErrorKind)
        {
            // The enum is turned into its underlying Int32. The call below therefore binds to the
            // interface's own int-taking member, because instance members win over extensions and
            // an int does not implicitly convert to TErrorKind.
            System.Int32 __argErrorKind = (System.Int32)argErrorKind;
            String __tempString = workspaceIntf.DM_ViolationTypeDescription(__argErrorKind);
            return __tempString;
        }

        // Extended method
        public static TErrorGroup DM_ViolationTypeGroup(this IWorkspace workspaceIntf, TErrorKind argErrorKind)
        {
            System.Int32 __argErrorKind = (System.Int32)argErrorKind;
            // The cast back to TErrorGroup does no range check: an int the enum does not define
            // comes back as an undefined TErrorGroup value, not an error.
            System.Int32 __tempValue = workspaceIntf.Internal_DM_ViolationTypeGroup(__argErrorKind);
            return (TErrorGroup)__tempValue;
        }

        // Extended method
        public static IProject DM_OpenProject(this IWorkspace workspaceIntf, String argProjectPath, Boolean argShow)
        {
            // argShow goes through unchanged alongside the path; the opened project, if any, comes
            // back narrowed to IProject.
            Object __tempObject = workspaceIntf.Internal_DM_OpenProject(argProjectPath, argShow);
            return __tempObject as IProject;
        }

        // Extended method
        public static IProject DM_FreeDocumentsProject(this IWorkspace workspaceIntf)
        {
            // No arguments; the result is narrowed to IProject and is null if the workspace
            // returns anything else.
            Object __tempObject = workspaceIntf.Internal_DM_FreeDocumentsProject();
            return __tempObject as IProject;
        }

        // Extended method
        public static DXP.IOptionsStorage DM_OptionsStorage(this IWorkspace workspaceIntf)
        {
            // Narrowed to the DXP options interface, not an EDP one; the same pattern appears for
            // IEmbeddedConfiguration further down.
            Object __tempObject = workspaceIntf.Internal_DM_OptionsStorage();
            return __tempObject as DXP.IOptionsStorage;
        }

        // Extended method
        public static IChangeManager DM_ChangeManager(this IWorkspace workspaceIntf)
        {
            // The change manager comes back as Object and is narrowed to IChangeManager, or null.
            Object __tempObject = workspaceIntf.Internal_DM_ChangeManager();
            return __tempObject as IChangeManager;
        }

        // Extended method
        public static DXP.ILocalHistoryManager DM_LocalHistoryManager(this IWorkspace workspaceIntf)
        {
            // Narrowed to DXP.ILocalHistoryManager; a mismatch yields null rather than throwing.
            Object __tempObject = workspaceIntf.Internal_DM_LocalHistoryManager();
            return __tempObject as DXP.ILocalHistoryManager;
        }

        // Extended method
        public static IWorkspacePreferences DM_Preferences(this IWorkspace workspaceIntf)
        {
            // Workspace preferences are returned through the same Object-then-as pattern.
            Object __tempObject = workspaceIntf.Internal_DM_Preferences();
            return __tempObject as IWorkspacePreferences;
        }

        // Extended method
        public static void DM_FileOwnership_BulkWarnEnd(this IWorkspace workspaceIntf, DXP.TFileOwnershipWarningLevel argWarningLevel)
        {
            // The warning level is converted to Int32 and the void member is called; nothing is
            // returned or checked.
            System.Int32 __argWarningLevel = (System.Int32)argWarningLevel;
            workspaceIntf.DM_FileOwnership_BulkWarnEnd(__argWarningLevel);
        }

        // Extended method
        public static IProject DM_LoadProjectHidden(this IWorkspace workspaceIntf, String argProjectPath)
        {
            // Same path-based load as DM_OpenProject but without a show flag; the result is
            // narrowed to IProject.
            Object __tempObject = workspaceIntf.Internal_DM_LoadProjectHidden(argProjectPath);
            return __tempObject as IProject;
        }

        // Extended method
        public static Boolean DM_RunOpenDocumentDialog(this IWorkspace workspaceIntf, String argCaption, Boolean argllowMultiSelect, ref String argPath, TFilterKind argFilterKind, Int32 argFilterIndex, out DXP.IStrings argDocumentPaths)
        {
            // Only the filter kind needs converting; the caption, the multi-select flag and the
            // filter index go through as they are.
            System.Int32 __argFilterKind = (System.Int32)argFilterKind;
            // argPath is passed by ref, so any change the dialog makes reaches the caller.
            // argDocumentPaths is an out parameter, so it is assigned by the callee whatever the
            // returned Boolean is.
            Boolean __tempBoolean = workspaceIntf.DM_RunOpenDocumentDialog(argCaption, argllowMultiSelect, ref argPath, __argFilterKind, argFilterIndex, out argDocumentPaths);
            return __tempBoolean;
        }

        // Extended method
        public static IHarnessDefinitionList DM_CreateHarnessDefinitionList_DeviceSheets(this IWorkspace workspaceIntf, String argFolderPath, Boolean argRecursive)
        {
            // Creates a list from a folder, optionally recursing. The list is handed back to
            // DM_DestroyHarnessDefinitionList below when no longer needed.
            Object __tempObject = workspaceIntf.Internal_DM_CreateHarnessDefinitionList_DeviceSheets(argFolderPath, argRecursive);
            return __tempObject as IHarnessDefinitionList;
        }

        // Extended method
        public static void DM_DestroyHarnessDefinitionList(this IWorkspace workspaceIntf, IHarnessDefinitionList argHarnessDefinitionList)
        {
            // The typed list is passed on as a plain Object, which is the form the workspace's
            // destroy member takes.
            Object __tempObject = argHarnessDefinitionList;
            workspaceIntf.DM_DestroyHarnessDefinitionList(__tempObject);
        }

        // Extended method
        public static IReleaseViewDocument DM_PCBReleaseViewDocument(this IWorkspace workspaceIntf)
        {
            // The release view document is narrowed to IReleaseViewDocument, or null.
            Object __tempObject = workspaceIntf.Internal_DM_PCBReleaseViewDocument();
            return __tempObject as IReleaseViewDocument;
        }

        // Extended method
        public static IWSM_OutputJobDocument DM_GetOutputJobDocumentByPath(this IWorkspace workspaceIntf, String argPath)
        {
            // The path lookup result is narrowed to IWSM_OutputJobDocument; an unmatched path or
            // another document type gives null.
            Object __tempObject = workspaceIntf.Internal_DM_GetOutputJobDocumentByPath(argPath);
            return __tempObject as IWSM_OutputJobDocument;
        }

        // Extended method
        public static IReleaseManager DM_GetReleaseManager(this IWorkspace workspaceIntf)
        {
            // Same Object-then-as pattern, narrowed to IReleaseManager.
            Object __tempObject = workspaceIntf.Internal_DM_GetReleaseManager();
            return __tempObject as IReleaseManager;
        }

        // Extended method
        public static IVaultConfigurationReleaseManager DM_GetVaultReleaseManager(this IWorkspace workspaceIntf, IProject argProject, IVaultConfiguration argConfiguration)
        {
            // Both typed arguments are widened to Object before the call, and the result is
            // narrowed to IVaultConfigurationReleaseManager.
            Object __argProject = argProject;
            Object __argConfiguration = argConfiguration;
            Object __tempObject = workspaceIntf.Internal_DM_GetVaultReleaseManager(__argProject, __argConfiguration);
            return __tempObject as IVaultConfigurationReleaseManager;
        }

        // Extended method
        public static String DM_GetDifferenceTypeDescription(this IWorkspace workspaceIntf, TDifferenceKind argDifferenceKind)
        {
            // Same enum-to-int step as DM_ViolationTypeDescription, here for a difference kind;
            // the string is returned as received.
            System.Int32 __argDifferenceKind = (System.Int32)argDifferenceKind;
            String __tempString = workspaceIntf.DM_GetDifferenceTypeDescription(__argDifferenceKind);
            return __tempString;
        }

        // Extended method
        public static DXP.IDXPMessagesManager DM_MessagesManager(this IWorkspace workspaceIntf)
        {
            // The messages manager is narrowed to the DXP interface, or null.
            Object __tempObject = workspaceIntf.Internal_DM_MessagesManager();
            return __tempObject as DXP.IDXPMessagesManager;
        }

        // Extended method
        public static void DM_NotifyObjectNavigated(this IWorkspace workspaceIntf, Int32 argCode, IDMObject argDMObject, TNavigationActionSet argNavigationActionSet)
        {
            // The navigated object is passed on as Object.
            Object __argDMObject = argDMObject;
            // The action set becomes a bit mask through SetHelper and is wrapped in a
            // TransportSet. The 4 is passed as given and is the same value used for the navigation
            // set in DM_NotifyObjectsNavigated.
            DXP.ITransportSet __argNavigationActionSet = new DXP.TransportSet(
                DXP.SetHelper<TNavigationAction>.GetSetMask(
                    argNavigationActionSet, 4
                )
            );
            // argCode goes through untouched alongside the converted object and set.
            workspaceIntf.DM_NotifyObjectNavigated(argCode, __argDMObject, __argNavigationActionSet);
        }

        // Extended method
        public static void DM_NotifyObjectsNavigated(this IWorkspace workspaceIntf, Int32 argCode, IDMObject argSourceDMObject, TNavigationActionSet argNavigationActionSet, DXP.IInterfaceList argDMObjects)
        {
            // Same conversion as DM_NotifyObjectNavigated for the source object and the action
            // set.
            Object __argSourceDMObject = argSourceDMObject;
            DXP.ITransportSet __argNavigationActionSet = new DXP.TransportSet(
                DXP.SetHelper<TNavigationAction>.GetSetMask(
                    argNavigationActionSet, 4
                )
            );
            // The extra object list is widened to Object as the last argument.
            Object __argDMObjects = argDMObjects;
            workspaceIntf.DM_NotifyObjectsNavigated(argCode, __argSourceDMObject, __argNavigationActionSet, __argDMObjects);
        }

        // Extended method
        public static void DM_Navigation_OpenHostDocuments(this IWorkspace workspaceIntf, IProject argProject, DXP.IInterfaceList argObjectsList, TDocumentOpenMode argDocumentOpenMode)
        {
            // Project and list are widened to Object, and the open mode is converted to Int32,
            // before the single call.
            Object __argProject = argProject;
            Object __argObjectsList = argObjectsList;
            System.Int32 __argDocumentOpenMode = (System.Int32)argDocumentOpenMode;
            workspaceIntf.DM_Navigation_OpenHostDocuments(__argProject, __argObjectsList, __argDocumentOpenMode);
        }

        // Extended method
        public static void DM_DisplayNavigationHint(this IWorkspace workspaceIntf, UInt32 argViewHandle, Int32 argX, Int32 argY, IDMObject argDMObject, UInt32 argViewNavigatedHandle)
        {
            // The view handles and the X and Y coordinates go through unchanged; only the object
            // is widened.
            Object __argDMObject = argDMObject;
            workspaceIntf.DM_DisplayNavigationHint(argViewHandle, argX, argY, __argDMObject, argViewNavigatedHandle);
        }
    }

    /// <summary>
    /// Extension on ICoreProject with one method.
    /// </summary>
    public static class ICoreProjectHelper
    {

        // Extended method
        public static ISymbolGenerator DM_CreateSymbolGenerator(this ICoreProject coreprojectIntf)
        {
            // The symbol generator is narrowed to ISymbolGenerator, or null if the project returns
            // something else.
            Object __tempObject = coreprojectIntf.Internal_DM_CreateSymbolGenerator();
            return __tempObject as ISymbolGenerator;
        }
    }

    /// <summary>
    /// Extension on IBoardProject; the same method exists for IFreeDocumentsProject and
    /// ISignalHarnessProject below.
    /// </summary>
    public static class IBoardProjectHelper
    {

        // Extended method
        public static IHarnessDefinitionList DM_GetHarnessDefinitionList(this IBoardProject boardprojectIntf)
        {
            // The project's list is narrowed to IHarnessDefinitionList, or null.
            Object __tempObject = boardprojectIntf.Internal_DM_GetHarnessDefinitionList();
            return __tempObject as IHarnessDefinitionList;
        }
    }

    /// <summary>
    /// Extensions on IPCBConfiguration that return DXP library item types.
    /// </summary>
    public static class IPCBConfigurationHelper
    {

        // Extended method
        public static DXP.IULB_ItemRevision DM_CurrentRevision(this IPCBConfiguration pcbconfigurationIntf)
        {
            // The current revision is narrowed to DXP.IULB_ItemRevision.
            Object __tempObject = pcbconfigurationIntf.Internal_DM_CurrentRevision();
            return __tempObject as DXP.IULB_ItemRevision;
        }

        // Extended method
        public static DXP.IULB_Item DM_ReleaseItem(this IPCBConfiguration pcbconfigurationIntf)
        {
            // The release item is narrowed to DXP.IULB_Item; a mismatch gives null.
            Object __tempObject = pcbconfigurationIntf.Internal_DM_ReleaseItem();
            return __tempObject as DXP.IULB_Item;
        }
    }

    /// <summary>
    /// Extension on IOutputJob giving indexed access to outputers.
    /// </summary>
    public static class IOutputJobHelper
    {

        // Extended method
        public static IOutputer DM_Outputer(this IOutputJob outputjobIntf, Int32 argIndex)
        {
            // The index is unchecked here; the result is narrowed to IOutputer.
            Object __tempObject = outputjobIntf.Internal_DM_Outputer(argIndex);
            return __tempObject as IOutputer;
        }
    }

    /// <summary>
    /// Extension on IWrapper whose result is itself an IWrapper.
    /// </summary>
    public static class IWrapperHelper
    {

        // Extended method
        public static IWrapper DM_GroupedSchObject(this IWrapper wrapperIntf, Int32 argi)
        {
            // argi is passed as it stands, and the grouped item is narrowed back to IWrapper.
            Object __tempObject = wrapperIntf.Internal_DM_GroupedSchObject(argi);
            return __tempObject as IWrapper;
        }
    }

    /// <summary>
    /// Extensions on IProjectProperties mixing object widening, enum conversion and set packing.
    /// </summary>
    public static class IProjectPropertiesHelper
    {

        // Extended method
        public static void DM_DesignatorRecord_ECOAnnotatePhysicalComponent(this IProjectProperties projectpropertiesIntf, IPart argPart)
        {
            // The part is widened to Object for the underlying call.
            Object __argPart = argPart;
            projectpropertiesIntf.DM_DesignatorRecord_ECOAnnotatePhysicalComponent(__argPart);
        }

        // Extended method
        public static void DM_DesignatorRecord_ECOChangeComponentDesignator(this IProjectProperties projectpropertiesIntf, IComponent argReferenceComponent, IComponent argTargetComponent)
        {
            // Reference and target components go in that order, both widened to Object.
            Object __argReferenceComponent = argReferenceComponent;
            Object __argTargetComponent = argTargetComponent;
            projectpropertiesIntf.DM_DesignatorRecord_ECOChangeComponentDesignator(__argReferenceComponent, __argTargetComponent);
        }

        // Extended method
        public static IDocument DM_ProjectDocuments(this IProjectProperties projectpropertiesIntf, Int32 argIndex)
        {
            // Index access to project documents, narrowed to IDocument.
            Object __tempObject = projectpropertiesIntf.Internal_DM_ProjectDocuments(argIndex);
            return __tempObject as IDocument;
        }

        // Extended method
        public static IDocument DM_DeviceSheets(this IProjectProperties projectpropertiesIntf, Int32 argIndex)
        {
            // Same as DM_ProjectDocuments, but over device sheets.
            Object __tempObject = projectpropertiesIntf.Internal_DM_DeviceSheets(argIndex);
            return __tempObject as IDocument;
        }

        // Extended method
        public static DXP.TErrorLevel DM_ErrorLevelsForConnections(this IProjectProperties projectpropertiesIntf, TConnectionCode argH, TConnectionCode argV)
        {
            // Both connection codes are converted separately and keep their H then V order.
            System.Int32 __argH = (System.Int32)argH;
            System.Int32 __argV = (System.Int32)argV;
            System.Int32 __tempValue = projectpropertiesIntf.Internal_DM_ErrorLevelsForConnections(__argH, __argV);
            // The int result is cast to DXP.TErrorLevel without a range check.
            return (DXP.TErrorLevel)__tempValue;
        }

        // Extended method
        public static void DM_SetErrorLevelsForConnections(this IProjectProperties projectpropertiesIntf, TConnectionCode argH, TConnectionCode argV, DXP.TErrorLevel argErrorLevel)
        {
            System.Int32 __argH = (System.Int32)argH;
            System.Int32 __argV = (System.Int32)argV;
            // The setter converts all three enums and mirrors the getter's argument order, with
            // the level added last.
            System.Int32 __argErrorLevel = (System.Int32)argErrorLevel;
            projectpropertiesIntf.DM_SetErrorLevelsForConnections(__argH, __argV, __argErrorLevel);
        }

        // Extended method
        public static Boolean DM_RunProjectDistributorWizard(this IProjectProperties projectpropertiesIntf, TReleaseDistributionPartSet argPartSet)
        {
            // The part set is packed like the navigation sets above, with the same 4.
            DXP.ITransportSet __argPartSet = new DXP.TransportSet(
                DXP.SetHelper<TReleaseDistributionPart>.GetSetMask(
                    argPartSet, 4
                )
            );
            Boolean __tempBoolean = projectpropertiesIntf.DM_RunProjectDistributorWizard(__argPartSet);
            return __tempBoolean;
        }

        // Extended method
        public static TDifferenceCheckLevel DM_GetDifferenceLevel(this IProjectProperties projectpropertiesIntf, TDifferenceKind argDifferenceKind)
        {
            // The difference kind goes down as an int, and the int result is cast to
            // TDifferenceCheckLevel without checking.
            System.Int32 __argDifferenceKind = (System.Int32)argDifferenceKind;
            System.Int32 __tempValue = projectpropertiesIntf.Internal_DM_GetDifferenceLevel(__argDifferenceKind);
            return (TDifferenceCheckLevel)__tempValue;
        }

        // Extended method
        public static void DM_SetDifferenceLevel(this IProjectProperties projectpropertiesIntf, TDifferenceKind argDifferenceKind, TDifferenceCheckLevel argValue)
        {
            // The setter converts both the kind and the level to Int32 before the call.
            System.Int32 __argDifferenceKind = (System.Int32)argDifferenceKind;
            System.Int32 __argValue = (System.Int32)argValue;
            projectpropertiesIntf.DM_SetDifferenceLevel(__argDifferenceKind, __argValue);
        }

        // Extended method
        public static Boolean DM_UpdateBOMDocument(this IProjectProperties projectpropertiesIntf, String argBOMDocumentFullPath, String argReportFileName, TBOMTypeSet argBOMToSynch)
        {
            // The BOM type set is packed with 3 passed as given, unlike the 4 used for the other
            // sets in this class.
            DXP.ITransportSet __argBOMToSynch = new DXP.TransportSet(
                DXP.SetHelper<TBOMType>.GetSetMask(
                    argBOMToSynch, 3
                )
            );
            Boolean __tempBoolean = projectpropertiesIntf.DM_UpdateBOMDocument(argBOMDocumentFullPath, argReportFileName, __argBOMToSynch);
            return __tempBoolean;
        }

        // Extended method
        public static Boolean DM_UpdateBOMFromDatabase(this IProjectProperties projectpropertiesIntf, String argBOMDocumentFullPath, TBOMTypeSet argBOMToSynch, Boolean argCompileBOMDoc)
        {
            // Same packing as DM_UpdateBOMDocument; argCompileBOMDoc goes through unchanged.
            DXP.ITransportSet __argBOMToSynch = new DXP.TransportSet(
                DXP.SetHelper<TBOMType>.GetSetMask(
                    argBOMToSynch, 3
                )
            );
            Boolean __tempBoolean = projectpropertiesIntf.DM_UpdateBOMFromDatabase(argBOMDocumentFullPath, __argBOMToSynch, argCompileBOMDoc);
            return __tempBoolean;
        }
    }

    /// <summary>
    /// Same harness list accessor as IBoardProjectHelper, for free documents projects.
    /// </summary>
    public static class IFreeDocumentsProjectHelper
    {

        // Extended method
        public static IHarnessDefinitionList DM_GetHarnessDefinitionList(this IFreeDocumentsProject freedocumentsprojectIntf)
        {
            Object __tempObject = freedocumentsprojectIntf.Internal_DM_GetHarnessDefinitionList();
            return __tempObject as IHarnessDefinitionList;
        }
    }

    /// <summary>
    /// Same accessor again, for signal harness projects.
    /// </summary>
    public static class ISignalHarnessProjectHelper
    {

        // Extended method
        public static IHarnessDefinitionList DM_GetHarnessDefinitionList(this ISignalHarnessProject signalharnessprojectIntf)
        {
            Object __tempObject = signalharnessprojectIntf.Internal_DM_GetHarnessDefinitionList();
            return __tempObject as IHarnessDefinitionList;
        }
    }

    /// <summary>
    /// Extensions on IDataBaseLibCommands that only convert int results to enums.
    /// </summary>
    public static class IDataBaseLibCommandsHelper
    {

        // Extended method
        public static TFieldType GetFieldTypeAt(this IDataBaseLibCommands databaselibcommandsIntf, Int32 argTableIndex, Int32 argFieldIndex)
        {
            // Table and field indices go through unchecked; the int result is cast to TFieldType.
            System.Int32 __tempValue = databaselibcommandsIntf.Internal_GetFieldTypeAt(argTableIndex, argFieldIndex);
            return (TFieldType)__tempValue;
        }

        // Extended method
        public static TDatabaseType GetDatabaseType(this IDataBaseLibCommands databaselibcommandsIntf)
        {
            // The int result is cast to TDatabaseType; an undefined value passes through as is.
            System.Int32 __tempValue = databaselibcommandsIntf.Internal_GetDatabaseType();
            return (TDatabaseType)__tempValue;
        }
    }

    public static class IPartPropertiesHelper
    {

        // Extended method
        public static TLibIdentifierKind DM_LibIdentifierKind(this IPartProperties partpropertiesIntf)
        {
            // The int result is cast to TLibIdentifierKind without validation.
            System.Int32 __tempValue = partpropertiesIntf.Internal_DM_LibIdentifierKind();
            return (TLibIdentifierKind)__tempValue;
        }
    }

    public static class IEmbeddedConfigurationHelper
    {

        // Extended method
        public static DXP.IOptionsStorage DM_OptionsStorage(this IEmbeddedConfiguration embeddedconfigurationIntf)
        {
            // Same options storage narrowing as the workspace version, but for an embedded
            // configuration.
            Object __tempObject = embeddedconfigurationIntf.Internal_DM_OptionsStorage();
            return __tempObject as DXP.IOptionsStorage;
        }
    }

    /// <summary>
    /// Extensions on IObjectClassCluster that take a member kind.
    /// </summary>
    public static class IObjectClassClusterHelper
    {

        // Extended method
        public static Int32 DM_MemberCount(this IObjectClassCluster objectclassclusterIntf, TPCBClassMemberKind argKind)
        {
            // The kind goes down as an int, and the count is returned as received.
            System.Int32 __argKind = (System.Int32)argKind;
            Int32 __tempValue = objectclassclusterIntf.DM_MemberCount(__argKind);
            return __tempValue;
        }

        // Extended method
        public static String DM_Members(this IObjectClassCluster objectclassclusterIntf, TPCBClassMemberKind argKind, Int32 argIndex)
        {
            // Uses the same kind conversion as DM_MemberCount, so a count and an index refer to
            // the same kind when called with the same argument.
            System.Int32 __argKind = (System.Int32)argKind;
            String __tempString = objectclassclusterIntf.DM_Members(__argKind, argIndex);
            return __tempString;
        }
    }

    /// <summary>
    /// Extensions on IECO; each converts the mode to Int32 and widens the objects to Object.
    /// </summary>
    public static class IECOHelper
    {

        // Extended method
        public static Boolean DM_AddObject(this IECO ecoIntf, TECO_Mode argMode, IDMObject argReferenceObject)
        {
            // The mode and the reference object are converted, and the Boolean result is returned
            // unchanged.
            System.Int32 __argMode = (System.Int32)argMode;
            Object __argReferenceObject = argReferenceObject;
            Boolean __tempBoolean = ecoIntf.DM_AddObject(__argMode, __argReferenceObject);
            return __tempBoolean;
        }

        // Extended method
        public static Boolean DM_RemoveObject(this IECO ecoIntf, TECO_Mode argMode, IDMObject argObjectToRemove)
        {
            // Same conversion as DM_AddObject, here for the object to remove.
            System.Int32 __argMode = (System.Int32)argMode;
            Object __argObjectToRemove = argObjectToRemove;
            Boolean __tempBoolean = ecoIntf.DM_RemoveObject(__argMode, __argObjectToRemove);
            return __tempBoolean;
        }

        // Extended method
        public static Boolean DM_AddMemberToObject(this IECO ecoIntf, TECO_Mode argMode, IDMObject argReferenceMember, IDMObject argReferenceParent, IDMObject argTargetParent)
        {
            // Member, reference parent and target parent are passed in that order, all widened.
            System.Int32 __argMode = (System.Int32)argMode;
            Object __argReferenceMember = argReferenceMember;
            Object __argReferenceParent = argReferenceParent;
            Object __argTargetParent = argTargetParent;
            Boolean __tempBoolean = ecoIntf.DM_AddMemberToObject(__argMode, __argReferenceMember, __argReferenceParent, __argTargetParent);
            return __tempBoolean;
        }

        // Extended method
        public static Boolean DM_RemoveMemberFromObject(this IECO ecoIntf, TECO_Mode argMode, IDMObject argMemberObject, IDMObject argParentObject)
        {
            // Member then parent, matching the parameter order.
            System.Int32 __argMode = (System.Int32)argMode;
            Object __argMemberObject = argMemberObject;
            Object __argParentObject = argParentObject;
            Boolean __tempBoolean = ecoIntf.DM_RemoveMemberFromObject(__argMode, __argMemberObject, __argParentObject);
            return __tempBoolean;
        }

        // Extended method
        public static Boolean DM_ChangeObject(this IECO ecoIntf, TECO_Mode argMode, TModificationKind argKind, IDMObject argObjectToChange, IDMObject argReferenceObject, IUpdateParameterOptions argUpdateParameterOptions)
        {
            // Two enums are converted separately, then the object to change, the reference object
            // and the update options follow in that order.
            System.Int32 __argMode = (System.Int32)argMode;
            System.Int32 __argKind = (System.Int32)argKind;
            Object __argObjectToChange = argObjectToChange;
            Object __argReferenceObject = argReferenceObject;
            Object __argUpdateParameterOptions = argUpdateParameterOptions;
            Boolean __tempBoolean = ecoIntf.DM_ChangeObject(__argMode, __argKind, __argObjectToChange, __argReferenceObject, __argUpdateParameterOptions);
            return __tempBoolean;
        }
    }

    /// <summary>
    /// Extension on IPublisher for adding pages.
    /// </summary>
    public static class IPublisherHelper
    {

        // Extended method
        public static Boolean AppendPage(this IPublisher publisherIntf, UInt32 argMetafileHandle, Int32 argPageNumber, Int32 argPageCount, String argSubtitle, TPublisherPageFlagSet argFlags)
        {
            // Page flags are packed with 1 passed as given to GetSetMask.
            DXP.ITransportSet __argFlags = new DXP.TransportSet(
                DXP.SetHelper<TPublisherPageFlag>.GetSetMask(
                    argFlags, 1
                )
            );
            // The metafile handle, the page number and count, and the subtitle go through
            // unchanged beside the packed flags.
            Boolean __tempBoolean = publisherIntf.AppendPage(argMetafileHandle, argPageNumber, argPageCount, argSubtitle, __argFlags);
            return __tempBoolean;
        }
    }
}

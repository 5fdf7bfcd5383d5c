using System;
using System.Linq;

namespace EDP
{
  /// <summary>
  /// Each method converts typed enums, sets and interfaces to the raw int, TransportSet or Object
  /// form and casts raw results back with 'as'. A result of the wrong type therefore becomes null
  /// rather than throwing.
  /// </summary>
  public static class IWorkspaceHelper
  {
    /// Gets the project at a given index from the Projects collection in the current workspace.
    public static IProject DM_Projects(this EDP.IWorkspace workspaceIntf, int argIndex)
    {
      // The 'as' cast returns null when the raw result is not an IProject, for example when
      // nothing is found at argIndex.
      return workspaceIntf.Internal_DM_Projects(argIndex) as IProject;
    }

    /// Gets the document at a given index from the InstalledLibraries collection in the workspace.
    public static IDocument DM_InstalledLibraries(this EDP.IWorkspace workspaceIntf, int argIndex)
    {
      return workspaceIntf.Internal_DM_InstalledLibraries(argIndex) as IDocument;
    }

    /// Gets the focused physical project of the workspace.
    public static IProject DM_FocusedProject(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_FocusedProject() as IProject;
    }

    /// Gets the focused document of the workspace.
    public static IDocument DM_FocusedDocument(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_FocusedDocument() as IDocument;
    }

    /// Gets a Document from the workspace using the document path.
    public static IDocument DM_GetDocumentFromPath(this EDP.IWorkspace workspaceIntf, string argDocumentPath)
    {
      return workspaceIntf.Internal_DM_GetDocumentFromPath(argDocumentPath) as IDocument;
    }

    /// Gets a Project from the workspace using the project path.
    public static IProject DM_GetProjectFromPath(this EDP.IWorkspace workspaceIntf, string argProjectPath)
    {
      return workspaceIntf.Internal_DM_GetProjectFromPath(argProjectPath) as IProject;
    }

    /// Gets the description of a violation type by passing the constant that defines it.
    public static string DM_ViolationTypeDescription(this EDP.IWorkspace workspaceIntf, TErrorKind argErrorKind)
    {
      // The enum is passed as its underlying int value; the cast does no range check, so an
      // undefined TErrorKind value reaches the raw call unchanged.
      int ckon0 = (int)(argErrorKind); 
      return workspaceIntf.DM_ViolationTypeDescription(ckon0);
    }

    /// Gets the corresponding group of a violation type by passing the constant that defines it.
    public static TErrorGroup DM_ViolationTypeGroup(this EDP.IWorkspace workspaceIntf, TErrorKind argErrorKind)
    {
      int ckon0 = (int)(argErrorKind); 
      // The int result is cast to TErrorGroup without validation, so a value that matches no
      // member still comes back as that number.
      return (TErrorGroup)(workspaceIntf.Internal_DM_ViolationTypeGroup(ckon0));
    }

    /// Used to open a physical project given the physical path.
    public static IProject DM_OpenProject(this EDP.IWorkspace workspaceIntf, string argProjectPath, bool argShow)
    {
      return workspaceIntf.Internal_DM_OpenProject(argProjectPath, argShow) as IProject;
    }

    /// Gets the project that keeps track of all the free(unassociated with the project) documents.
    public static IProject DM_FreeDocumentsProject(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_FreeDocumentsProject() as IProject;
    }

    /// Gets the options storage for the workspace (as opposed to that of the physical project).
    public static DXP.IOptionsStorage DM_OptionsStorage(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_OptionsStorage() as DXP.IOptionsStorage;
    }

    /// Returns a list of changes received from a server/subsystem.
    public static IChangeManager DM_ChangeManager(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_ChangeManager() as IChangeManager;
    }

    /// Returns a reference to the design's local history manager.
    public static DXP.ILocalHistoryManager DM_LocalHistoryManager(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_LocalHistoryManager() as DXP.ILocalHistoryManager;
    }

    /// Gets the workspace preferences manager object.
    public static IWorkspacePreferences DM_Preferences(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_Preferences() as IWorkspacePreferences;
    }

    /// Signals the end of 'bulk warning mode'.
    public static void DM_FileOwnership_BulkWarnEnd(this EDP.IWorkspace workspaceIntf, DXP.TFileOwnershipWarningLevel argWarningLevel)
    {
      int ckon0 = (int)(argWarningLevel); 
      workspaceIntf.DM_FileOwnership_BulkWarnEnd(ckon0);
    }

    /// Loads a project so that it does not display in the GUI (for example DM_Projects).
    public static IProject DM_LoadProjectHidden(this EDP.IWorkspace workspaceIntf, string argProjectPath)
    {
      return workspaceIntf.Internal_DM_LoadProjectHidden(argProjectPath) as IProject;
    }

    /// Runs the common Open dialog with the specified filter kind and document extension.
    /// <returns>'true' only when OK button was pressed in the dialog.</returns>
    public static bool DM_RunOpenDocumentDialog(this EDP.IWorkspace workspaceIntf, string argCaption, bool argllowMultiSelect, ref string argPath, TFilterKind argFilterKind, int argFilterIndex, out DXP.IStrings argDocumentPaths)
    {
      int ckon0 = (int)(argFilterKind); 
      // The filter kind is passed as its int value, and argPath and argDocumentPaths are passed
      // straight through by reference and out.
      return workspaceIntf.DM_RunOpenDocumentDialog(argCaption, argllowMultiSelect, ref argPath, ckon0, argFilterIndex, out argDocumentPaths);
    }

    /// Creates a list of HarnessDefinitions bases on DeviceSheets located inside the specifie folder.
    public static IHarnessDefinitionList DM_CreateHarnessDefinitionList_DeviceSheets(this EDP.IWorkspace workspaceIntf, string argFolderPath, bool argRecursive)
    {
      return workspaceIntf.Internal_DM_CreateHarnessDefinitionList_DeviceSheets(argFolderPath, argRecursive) as IHarnessDefinitionList;
    }

    /// Destroys the list of HarnessDefinitions.
    public static void DM_DestroyHarnessDefinitionList(this EDP.IWorkspace workspaceIntf, IHarnessDefinitionList argHarnessDefinitionList)
    {
      // The list is passed as Object; this helper does not check it or set the caller's reference
      // to null afterwards.
      Object ctyp0 = argHarnessDefinitionList; 
      workspaceIntf.DM_DestroyHarnessDefinitionList(ctyp0);
    }

    [Obsolete]
    public static IReleaseViewDocument DM_PCBReleaseViewDocument(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_PCBReleaseViewDocument() as IReleaseViewDocument;
    }

    /// Gets an Output Job Document that is opened in the IDE.
    public static IWSM_OutputJobDocument DM_GetOutputJobDocumentByPath(this EDP.IWorkspace workspaceIntf, string argPath)
    {
      return workspaceIntf.Internal_DM_GetOutputJobDocumentByPath(argPath) as IWSM_OutputJobDocument;
    }

    /// Gets the manager that handles object releases within a document workspace.
    public static IReleaseManager DM_GetReleaseManager(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_GetReleaseManager() as IReleaseManager;
    }

    /// Gets the manager for releasing vault configuration changes for the given project and configuration.
    public static IVaultConfigurationReleaseManager DM_GetVaultReleaseManager(this EDP.IWorkspace workspaceIntf, IProject argProject, IVaultConfiguration argConfiguration)
    {
      Object ctyp0 = argProject; 
      Object ctyp1 = argConfiguration; 
      // The project and configuration are passed as Objects in this order: project first,
      // configuration second.
      return workspaceIntf.Internal_DM_GetVaultReleaseManager(ctyp0, ctyp1) as IVaultConfigurationReleaseManager;
    }

    /// Gets the description of a difference type by passing the constant that defines it.
    public static string DM_GetDifferenceTypeDescription(this EDP.IWorkspace workspaceIntf, TDifferenceKind argDifferenceKind)
    {
      int ckon0 = (int)(argDifferenceKind); 
      return workspaceIntf.DM_GetDifferenceTypeDescription(ckon0);
    }

    /// The Messages Manager installed in the Workspace.
    public static DXP.IDXPMessagesManager DM_MessagesManager(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_MessagesManager() as DXP.IDXPMessagesManager;
    }

    public static void DM_NotifyObjectNavigated(this EDP.IWorkspace workspaceIntf, Int32 argCode, IDMObject argDMObject, TNavigationActionSet argNavigationActionSet)
    {
      Object ctyp0 = argDMObject; 
      // The navigation action set is passed as a bit mask inside a TransportSet; the second
      // argument of GetSetMask is 4 here, the same value used for the release distribution parts
      // set.
      DXP.ITransportSet cset0 = new DXP.TransportSet(DXP.SetHelper<TNavigationAction>.GetSetMask(argNavigationActionSet, 4)); 
      workspaceIntf.DM_NotifyObjectNavigated(argCode, ctyp0, cset0);
    }

    public static void DM_NotifyObjectsNavigated(this EDP.IWorkspace workspaceIntf, Int32 argCode, IDMObject argSourceDMObject, TNavigationActionSet argNavigationActionSet, DXP.IInterfaceList argDMObjects)
    {
      Object ctyp0 = argSourceDMObject; 
      // This set is built the same way as in DM_NotifyObjectNavigated, with 4 as the second
      // GetSetMask argument, so the two calls send their action sets in the same form.
      DXP.ITransportSet cset0 = new DXP.TransportSet(DXP.SetHelper<TNavigationAction>.GetSetMask(argNavigationActionSet, 4)); 
      Object ctyp1 = argDMObjects; 
      workspaceIntf.DM_NotifyObjectsNavigated(argCode, ctyp0, cset0, ctyp1);
    }

    public static void DM_Navigation_OpenHostDocuments(this EDP.IWorkspace workspaceIntf, IProject argProject, DXP.IInterfaceList argObjectsList, TDocumentOpenMode argDocumentOpenMode)
    {
      Object ctyp0 = argProject; 
      Object ctyp1 = argObjectsList; 
      // The open mode is passed as its int value after the two object arguments, in the order the
      // raw call expects.
      int ckon0 = (int)(argDocumentOpenMode); 
      workspaceIntf.DM_Navigation_OpenHostDocuments(ctyp0, ctyp1, ckon0);
    }

    public static void DM_DisplayNavigationHint(this EDP.IWorkspace workspaceIntf, UIntPtr argViewHandle, Int32 argX, Int32 argY, IDMObject argDMObject, UIntPtr argViewNavigatedHandle)
    {
      // Window handles are carried to the raw call as objects through UIntPtrHelper; both the view
      // handle and the navigated view handle are converted the same way.
      Object ctyp0 = UIntPtrHelper.ToObject(argViewHandle); 
      Object ctyp1 = argDMObject; 
      Object ctyp2 = UIntPtrHelper.ToObject(argViewNavigatedHandle); 
      workspaceIntf.DM_DisplayNavigationHint(ctyp0, argX, argY, ctyp1, ctyp2);
    }

    /// Get the project dialogs factory
    public static DXP.IProjectDialogsFactory DM_GetProjectDialogsFactory(this EDP.IWorkspace workspaceIntf)
    {
      return workspaceIntf.Internal_DM_GetProjectDialogsFactory() as DXP.IProjectDialogsFactory;
    }
  }

  public static class ICoreProjectHelper
  {
    /// Returns the symbol generator for the specific physical project.
    public static ISymbolGenerator DM_CreateSymbolGenerator(this EDP.ICoreProject coreprojectIntf)
    {
      return coreprojectIntf.Internal_DM_CreateSymbolGenerator() as ISymbolGenerator;
    }
  }

  public static class IBoardProjectHelper
  {
    /// Returns the Harness DefinitionList used in this project.
    public static IHarnessDefinitionList DM_GetHarnessDefinitionList(this EDP.IBoardProject boardprojectIntf)
    {
      return boardprojectIntf.Internal_DM_GetHarnessDefinitionList() as IHarnessDefinitionList;
    }
  }

  public static class IPCBConfigurationHelper
  {
    /// Gets the current item revision (revision object of the configuration's referenced item).
    public static DXP.IULB_ItemRevision DM_CurrentRevision(this EDP.IPCBConfiguration pcbconfigurationIntf)
    {
      return pcbconfigurationIntf.Internal_DM_CurrentRevision() as DXP.IULB_ItemRevision;
    }

    /// Gets the first item of the current item revision.
    public static DXP.IULB_Item DM_ReleaseItem(this EDP.IPCBConfiguration pcbconfigurationIntf)
    {
      return pcbconfigurationIntf.Internal_DM_ReleaseItem() as DXP.IULB_Item;
    }
  }

  public static class IOutputJobHelper
  {
    /// Gets the Outputer at a given index from the Outputers collection in the OutputJob.
    public static IOutputer DM_Outputer(this EDP.IOutputJob outputjobIntf, int argIndex)
    {
      return outputjobIntf.Internal_DM_Outputer(argIndex) as IOutputer;
    }
  }

  public static class IWrapperHelper
  {
    /// Gets a single wrapper object from the list of grouped objects.
    public static IWrapper DM_GroupedSchObject(this EDP.IWrapper wrapperIntf, int argi)
    {
      return wrapperIntf.Internal_DM_GroupedSchObject(argi) as IWrapper;
    }
  }

  public static class IProjectPropertiesHelper
  {
    public static void DM_DesignatorRecord_ECOAnnotatePhysicalComponent(this EDP.IProjectProperties projectpropertiesIntf, IPart argPart)
    {
      Object ctyp0 = argPart; 
      projectpropertiesIntf.DM_DesignatorRecord_ECOAnnotatePhysicalComponent(ctyp0);
    }

    public static void DM_DesignatorRecord_ECOChangeComponentDesignator(this EDP.IProjectProperties projectpropertiesIntf, IComponent argReferenceComponent, IComponent argTargetComponent)
    {
      Object ctyp0 = argReferenceComponent; 
      Object ctyp1 = argTargetComponent; 
      projectpropertiesIntf.DM_DesignatorRecord_ECOChangeComponentDesignator(ctyp0, ctyp1);
    }

    /// Gets a Project Document from the list of Project Documents.
    public static IDocument DM_ProjectDocuments(this EDP.IProjectProperties projectpropertiesIntf, int argIndex)
    {
      return projectpropertiesIntf.Internal_DM_ProjectDocuments(argIndex) as IDocument;
    }

    /// Gets a Device Sheet from the project document list.
    public static IDocument DM_DeviceSheets(this EDP.IProjectProperties projectpropertiesIntf, int argIndex)
    {
      return projectpropertiesIntf.Internal_DM_DeviceSheets(argIndex) as IDocument;
    }

    /// Gets the error level between specified horizontal and vertical connections.
    public static DXP.TErrorLevel DM_ErrorLevelsForConnections(this EDP.IProjectProperties projectpropertiesIntf, TConnectionCode argH, TConnectionCode argV)
    {
      int ckon0 = (int)(argH); 
      int ckon1 = (int)(argV); 
      // The result is cast to DXP.TErrorLevel without a range check.
      return (DXP.TErrorLevel)(projectpropertiesIntf.Internal_DM_ErrorLevelsForConnections(ckon0, ckon1));
    }

    /// Sets the error level between specified horizontal and vertical connections.
    public static void DM_SetErrorLevelsForConnections(this EDP.IProjectProperties projectpropertiesIntf, TConnectionCode argH, TConnectionCode argV, DXP.TErrorLevel argErrorLevel)
    {
      int ckon0 = (int)(argH); 
      int ckon1 = (int)(argV); 
      // The horizontal code, the vertical code and the error level are converted and passed in
      // that order.
      int ckon2 = (int)(argErrorLevel); 
      projectpropertiesIntf.DM_SetErrorLevelsForConnections(ckon0, ckon1, ckon2);
    }

    public static bool DM_RunProjectDistributorWizard(this EDP.IProjectProperties projectpropertiesIntf, TReleaseDistributionPartSet argPartSet)
    {
      // Builds the part set mask with 4 as the second argument, the same value used for the
      // navigation action sets.
      DXP.ITransportSet cset0 = new DXP.TransportSet(DXP.SetHelper<TReleaseDistributionPart>.GetSetMask(argPartSet, 4)); 
      return projectpropertiesIntf.DM_RunProjectDistributorWizard(cset0);
    }

    /// Gets the current difference value for the difference type.
    public static TDifferenceCheckLevel DM_GetDifferenceLevel(this EDP.IProjectProperties projectpropertiesIntf, TDifferenceKind argDifferenceKind)
    {
      int ckon0 = (int)(argDifferenceKind); 
      // The int result is cast to TDifferenceCheckLevel without validation.
      return (TDifferenceCheckLevel)(projectpropertiesIntf.Internal_DM_GetDifferenceLevel(ckon0));
    }

    /// Set the check level for the specified difference type.
    public static void DM_SetDifferenceLevel(this EDP.IProjectProperties projectpropertiesIntf, TDifferenceKind argDifferenceKind, TDifferenceCheckLevel argValue)
    {
      int ckon0 = (int)(argDifferenceKind); 
      int ckon1 = (int)(argValue); 
      projectpropertiesIntf.DM_SetDifferenceLevel(ckon0, ckon1);
    }

    /// Updates the specified Bill Of Materials document.
    /// <returns>'true' if this procedure is performed successfully.</returns>
    public static bool DM_UpdateBOMDocument(this EDP.IProjectProperties projectpropertiesIntf, string argBOMDocumentFullPath, string argReportFileName, TBOMTypeSet argBOMToSynch)
    {
      // The BOM type set is converted with 3 as the second GetSetMask argument, unlike the 4 used
      // for the navigation and distribution part sets; DM_UpdateBOMFromDatabase uses the same
      // value.
      DXP.ITransportSet cset0 = new DXP.TransportSet(DXP.SetHelper<TBOMType>.GetSetMask(argBOMToSynch, 3)); 
      return projectpropertiesIntf.DM_UpdateBOMDocument(argBOMDocumentFullPath, argReportFileName, cset0);
    }

    /// Updates the BOM from opened sources (project and current libraries).
    /// <returns>'true' if this procedure is performed successfully.</returns>
    public static bool DM_UpdateBOMFromDatabase(this EDP.IProjectProperties projectpropertiesIntf, string argBOMDocumentFullPath, TBOMTypeSet argBOMToSynch, bool argCompileBOMDoc)
    {
      // Uses the same BOM set conversion, with 3 as the second argument, as DM_UpdateBOMDocument.
      DXP.ITransportSet cset0 = new DXP.TransportSet(DXP.SetHelper<TBOMType>.GetSetMask(argBOMToSynch, 3)); 
      return projectpropertiesIntf.DM_UpdateBOMFromDatabase(argBOMDocumentFullPath, cset0, argCompileBOMDoc);
    }
  }

  public static class IFreeDocumentsProjectHelper
  {
    /// Returns the Harness DefinitionList used in this project.
    public static IHarnessDefinitionList DM_GetHarnessDefinitionList(this EDP.IFreeDocumentsProject freedocumentsprojectIntf)
    {
      return freedocumentsprojectIntf.Internal_DM_GetHarnessDefinitionList() as IHarnessDefinitionList;
    }
  }

  public static class ISignalHarnessProjectHelper
  {
    /// Returns the Harness DefinitionList used in this project.
    public static IHarnessDefinitionList DM_GetHarnessDefinitionList(this EDP.ISignalHarnessProject signalharnessprojectIntf)
    {
      return signalharnessprojectIntf.Internal_DM_GetHarnessDefinitionList() as IHarnessDefinitionList;
    }
  }

  public static class IDataBaseLibCommandsHelper
  {
    /// Returns the type of the specified field.
    public static TFieldType GetFieldTypeAt(this EDP.IDataBaseLibCommands databaselibcommandsIntf, int argTableIndex, int argFieldIndex)
    {
      // The int from the raw call becomes TFieldType without a check that it names a defined
      // member.
      return (TFieldType)(databaselibcommandsIntf.Internal_GetFieldTypeAt(argTableIndex, argFieldIndex));
    }

    /// Returns the type of the database.
    public static TDatabaseType GetDatabaseType(this EDP.IDataBaseLibCommands databaselibcommandsIntf)
    {
      return (TDatabaseType)(databaselibcommandsIntf.Internal_GetDatabaseType());
    }
  }

  public static class IPartPropertiesHelper
  {
    /// Gets the type of identifier of this part in the library databases.
    public static TLibIdentifierKind DM_LibIdentifierKind(this EDP.IPartProperties partpropertiesIntf)
    {
      return (TLibIdentifierKind)(partpropertiesIntf.Internal_DM_LibIdentifierKind());
    }
  }

  public static class IEmbeddedConfigurationHelper
  {
    /// Gets the options storage for the embedded configuration (as opposed to that of the workspace or the physical project).
    public static DXP.IOptionsStorage DM_OptionsStorage(this EDP.IEmbeddedConfiguration embeddedconfigurationIntf)
    {
      return embeddedconfigurationIntf.Internal_DM_OptionsStorage() as DXP.IOptionsStorage;
    }
  }

  public static class IObjectClassClusterHelper
  {
    /// Gets the number of member objects in the specified class cluster 'class'.
    public static Int32 DM_MemberCount(this EDP.IObjectClassCluster objectclassclusterIntf, TPCBClassMemberKind argKind)
    {
      int ckon0 = (int)(argKind); 
      return objectclassclusterIntf.DM_MemberCount(ckon0);
    }

    /// Gets the name of a member object (referenced by its index) from the specified class cluster 'class'.
    public static string DM_Members(this EDP.IObjectClassCluster objectclassclusterIntf, TPCBClassMemberKind argKind, Int32 argIndex)
    {
      int ckon0 = (int)(argKind); 
      return objectclassclusterIntf.DM_Members(ckon0, argIndex);
    }
  }

  public static class IECOHelper
  {
    /// Logs the addition of a schematic or PCB object in the schematic/PCB hierarchy to the ECO.
    /// <returns>'true' if this operation completes successfully.</returns>
    public static bool DM_AddObject(this EDP.IECO ecoIntf, TECO_Mode argMode, IDMObject argReferenceObject)
    {
      // The mode is passed first as an int, followed by the reference object as Object.
      int ckon0 = (int)(argMode); 
      Object ctyp0 = argReferenceObject; 
      return ecoIntf.DM_AddObject(ckon0, ctyp0);
    }

    /// Logs the removal of a schematic or PCB object in the schematic/PCB hierarchy to the ECO.
    /// <returns>'true' if this operation completes successfully.</returns>
    public static bool DM_RemoveObject(this EDP.IECO ecoIntf, TECO_Mode argMode, IDMObject argObjectToRemove)
    {
      int ckon0 = (int)(argMode); 
      Object ctyp0 = argObjectToRemove; 
      return ecoIntf.DM_RemoveObject(ckon0, ctyp0);
    }

    /// Records the addition of a member object to a schematic/PCB object.
    /// <returns>'true' if this operation completes successfully.</returns>
    public static bool DM_AddMemberToObject(this EDP.IECO ecoIntf, TECO_Mode argMode, IDMObject argReferenceMember, IDMObject argReferenceParent, IDMObject argTargetParent)
    {
      int ckon0 = (int)(argMode); 
      Object ctyp0 = argReferenceMember; 
      Object ctyp1 = argReferenceParent; 
      Object ctyp2 = argTargetParent; 
      return ecoIntf.DM_AddMemberToObject(ckon0, ctyp0, ctyp1, ctyp2);
    }

    /// Records the removal of a member object from a schematic/PCB object.
    /// <returns>'true' if this operation completes successfully.</returns>
    public static bool DM_RemoveMemberFromObject(this EDP.IECO ecoIntf, TECO_Mode argMode, IDMObject argMemberObject, IDMObject argParentObject)
    {
      int ckon0 = (int)(argMode); 
      Object ctyp0 = argMemberObject; 
      Object ctyp1 = argParentObject; 
      return ecoIntf.DM_RemoveMemberFromObject(ckon0, ctyp0, ctyp1);
    }

    /// Logs changes in attribute values of schematic/PCB objects after comparison with equivalent objects in the free documents.
    /// <returns>'true' if this operation completes successfully.</returns>
    public static bool DM_ChangeObject(this EDP.IECO ecoIntf, TECO_Mode argMode, TModificationKind argKind, IDMObject argObjectToChange, IDMObject argReferenceObject, IUpdateParameterOptions argUpdateParameterOptions)
    {
      // Mode and modification kind go first as ints, then the three objects in the same order as
      // the parameters.
      int ckon0 = (int)(argMode); 
      int ckon1 = (int)(argKind); 
      Object ctyp0 = argObjectToChange; 
      Object ctyp1 = argReferenceObject; 
      Object ctyp2 = argUpdateParameterOptions; 
      return ecoIntf.DM_ChangeObject(ckon0, ckon1, ctyp0, ctyp1, ctyp2);
    }
  }

  public static class IPublisherHelper
  {
    public static Boolean AppendPage(this EDP.IPublisher publisherIntf, UIntPtr argMetafileHandle, Int32 argPageNumber, Int32 argPageCount, string argSubtitle, TPublisherPageFlagSet argFlags)
    {
      // The metafile handle goes to the raw call as an object built by UIntPtrHelper.ToObject, as
      // the other handle arguments do.
      Object ctyp0 = UIntPtrHelper.ToObject(argMetafileHandle); 
      // The page flag set is converted with 1 as the second GetSetMask argument.
      DXP.ITransportSet cset0 = new DXP.TransportSet(DXP.SetHelper<TPublisherPageFlag>.GetSetMask(argFlags, 1)); 
      return publisherIntf.AppendPage(ctyp0, argPageNumber, argPageCount, argSubtitle, cset0);
    }
  }

  public static class IHighlightedDocumentHelper
  {
    public static void HL_HighlightMethod_Add(this EDP.IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
    {
      int ckon0 = (int)(argHighlightMethod); 
      highlighteddocumentIntf.HL_HighlightMethod_Add(ckon0);
    }

    public static void HL_HighlightMethod_Remove(this EDP.IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
    {
      int ckon0 = (int)(argHighlightMethod); 
      highlighteddocumentIntf.HL_HighlightMethod_Remove(ckon0);
    }

    public static void HL_HighlightMethod_Clear(this EDP.IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
    {
      int ckon0 = (int)(argHighlightMethod); 
      highlighteddocumentIntf.HL_HighlightMethod_Clear(ckon0);
    }

    public static bool HL_HighlightMethod_IsApplicable(this EDP.IHighlightedDocument highlighteddocumentIntf, THighlightMethod argHighlightMethod)
    {
      int ckon0 = (int)(argHighlightMethod); 
      return highlighteddocumentIntf.HL_HighlightMethod_IsApplicable(ckon0);
    }

    public static void HL_Register_DMObject(this EDP.IHighlightedDocument highlighteddocumentIntf, IDMObject argnObject)
    {
      Object ctyp0 = argnObject; 
      highlighteddocumentIntf.HL_Register_DMObject(ctyp0);
    }

    public static void HL_Register_NetItem(this EDP.IHighlightedDocument highlighteddocumentIntf, INetItem argNetItem)
    {
      Object ctyp0 = argNetItem; 
      highlighteddocumentIntf.HL_Register_NetItem(ctyp0);
    }

    public static void HL_Register_Net(this EDP.IHighlightedDocument highlighteddocumentIntf, INet argNet)
    {
      Object ctyp0 = argNet; 
      highlighteddocumentIntf.HL_Register_Net(ctyp0);
    }

    public static void HL_Register_Bus(this EDP.IHighlightedDocument highlighteddocumentIntf, IBus argBus)
    {
      Object ctyp0 = argBus; 
      highlighteddocumentIntf.HL_Register_Bus(ctyp0);
    }

    public static void HL_Register_Part(this EDP.IHighlightedDocument highlighteddocumentIntf, IPart argPart)
    {
      Object ctyp0 = argPart; 
      highlighteddocumentIntf.HL_Register_Part(ctyp0);
    }

    public static void HL_Register_Component(this EDP.IHighlightedDocument highlighteddocumentIntf, IComponent argComponent)
    {
      Object ctyp0 = argComponent; 
      highlighteddocumentIntf.HL_Register_Component(ctyp0);
    }

    public static void HL_Register_VHDLEntity(this EDP.IHighlightedDocument highlighteddocumentIntf, IVHDLEntity argVHDLEntity)
    {
      Object ctyp0 = argVHDLEntity; 
      highlighteddocumentIntf.HL_Register_VHDLEntity(ctyp0);
    }

    public static void HL_Register_Area(this EDP.IHighlightedDocument highlighteddocumentIntf, DXP.Rect argnArea)
    {
      // The Rect is assigned to DXP.IRect through a conversion the Rect type provides, so the raw
      // call receives the interface form.
      DXP.IRect ctyp0 = argnArea; 
      highlighteddocumentIntf.HL_Register_Area(ctyp0);
    }

    public static void HL_UnRegister_Object(this EDP.IHighlightedDocument highlighteddocumentIntf, IDMObject argnObject)
    {
      Object ctyp0 = argnObject; 
      highlighteddocumentIntf.HL_UnRegister_Object(ctyp0);
    }

    public static IDMObject HL_Objects(this EDP.IHighlightedDocument highlighteddocumentIntf, Int32 argnIndex)
    {
      return highlighteddocumentIntf.Internal_HL_Objects(argnIndex) as IDMObject;
    }

    public static void HL_SetHighlightedNet(this EDP.IHighlightedDocument highlighteddocumentIntf, INet argNet)
    {
      Object ctyp0 = argNet; 
      highlighteddocumentIntf.HL_SetHighlightedNet(ctyp0);
    }

    public static INet HL_GetHighlightedNet(this EDP.IHighlightedDocument highlighteddocumentIntf)
    {
      return highlighteddocumentIntf.Internal_HL_GetHighlightedNet() as INet;
    }

    public static IDMObject HL_GetLinkedObject(this EDP.IHighlightedDocument highlighteddocumentIntf, IDMObject argDMObject)
    {
      Object ctyp0 = argDMObject; 
      return highlighteddocumentIntf.Internal_HL_GetLinkedObject(ctyp0) as IDMObject;
    }

    /// <returns>'true' if this procedure is performed successfully.</returns>
    public static bool HL_ChooseObjectGraphically(this EDP.IHighlightedDocument highlighteddocumentIntf, ref IDMObject argDMObject)
    {
      // The raw call takes and returns the object by reference as Object, so the typed argument is
      // widened here and narrowed back afterwards.
      Object ctyp0 = argDMObject; 
      bool res = highlighteddocumentIntf.HL_ChooseObjectGraphically(ref ctyp0); 
      // The 'as' cast leaves argDMObject null when the chosen object is not an IDMObject, even if
      // res is true, so callers should check both.
      argDMObject = ctyp0 as IDMObject;      
      return res;
    }

    /// <returns>'true' if this procedure is performed successfully.</returns>
    public static bool HL_XProbeChooseObject(this EDP.IHighlightedDocument highlighteddocumentIntf, ref IDMObject argDMObject)
    {
      Object ctyp0 = argDMObject; 
      bool res = highlighteddocumentIntf.HL_XProbeChooseObject(ref ctyp0); 
      // As in HL_ChooseObjectGraphically, a returned object that is not an IDMObject becomes null
      // here instead of throwing.
      argDMObject = ctyp0 as IDMObject;      
      return res;
    }
  }

  public static class IGeneratedPageHelper
  {
    public static DocumentOutputValues GetDocumentData(this EDP.IGeneratedPage generatedpageIntf)
    {
      // The raw result is cast with 'as', so a null or wrongly typed result reaches the
      // DocumentOutputValues constructor as null.
      return new DocumentOutputValues(generatedpageIntf.Internal_GetDocumentData() as IDocumentOutputValues);
    }

    public static DXP.Rect GetTileRectangle(this EDP.IGeneratedPage generatedpageIntf)
    {
      // A raw result that is not a DXP.IRect reaches the Rect constructor as null.
      return new DXP.Rect(generatedpageIntf.Internal_GetTileRectangle() as DXP.IRect);
    }

    public static InputValues GetInputValues(this EDP.IGeneratedPage generatedpageIntf)
    {
      return new InputValues(generatedpageIntf.Internal_GetInputValues() as IInputValues);
    }

    public static DXP.Rect GetViewPort(this EDP.IGeneratedPage generatedpageIntf)
    {
      return new DXP.Rect(generatedpageIntf.Internal_GetViewPort() as DXP.IRect);
    }

    public static DXP.Point GetBoardOffSet(this EDP.IGeneratedPage generatedpageIntf)
    {
      // A raw result that is not a DXP.IPoint reaches the Point constructor as null.
      return new DXP.Point(generatedpageIntf.Internal_GetBoardOffSet() as DXP.IPoint);
    }
  }

  public static class IOutputGeneratorHelper
  {
    /// Run the Outputer Wizard's RunModal procedure and return the dialog's result.
    public static TDialogResult RunWizard(this EDP.IOutputGenerator outputgeneratorIntf, Int32 argX, Int32 argY)
    {
      // The dialog result is cast from the raw int without validation.
      return (TDialogResult)(outputgeneratorIntf.Internal_RunWizard(argX, argY));
    }

    /// Get the page's handle based on the Index.
    public static UIntPtr GetPageHandle(this EDP.IOutputGenerator outputgeneratorIntf, Int32 argPageIndex)
    {
      // The raw call returns the page handle as an object; UIntPtrHelper.FromObject turns it back
      // into a UIntPtr for the caller.
      return UIntPtrHelper.FromObject(outputgeneratorIntf.Internal_GetPageHandle(argPageIndex));
    }

    /// Obtains the project interface/pointer from the Outputer instance.
    public static IProject GetProject(this EDP.IOutputGenerator outputgeneratorIntf)
    {
      return outputgeneratorIntf.Internal_GetProject() as IProject;
    }

    /// Get's the board global Handle.
    public static UIntPtr GetBoardHandle(this EDP.IOutputGenerator outputgeneratorIntf)
    {
      // The board handle comes back as an object and is turned back into a UIntPtr the same way as
      // the page handle.
      return UIntPtrHelper.FromObject(outputgeneratorIntf.Internal_GetBoardHandle());
    }

    /// Gets the IDispatch interface pointer for the specified generated page.
    public static IGeneratedPage GetPageInterface(this EDP.IOutputGenerator outputgeneratorIntf, Int32 argPageIndex)
    {
      return outputgeneratorIntf.Internal_GetPageInterface(argPageIndex) as IGeneratedPage;
    }

    /// This procedure is used to predict the outputs generated by an Outputer, without actually generating the file output.
    public static void PredictOutputFileNames(this EDP.IOutputGenerator outputgeneratorIntf, DXP.IStrings argFiles)
    {
      Object ctyp0 = argFiles; 
      outputgeneratorIntf.PredictOutputFileNames(ctyp0);
    }

    /// Initialization processing before doing anything else.
    public static void Initialize(this EDP.IOutputGenerator outputgeneratorIntf, UIntPtr argddress, UIntPtr argCallBackHandle, IProject argProject, string argPredefinedOutput, string argDocumentPath)
    {
      // Both pointers are passed through UIntPtrHelper.ToObject before the raw Initialize call,
      // which takes them as objects.
      Object ctyp0 = UIntPtrHelper.ToObject(argddress); 
      Object ctyp1 = UIntPtrHelper.ToObject(argCallBackHandle); 
      Object ctyp2 = argProject; 
      outputgeneratorIntf.Initialize(ctyp0, ctyp1, ctyp2, argPredefinedOutput, argDocumentPath);
    }

    /// Seting Callback Function pointers.
    public static void SetGenerateCallbacks(this EDP.IOutputGenerator outputgeneratorIntf, UIntPtr argnAllowProc, UIntPtr argCheckCancelFn)
    {
      // The two callback pointers are converted to objects in the same order they are passed to
      // SetGenerateCallbacks.
      Object ctyp0 = UIntPtrHelper.ToObject(argnAllowProc); 
      Object ctyp1 = UIntPtrHelper.ToObject(argCheckCancelFn); 
      outputgeneratorIntf.SetGenerateCallbacks(ctyp0, ctyp1);
    }

    /// This procedure generates the output pages for this output generator.
    public static Int32 GeneratePageSet(this EDP.IOutputGenerator outputgeneratorIntf, InputValues argInputValues, PageOptionsRecord argPageOptions, PrinterOptionsRecord argPrinterOptions, UInt32 argOutputValues, IPublisher argPublisher)
    {
      // The record arguments are converted to their interface types for the raw call;
      // argOutputValues is passed unchanged.
      IInputValues ctyp0 = argInputValues; 
      IPageOptionsRecord ctyp1 = argPageOptions; 
      IPrinterOptionsRecord ctyp2 = argPrinterOptions; 
      Object ctyp3 = argPublisher; 
      return outputgeneratorIntf.GeneratePageSet(ctyp0, ctyp1, ctyp2, argOutputValues, ctyp3);
    }

    /// Set the current settings for the specified PageOptions to the default values.
    public static void SetPageOptionsToDefault(this EDP.IOutputGenerator outputgeneratorIntf, ref PageOptionsRecord argPageOptions)
    {
      // The caller's record goes in as the interface type because the raw call takes its argument
      // by reference and may replace it with a different object.
      IPageOptionsRecord ctyp0 = argPageOptions; 
      outputgeneratorIntf.SetPageOptionsToDefault(ref ctyp0);
      // SetPageOptionsToDefault can hand back an object of another IPageOptionsRecord type through
      // the ref argument, so it is wrapped in a new PageOptionsRecord before the cast below; a
      // direct cast of any other type would throw InvalidCastException.
      if(!(ctyp0 is PageOptionsRecord))
        ctyp0 = new PageOptionsRecord(ctyp0);
      argPageOptions = (PageOptionsRecord)ctyp0;      
    }
  }

  public static class IDItemRevisionHelper
  {
    /// All the source relationship(s) for this item revision.
    public static ISourceRelationship GetState_SourceRelationshipAt(this EDP.IDItemRevision ditemrevisionIntf, Int32 argIndex)
    {
      return ditemrevisionIntf.Internal_GetState_SourceRelationshipAt(argIndex) as ISourceRelationship;
    }

    public static IDeviceSheet GetState_DeviceSheet(this EDP.IDItemRevision ditemrevisionIntf)
    {
      return ditemrevisionIntf.Internal_GetState_DeviceSheet() as IDeviceSheet;
    }

    /// All parameter(s) defined for this part.
    public static IItemParameter GetState_ParameterAt(this EDP.IDItemRevision ditemrevisionIntf, Int32 argIndex)
    {
      return ditemrevisionIntf.Internal_GetState_ParameterAt(argIndex) as IItemParameter;
    }

    public static TLibIdentifierKind GetState_LibIdentifierKind(this EDP.IDItemRevision ditemrevisionIntf)
    {
      return (TLibIdentifierKind)(ditemrevisionIntf.Internal_GetState_LibIdentifierKind());
    }

    public static IItemParameter GetParameterByName(this EDP.IDItemRevision ditemrevisionIntf, string argName)
    {
      return ditemrevisionIntf.Internal_GetParameterByName(argName) as IItemParameter;
    }
  }

  public static class IMelnotroLibraryManagerHelper
  {
    /// Returns an item revision based on the Design item id and a library identifier.
    public static IDItemRevision GetDItemRevisionByDesignItemId(this EDP.IMelnotroLibraryManager altiumlibrarymanagerIntf, TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemId)
    {
      int ckon0 = (int)(argLibIdentifierKind); 
      // The identifier kind is passed as its int value, followed by the two identifier strings in
      // parameter order.
      return altiumlibrarymanagerIntf.Internal_GetDItemRevisionByDesignItemId(ckon0, argLibraryIdentifier, argDesignItemId) as IDItemRevision;
    }

    /// Finds an already activated Melnotro Library By FileName.
    public static IMelnotroLibrary FindActivatedMelnotroLibraryByFileName(this EDP.IMelnotroLibraryManager altiumlibrarymanagerIntf, string argFileName)
    {
      return altiumlibrarymanagerIntf.Internal_FindActivatedMelnotroLibraryByFileName(argFileName) as IMelnotroLibrary;
    }
  }

  public static class IParallelPortManagerHelper
  {
    /// Finds the first parallel port that has an Xilinx cable driver installed.
    public static IParallelPort FindParallelPortWithXilinxCable(this EDP.IParallelPortManager parallelportmanagerIntf)
    {
      return parallelportmanagerIntf.Internal_FindParallelPortWithXilinxCable() as IParallelPort;
    }

    /// Finds the LPT1 port or any port available under Windows.
    public static IParallelPort FindAnyParallelPort(this EDP.IParallelPortManager parallelportmanagerIntf)
    {
      return parallelportmanagerIntf.Internal_FindAnyParallelPort() as IParallelPort;
    }

    /// Creates a dummy parallel port (for simulation purposes only).
    public static IParallelPort GetDummyParallelPort(this EDP.IParallelPortManager parallelportmanagerIntf)
    {
      return parallelportmanagerIntf.Internal_GetDummyParallelPort() as IParallelPort;
    }

    /// Gets an item from the Parallel Port list.
    public static IParallelPort GetItems(this EDP.IParallelPortManager parallelportmanagerIntf, Int32 argIndex)
    {
      return parallelportmanagerIntf.Internal_GetItems(argIndex) as IParallelPort;
    }
  }

  public static class IWaveValueHelper
  {
    /// Retrieves the first or last sub-value in a record-type WaveValue object.
    public static IWaveValue GetValue(this EDP.IWaveValue wavevalueIntf, Int32 argIndex)
    {
      return wavevalueIntf.Internal_GetValue(argIndex) as IWaveValue;
    }

    /// Configures the BinaryValue property of a CUPL-type WaveValue object.
    public static void SetValueCUPL(this EDP.IWaveValue wavevalueIntf, TLogicalState argState, TSignalStrength argStrength)
    {
      int ckon0 = (int)(argState); 
      int ckon1 = (int)(argStrength); 
      // State is passed before strength, both as int values.
      wavevalueIntf.SetValueCUPL(ckon0, ckon1);
    }
  }

  public static class IWaveTransitionHelper
  {
    /// Returns the WaveValue object that contains data to be plotted as a value change point in the waveform display, after this transition.
    public static IWaveValue GetValue(this EDP.IWaveTransition wavetransitionIntf)
    {
      return wavetransitionIntf.Internal_GetValue() as IWaveValue;
    }
  }

  public static class IWaveSignalHelper
  {
    public static IWaveSignal GetElement(this EDP.IWaveSignal wavesignalIntf, Int32 argIndex)
    {
      return wavesignalIntf.Internal_GetElement(argIndex) as IWaveSignal;
    }

    public static IWaveTransition GetTransition(this EDP.IWaveSignal wavesignalIntf, double argTime)
    {
      return wavesignalIntf.Internal_GetTransition(argTime) as IWaveTransition;
    }

    public static void SetTransition(this EDP.IWaveSignal wavesignalIntf, double argTime, TLogicalState argState, TSignalStrength argStrength)
    {
      int ckon0 = (int)(argState); 
      int ckon1 = (int)(argStrength); 
      // The time is passed first and unchanged, then state and strength as ints.
      wavesignalIntf.SetTransition(argTime, ckon0, ckon1);
    }

    /// Configures the WaveFormat and WaveRadix properties of a record-type WaveSignal object, so any available sub-signal can be displayed in the waveform.
    public static void SetFormatAndRadix(this EDP.IWaveSignal wavesignalIntf, TWaveFormat argFormat, TWaveRadix argRadix)
    {
      int ckon0 = (int)(argFormat); 
      int ckon1 = (int)(argRadix); 
      // Format is passed before radix, both as int values.
      wavesignalIntf.SetFormatAndRadix(ckon0, ckon1);
    }
  }

  public static class IWaveTypeHelper
  {
    /// Sets the BaseType property of an array-type Type object to a standard one.
    public static IWaveType SetArraySubTypeBase(this EDP.IWaveType wavetypeIntf, string argTypeName)
    {
      return wavetypeIntf.Internal_SetArraySubTypeBase(argTypeName) as IWaveType;
    }
  }

  public static class IWaveRowHelper
  {
    /// Returns the corresponding WaveSigna object that includes all transition points to be plotted in the associated waveform.
    public static IWaveSignal GetProperty_SignalInterface(this EDP.IWaveRow waverowIntf)
    {
      return waverowIntf.Internal_GetProperty_SignalInterface() as IWaveSignal;
    }
  }

  public static class IWaveRowGroupHelper
  {
    /// Retrieves a WaveRow object by index.
    public static IWaveRow GetProperty_Row(this EDP.IWaveRowGroup waverowgroupIntf, Int32 argIndex)
    {
      return waverowgroupIntf.Internal_GetProperty_Row(argIndex) as IWaveRow;
    }
  }
}

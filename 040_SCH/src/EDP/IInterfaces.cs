/*
 * Declares late-bound COM automation interfaces for a project, its properties and variants, a
 * publisher, release tools, rooms, rules and a library document. Each interface is marked
 * InterfaceIsIDispatch, so calls do not go through a vtable: the runtime invokes the member by its
 * DispId on the COM object, and the C# method name plays no part in dispatch. Collections are
 * exposed as a count method paired with an accessor that takes an index or name and returns
 * Object, which the caller then casts to a more specific interface. Members tagged EditorBrowsable
 * Never can still be called but are hidden from code completion.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
    /// <summary>
    /// Every interface in this file carries this same Guid. With IDispatch binding, member lookup
    /// therefore depends on the DispIds below. Each DispId must keep matching the id the COM server
    /// assigns, or a call reaches the wrong member or fails at run time.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProject : IDMObject
    {
        /// <summary>
        /// The accessor is typed Object because the dispatch call returns an untyped object.
        /// Callers loop up to DM_ProjectVariantCount() and cast each result. The same
        /// count-plus-accessor pattern repeats for generated, logical and physical documents,
        /// search paths, device sheet folders and configurations.
        /// </summary>
        [DispId(500037), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ProjectVariants(Int32 argIndex);

        [DispId(500038), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_GeneratedDocuments(Int32 argIndex);

        [DispId(500039), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_LogicalDocuments(Int32 argIndex);

        [DispId(500040), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_PhysicalDocuments(Int32 argIndex);

        [DispId(500041), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_SearchPaths(Int32 argIndex);

        [DispId(500042), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_DeviceSheetFolders(Int32 argIndex);

        [DispId(500043), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_Configurations(Int32 argIndex);

        /// <summary>
        /// Unlike the neighbouring accessors, outputers are looked up by name rather than by index,
        /// and no matching count method is declared.
        /// </summary>
        [DispId(500044), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_Outputers(String argName);

        [DispId(500045)]
        Int32 DM_ProjectVariantCount();

        [DispId(500046)]
        Int32 DM_GeneratedDocumentCount();

        [DispId(500047)]
        Int32 DM_LogicalDocumentCount();

        [DispId(500048)]
        Int32 DM_PhysicalDocumentCount();

        [DispId(500049)]
        Int32 DM_SearchPathCount();

        [DispId(500050)]
        Int32 DM_DeviceSheetFolderCount();

        [DispId(500051)]
        Int32 DM_ConfigurationCount();

        /// <summary>
        /// Together with DM_MoveSourceDocument, this exposes the ordering of source documents. A
        /// caller can read a file's current position here and pass a new position as argNewIndex.
        /// </summary>
        [DispId(500052)]
        Int32 DM_IndexOfSourceDocument(String argFilename);

        [DispId(500053)]
        void DM_MoveSourceDocument(String argFilename, Int32 argNewIndex);

        [DispId(500054)]
        void DM_AddConfigurationParameters(String argConfiguration);

        [DispId(500055)]
        void DM_AddConfigurationParameters_Physical(String argConfiguration);

        [DispId(500056)]
        void DM_AddGeneratedDocument(String argFilename);

        [DispId(500057)]
        void DM_AddSourceDocument(String argFilename);

        [DispId(500058)]
        void DM_AddControlPanel(String argFilename);

        [DispId(500059)]
        void DM_RemoveSourceDocument(String argFilename);

        /// <summary>
        /// argIncludeSubFolders is sent with each call, so one search path entry can cover a folder
        /// alone or a folder together with its subfolders. DM_AddDeviceSheetFolder takes the same
        /// flag.
        /// </summary>
        [DispId(500060)]
        void DM_AddSearchPath(String argSearchPath, Boolean argIncludeSubFolders);

        [DispId(500061)]
        void DM_AddDeviceSheetFolder(String argFolderPath, Boolean argIncludeSubFolders);

        [DispId(500062)]
        String DM_ProjectFullPath();

        [DispId(500063)]
        String DM_ProjectFileName();

        /// <summary>
        /// The hierarchy mode is exchanged as a raw Int32 here and in DM_SetHierarchyMode and
        /// Internal_DM_HierarchyModeForCompile. No encoding is defined in this file, so callers
        /// must use the values the server expects.
        /// </summary>
        [DispId(500064), EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Internal_DM_HierarchyMode();

        [DispId(500065), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_TopLevelLogicalDocument();

        [DispId(500066), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_TopLevelPhysicalDocument();

        [DispId(500067), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ComponentMappings(String argnImplementationDocument);

        [DispId(500068), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ComponentMappings_1(String argSourceDocument, String argnImplementationDocument);

        [DispId(500069), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_DocumentFlattened();

        [DispId(500070), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_PrimaryImplementationDocument();

        [DispId(500071), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_CurrentProjectVariant();

        [DispId(500072)]
        Int32 DM_ViolationCount();

        [DispId(500073), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_Violations(Int32 argIndex);

        [DispId(500074)]
        void DM_ClearViolations();

        /// <summary>
        /// Error levels are read and written per error kind, both as Int32. This getter pairs with
        /// DM_SetErrorLevels, which takes the same kind followed by the new level.
        /// </summary>
        [DispId(500075), EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Internal_DM_ErrorLevels(Int32 argErrorKind);

        [DispId(500076), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_SetErrorLevels(Int32 argErrorKind, Int32 argErrorLevel);

        [DispId(500077), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_GetDocumentFromPath(String argDocumentPath);

        [DispId(500078)]
        String DM_ChannelDesignatorFormat();

        [DispId(500079)]
        String DM_ChannelRoomLevelSeperator();

        [DispId(500080), EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Internal_DM_ChannelRoomNamingStyle();

        [DispId(500081)]
        String DM_UserID();

        [DispId(500082)]
        void DM_StartNavigation();

        [DispId(500083)]
        void DM_StartCrossProbing(Boolean argCtrlDoesSwitch);

        [DispId(500084)]
        void DM_DoCrossSelection();

        [DispId(500085)]
        String DM_InitializeOutputPath(String argnOutputType);

        [DispId(500086)]
        void DM_SetOutputPath(String argnOutputPath);

        [DispId(500087)]
        String DM_GetOutputPath();

        /// <summary>
        /// DM_Compile takes no arguments. DM_CompileEx adds a Boolean option and a cancellation
        /// flag.
        /// </summary>
        [DispId(500088)]
        Boolean DM_Compile();

        /// <summary>
        /// argCancelled is passed by reference. If the server changes it during the call, the new
        /// value is copied back into the caller's variable, so read it after the call returns.
        /// </summary>
        [DispId(500089)]
        Boolean DM_CompileEx(Boolean argll, ref Boolean argCancelled);

        [DispId(500090)]
        Boolean DM_EditOptions(String argDefaultPage);

        [DispId(500091)]
        Boolean DM_EditConfigurations();

        [DispId(500092)]
        Boolean DM_UpdateConstraints();

        [DispId(500093), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetNavigationHistory();

        [DispId(500094), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_OptionsStorage();

        [DispId(500095), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ToDoManager();

        [DispId(500096)]
        void DM_SetAsCurrentProject();

        /// <summary>
        /// The three net-naming options are Boolean getters whose matching setters follow
        /// immediately after. Each option is read and written through a separate dispatch call.
        /// </summary>
        [DispId(500097)]
        Boolean DM_GetAllowPortNetNames();

        [DispId(500098)]
        Boolean DM_GetAllowSheetEntryNetNames();

        [DispId(500099)]
        Boolean DM_GetAppendSheetNumberToLocalNets();

        [DispId(500100)]
        void DM_SetAllowPortNetNames(Boolean argAllow);

        [DispId(500101)]
        void DM_SetAllowSheetEntryNetNames(Boolean argAllow);

        [DispId(500102)]
        void DM_SetAppendSheetNumberToLocalNets(Boolean argAppend);

        /// <summary>
        /// Only this setter, and not the getters that read the same mode, is hidden from code
        /// completion.
        /// </summary>
        [DispId(500103), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_SetHierarchyMode(Int32 argFlatten);

        [DispId(500104), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_GetScrapDocument(String argDocumentPath);

        /// <summary>
        /// Configurations can be reached by name through this method, by index through
        /// Internal_DM_Configurations, or as the default through
        /// Internal_DM_GetDefaultConfiguration. Adding one returns the new object, while the
        /// removal methods return a Boolean result.
        /// </summary>
        [DispId(500105), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_GetConfigurationByName(String argConfiguration);

        [DispId(500106), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_AddConfiguration(String argConfiguration);

        [DispId(500107)]
        Boolean DM_RemoveConfigurationByName(String argConfiguration);

        [DispId(500108)]
        Boolean DM_RemoveAllConfigurations();

        [DispId(500109), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_GetDefaultConfiguration();

        [DispId(500110)]
        String DM_GetDefaultConfigurationName();

        [DispId(500111)]
        void DM_SetDefaultConfigurationName(String argConfiguration);

        [DispId(500112)]
        String DM_GetDefaultPcbType();

        [DispId(500113)]
        void DM_SetDefaultPcbType(String argPcbType);

        [DispId(500114), EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Internal_DM_HierarchyModeForCompile();

        [DispId(500115)]
        void DM_RefreshInWorkspaceForm();

        [DispId(500116), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_DocumentBackups();

        [DispId(500117), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_GetTopLevelDocumentStructure();

        [DispId(500118)]
        Int32 DM_OwnedProjectCount();

        [DispId(500119), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_OwnedProjects(Int32 argIndex);

        [DispId(500120)]
        Boolean DM_GetPinSwapBy_Netlabel();

        [DispId(500121)]
        Boolean DM_GetPinSwapBy_Pin();

        [DispId(500122)]
        void DM_SetPinSwapBy_Netlabel(Boolean argAllow);

        [DispId(500123)]
        void DM_SetPinSwapBy_Pin(Boolean argAllow);

        [DispId(500124), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_AddProjectVariant();

        [DispId(500125)]
        void DM_RemoveProjectVariant(Int32 argIndex);

        [DispId(500126)]
        Boolean DM_InCompilation();

        [DispId(500127)]
        String DM_ProjectTemplateLocation();

        [DispId(500129)]
        Boolean DM_ReportSuppressedErrorsInMessages();

        [DispId(500130)]
        Boolean DM_NeedsCompile();

        [DispId(500131), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_SetCurrentProjectVariant(Object argProjVariant);

        [DispId(500132)]
        Boolean DM_AvailableDatabaseLinks();

        [DispId(500133)]
        void DM_AddParameter(String argName, String argValue);

        [DispId(500134), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ReleaseProjectCopy();

        [DispId(500135)]
        void DM_ResetReleaseProject();

        /// <summary>
        /// DispIds from here on are not sequential with the block above and are not ordered among
        /// themselves (525993 comes before 524455). Any added member must take its id from the
        /// server's definition, not from the next free number.
        /// </summary>
        [DispId(508574)]
        String DM_GlobalPreferencesVaultGUID();

        [DispId(508575)]
        String DM_GlobalPreferencesRevisionGUID();

        [DispId(510063)]
        String DM_ManagedProjectGUID();

        [DispId(510064), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_DataModel();

        /// <summary>
        /// DM_BeginUpdate and DM_EndUpdate are declared as a bracketing pair. Nothing in this
        /// interface enforces that each begin is followed by an end.
        /// </summary>
        [DispId(510302)]
        void DM_BeginUpdate();

        [DispId(510303)]
        void DM_EndUpdate();

        [DispId(510310), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_GetDocumentByDocumentId(String argDocumentId);

        [DispId(513613)]
        String DM_GetLinkedManagedProjectGUID();

        [DispId(513614)]
        void DM_SetLinkedManagedProjectGUID(String argValue);

        [DispId(513884)]
        void DM_SetReleaseVaultGUID(String argValue);

        [DispId(520201)]
        void DM_SetManagedProjectGUID(String argValue);

        [DispId(520207), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ServerDocument();

        [DispId(520221)]
        void DM_EnsureStandardConfigurations();

        [DispId(520222)]
        void DM_EnsureAllCachedManagedOutputJobs();

        [DispId(520658)]
        String DM_GetReleaseVaultGUID();

        [DispId(520833), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ManagedParameters(Int32 argIndex);

        [DispId(520834)]
        Int32 DM_ManagedParameterCount();

        /// <summary>
        /// The Boolean result reports whether the name was resolved. argValue is an out parameter
        /// that the dispatch call fills in, so check the result before relying on it.
        /// </summary>
        [DispId(523920)]
        bool DM_TryToResolveSpecialString(String argName, out String argValue);

        /// <summary>
        /// This overload resolves a name in the context of one document, identified by
        /// argDocumentFileName, rather than the project as a whole.
        /// </summary>
        [DispId(524076)]
        bool DM_TryToResolveDocumentSpecialString(String argName, String argDocumentFileName, out String argValue);

        [DispId(525993)]
        String DM_GetWebURL(String argPage, String argOpenedFrom, Boolean argIncludeAuthToken);

        /// <summary>
        /// Net colours are exchanged as Int32 and keyed by net name. The getter is hidden from code
        /// completion, as is the setter with its different DispId.
        /// </summary>
        [DispId(524455), EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Internal_DM_GetNetColorByName(String argNetName);

        [DispId(513430), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_SetNetColorByName(String argNetName, Int32 argColor);
    }

    /// <summary>
    /// IProjectProperties also extends IDMObject, and its DispIds run as one contiguous block.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProjectProperties : IDMObject
    {
        /// <summary>
        /// DM_DesignatorRecord_ECOBegin and DM_DesignatorRecord_ECOEnd are declared as a bracketing
        /// pair. The annotate and change-designator calls that follow take component objects as
        /// untyped Object.
        /// </summary>
        [DispId(501479)]
        void DM_DesignatorRecord_ECOBegin();

        [DispId(501480)]
        void DM_DesignatorRecord_ECOEnd();

        [DispId(501481), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_DesignatorRecord_ECOAnnotatePhysicalComponent(Object argPart);

        [DispId(501482), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_DesignatorRecord_ECOChangeComponentDesignator(Object argReferenceComponent, Object argTargetComponent);

        [DispId(501483)]
        Int32 DM_ProjectDocumentCount();

        [DispId(501484), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ProjectDocuments(Int32 argIndex);

        [DispId(501485)]
        Int32 DM_DeviceSheetCount();

        [DispId(501486), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_DeviceSheets(Int32 argIndex);

        [DispId(501487)]
        String DM_InitializeLogFolderPath();

        [DispId(501488)]
        void DM_SetLogFolderPath(String argLogFolderPath);

        [DispId(501489)]
        String DM_GetLogFolderPath();

        /// <summary>
        /// Connection error levels are keyed by two Int32 values, argH and argV, rather than by a
        /// single kind. The setter takes the same pair followed by the level.
        /// </summary>
        [DispId(501490), EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Internal_DM_ErrorLevelsForConnections(Int32 argH, Int32 argV);

        [DispId(501491), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_SetErrorLevelsForConnections(Int32 argH, Int32 argV, Int32 argErrorLevel);

        [DispId(501492)]
        Boolean DM_GetNetlistSinglePinNets();

        [DispId(501493)]
        void DM_SetNetlistSinglePinNets(Boolean argValue);

        [DispId(501494)]
        bool DM_RunComponentVariationForm(Object argSch_Component, String argPhysicalSheetName);

        [DispId(501495)]
        bool DM_RunDesignatorAnnotationForm(Object argSch_Designator, String argPhysicalSheetName);

        [DispId(501496)]
        bool DM_RunParameterVariationForm(Object argSch_Parameter, String argPhysicalSheetName);

        /// <summary>
        /// DXP.ITransportSet is written fully qualified because the DXP namespace is not imported
        /// in this file.
        /// </summary>
        [DispId(501497), EditorBrowsable(EditorBrowsableState.Never)]
        bool DM_RunProjectDistributorWizard(DXP.ITransportSet argPartSet);

        [DispId(501498)]
        String DM_GetItemRevisionGUID();

        [DispId(501499)]
        void DM_SetItemRevisionGUID(String argS);

        [DispId(501500), EditorBrowsable(EditorBrowsableState.Never)]
        Int32 Internal_DM_GetDifferenceLevel(Int32 argDifferenceKind);

        [DispId(501501), EditorBrowsable(EditorBrowsableState.Never)]
        void DM_SetDifferenceLevel(Int32 argDifferenceKind, Int32 argValue);

        /// <summary>
        /// DM_Compare takes a document path and the name of a report file, and returns a Boolean
        /// result.
        /// </summary>
        [DispId(501502)]
        bool DM_Compare(String argDocumentPath, String argReportFileName);

        [DispId(501503)]
        String DM_GetManagedSheetsPath();

        /// <summary>
        /// Both BOM methods take a DXP.ITransportSet describing what to synchronise. The database
        /// variant also has a flag that controls whether the BOM document is compiled.
        /// </summary>
        [DispId(501504), EditorBrowsable(EditorBrowsableState.Never)]
        bool DM_UpdateBOMDocument(String argBOMDocumentFullPath, String argReportFileName, DXP.ITransportSet argBOMToSynch);

        [DispId(501505), EditorBrowsable(EditorBrowsableState.Never)]
        bool DM_UpdateBOMFromDatabase(String argBOMDocumentFullPath, DXP.ITransportSet argBOMToSynch, Boolean argCompileBOMDoc);
    }

    /// <summary>
    /// IProjectVariant returns to its owning project through Internal_DM_Project. It holds a list
    /// of component variations that is read by count and index.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProjectVariant : IDMObject
    {
        [DispId(500411), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_Project();

        [DispId(500412)]
        String DM_Name();

        [DispId(500413)]
        String DM_Description();

        [DispId(500414)]
        Int32 DM_VariationCount();

        [DispId(500415), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_Variations(Int32 argIndex);

        [DispId(500416)]
        void DM_SetName(String argValue);

        [DispId(500417)]
        void DM_SetDescription(String argValue);

        /// <summary>
        /// Adding a variation returns the new variation object. Removal is by index, while lookup
        /// is by unique id or by designator, so callers moving between these methods must convert
        /// between identifiers themselves.
        /// </summary>
        [DispId(500418), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_AddComponentVariation();

        [DispId(500419)]
        void DM_RemoveComponentVariation(Int32 argIndex);

        [DispId(500420), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_FindComponentVariationByUniqueId(String argUniqueId);

        [DispId(500421), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_FindComponentVariationByDesignator(String argDesignator);

        [DispId(500422)]
        void DM_AddParameter(String argName, String argValue);

        [DispId(513831)]
        String DM_UniqueId();

        [DispId(530054)]
        Boolean DM_OverwritePCBFootprint();
    }

    /// <summary>
    /// IPublisher does not extend IDMObject, and neither do the release and refresh interfaces that
    /// follow.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPublisher
    {
        /// <summary>
        /// AppendPage receives a metafile handle as Object along with the page number, page count,
        /// subtitle and a DXP.ITransportSet of flags, and returns a Boolean result.
        /// </summary>
        [DispId(501561), EditorBrowsable(EditorBrowsableState.Never)]
        Boolean AppendPage(Object argMetafileHandle, Int32 argPageNumber, Int32 argPageCount, String argSubtitle, DXP.ITransportSet argFlags);
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReleaseManager
    {
        [DispId(500924)]
        bool IsReleaseRunning();

        [DispId(500925)]
        void Log_OutputerMessage(String argMessage);

        /// <summary>
        /// The project is passed as Object rather than IProject, so any dispatch object can be
        /// supplied. The server decides whether it accepts it.
        /// </summary>
        [DispId(500926), EditorBrowsable(EditorBrowsableState.Never)]
        String GetAllReleasesBasePath(Object argProject);

        [DispId(500927), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_CurrentBaseConfiguration();

        [DispId(500928)]
        String CurrentReleaseName();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReleaseViewDocument
    {
        [DispId(500908), EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DM_ConfigurationReleaseManager();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReleasesDocument
    {
        /// <summary>
        /// IReleasesDocument and IRevisionSchemeDocument each declare a method named Refresh, with
        /// DispIds 501520 and 501521. Which method actually runs depends on the interface used for
        /// the call.
        /// </summary>
        [DispId(501520)]
        void Refresh();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRevisionSchemeDocument
    {
        [DispId(501521)]
        void Refresh();
    }

    /// <summary>
    /// IRoom exposes its values through separate getters. Reading all four of DM_LX, DM_LY, DM_HX
    /// and DM_HY therefore takes four dispatch calls.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRoom : IDMObject
    {
        [DispId(500665)]
        Int32 DM_LX();

        [DispId(500666)]
        Int32 DM_LY();

        [DispId(500667)]
        Int32 DM_HX();

        [DispId(500668)]
        Int32 DM_HY();

        [DispId(500669)]
        String DM_RoomName();

        [DispId(500670)]
        String DM_Scope1Expression();

        [DispId(500671)]
        Int32 DM_Layer();

        /// <summary>
        /// The room handle is passed as untyped Object and is not converted on this side.
        /// </summary>
        [DispId(510106)]
        void DM_SetRoomPCBHandle(Object argPCBRoomHandle);
    }

    /// <summary>
    /// IRule exposes each rule setting through its own Int32 or String getter. Which getters carry
    /// meaningful values is decided by the server.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRule : IDMObject
    {
        [DispId(500645)]
        Int32 DM_RuleKind();

        [DispId(500646)]
        String DM_Scope1Expression();

        [DispId(500647)]
        String DM_Scope2Expression();

        [DispId(500648)]
        Int32 DM_MaxWidth();

        [DispId(500649)]
        Int32 DM_MinWidth();

        [DispId(500650)]
        Int32 DM_PreferedWidth();

        [DispId(500651)]
        Int32 DM_ViaHole();

        [DispId(500652)]
        Int32 DM_ViaWidth();

        [DispId(500653)]
        Int32 DM_MinViaHole();

        [DispId(500654)]
        Int32 DM_MaxViaHole();

        [DispId(500655)]
        Int32 DM_MinViaWidth();

        [DispId(500656)]
        Int32 DM_MaxViaWidth();

        [DispId(500657)]
        Int32 DM_ViaStyle();

        [DispId(500658)]
        Int32 DM_Topology();

        [DispId(500659)]
        Int32 DM_Priority();

        /// <summary>
        /// DM_RoutingLayers is the only indexed getter on IRule. argIndexLayer selects the entry to
        /// read.
        /// </summary>
        [DispId(500660)]
        Int32 DM_RoutingLayers(Int32 argIndexLayer);

        [DispId(500661)]
        String DM_Attributes();

        [DispId(500662)]
        String DM_Description();

        [DispId(500663)]
        String DM_RuleName();

        [DispId(500664)]
        String DM_UniqueId();
    }

    /// <summary>
    /// ISVNDatabaseLibDocument extends IDatabaseLibDocument with one method, GetRepositoryURL,
    /// which returns a String.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISVNDatabaseLibDocument : IDatabaseLibDocument
    {
        [DispId(501519)]
        String GetRepositoryURL();
    }
}

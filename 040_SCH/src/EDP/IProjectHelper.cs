/*
 * Extends IProject with typed accessors and a few setters. Accessors cover indexed collections
 * (variants, documents, search paths, configurations, violations, owned projects, managed
 * parameters), lookups by name, path or id, top-level and flattened documents, and project-wide
 * settings such as hierarchy mode, error levels and net colours. Getters mostly call one Internal_
 * member and narrow the result with an as-cast, so a null or mismatched result becomes null. Enum
 * results are cast from raw values without validation. Setters pass enum arguments as int and the
 * variant as object, so those calls cannot bind back to the extension itself.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IProjectHelper
    /// </summary>
    public static class  IProjectHelper
    {
        /// <summary>DM_ProjectVariants</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IProjectVariant</returns>
        public static IProjectVariant
            DM_ProjectVariants(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// argIndex is passed on unchecked; the result is null if the entry is not an
			// IProjectVariant.
			return projectIntf.Internal_DM_ProjectVariants(argIndex) as IProjectVariant;
        }
        /// <summary>DM_GeneratedDocuments</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_GeneratedDocuments(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Generated documents by index, typed IDocument or null.
			return projectIntf.Internal_DM_GeneratedDocuments(argIndex) as IDocument;
        }
        /// <summary>DM_LogicalDocuments</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_LogicalDocuments(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// DM_LogicalDocuments and DM_PhysicalDocuments read separate Internal_ collections,
			// and both narrow to IDocument.
			return projectIntf.Internal_DM_LogicalDocuments(argIndex) as IDocument;
        }
        /// <summary>DM_PhysicalDocuments</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_PhysicalDocuments(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Physical documents by index, with the index unchecked here.
			return projectIntf.Internal_DM_PhysicalDocuments(argIndex) as IDocument;
        }
        /// <summary>DM_SearchPaths</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ISearchPath</returns>
        public static ISearchPath
            DM_SearchPaths(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Search paths by index, typed ISearchPath or null.
			return projectIntf.Internal_DM_SearchPaths(argIndex) as ISearchPath;
        }
        /// <summary>DM_DeviceSheetFolders</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDeviceSheetFolder</returns>
        public static IDeviceSheetFolder
            DM_DeviceSheetFolders(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Device sheet folders by index, typed IDeviceSheetFolder or null.
			return projectIntf.Internal_DM_DeviceSheetFolders(argIndex) as IDeviceSheetFolder;
        }
        /// <summary>DM_Configurations</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IConfiguration</returns>
        public static IConfiguration
            DM_Configurations(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Configurations by index; DM_GetConfigurationByName is the lookup by name.
			return projectIntf.Internal_DM_Configurations(argIndex) as IConfiguration;
        }
        /// <summary>DM_Outputers</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argName">string</para>
        /// <returns>IOutputer</returns>
        public static IOutputer
            DM_Outputers(
                this
                IProject
                    projectIntf,
                string
                    argName)
	    {
			// Outputers are looked up by name, not index, and argName is passed on unchanged.
			return projectIntf.Internal_DM_Outputers(argName) as IOutputer;
        }
        /// <summary>DM_HierarchyMode</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>TFlattenMode</returns>
        public static
            TFlattenMode
                DM_HierarchyMode(
                    this
                    IProject
                        projectIntf)
	    {
			// The raw value is cast to TFlattenMode without a check. DM_HierarchyModeForCompile
			// reads a separate Internal_ member into the same type.
			return (TFlattenMode)projectIntf.Internal_DM_HierarchyMode();
        }
        /// <summary>DM_TopLevelLogicalDocument</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_TopLevelLogicalDocument(
                this
                IProject
                    projectIntf)
	    {
			// Top-level logical document, or null.
			return projectIntf.Internal_DM_TopLevelLogicalDocument() as IDocument;
        }
        /// <summary>DM_TopLevelPhysicalDocument</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_TopLevelPhysicalDocument(
                this
                IProject
                    projectIntf)
	    {
			// Top-level physical document, or null.
			return projectIntf.Internal_DM_TopLevelPhysicalDocument() as IDocument;
        }
        /// <summary>DM_ComponentMappings</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argnImplementationDocument">string</para>
        /// <returns>IComponentMappings</returns>
        public static IComponentMappings
            DM_ComponentMappings(
                this
                IProject
                    projectIntf,
                string
                    argnImplementationDocument)
	    {
			// The one-string and two-string forms have different names, DM_ComponentMappings and
			// DM_ComponentMappings_1, and call different Internal_ members.
			return projectIntf
			    .Internal_DM_ComponentMappings(argnImplementationDocument) as
			    IComponentMappings;
        }
        /// <summary>DM_ComponentMappings_1</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argSourceDocument">string</para>
        /// <param name="argnImplementationDocument">string</para>
        /// <returns>IComponentMappings</returns>
        public static IComponentMappings
            DM_ComponentMappings_1(
                this
                IProject
                    projectIntf,
                string
                    argSourceDocument,
                string
                    argnImplementationDocument)
	    {
			// The source and implementation document strings are passed in that order; swapped
			// arguments are not detected here.
			return projectIntf
			    .Internal_DM_ComponentMappings_1(
			             argSourceDocument,
			             argnImplementationDocument) as IComponentMappings;
        }
        /// <summary>DM_DocumentFlattened</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_DocumentFlattened(
                this
                IProject
                    projectIntf)
	    {
			// Flattened document, typed IDocument or null.
			return projectIntf.Internal_DM_DocumentFlattened() as IDocument;
        }
        /// <summary>DM_PrimaryImplementationDocument</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_PrimaryImplementationDocument(
                this
                IProject
                    projectIntf)
	    {
			// Primary implementation document, or null.
			return projectIntf.Internal_DM_PrimaryImplementationDocument() as IDocument;
        }
        /// <summary>DM_CurrentProjectVariant</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IProjectVariant</returns>
        public static IProjectVariant
            DM_CurrentProjectVariant(
                this
                IProject
                    projectIntf)
	    {
			// Current variant as IProjectVariant, or null when the result is null or of another
			// type.
			return projectIntf.Internal_DM_CurrentProjectVariant() as IProjectVariant;
        }
        /// <summary>DM_Violations</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IViolation</returns>
        public static IViolation
            DM_Violations(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Violations by index, typed IViolation or null.
			return projectIntf.Internal_DM_Violations(argIndex) as IViolation;
        }
        /// <summary>DM_ErrorLevels</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argErrorKind">TErrorKind</para>
        /// <returns>TErrorLevel</returns>
        public static
            DXP.TErrorLevel
                DM_ErrorLevels(
                    this
                    IProject
                        projectIntf,
                    TErrorKind
                        argErrorKind)
	    {
			// The error kind is passed on as its underlying int value.
			int
			    i = (int)argErrorKind;
			// The raw level is cast to DXP.TErrorLevel without checking that it names a defined
			// member.
			return
			    (DXP.
			     TErrorLevel)
			    projectIntf
			        .Internal_DM_ErrorLevels(i);
        }
        /// <summary>DM_SetErrorLevels</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argErrorKind">TErrorKind</para>
        /// <param name="argErrorLevel">TErrorLevel</para>
        public static void
            DM_SetErrorLevels(
                this
                IProject
                    projectIntf,
                TErrorKind
                    argErrorKind,
                DXP.TErrorLevel
                    argErrorLevel)
	    {
			// Both enums become ints, and this extension needs TErrorKind and TErrorLevel, so the
			// int call goes to another DM_SetErrorLevels instead of recursing.
			int
			    i = (int)argErrorKind,
			    j = (int)argErrorLevel;
			projectIntf
			    .DM_SetErrorLevels(
			        i,
			        j);
        }
        /// <summary>DM_GetDocumentFromPath</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argDocumentPath">string</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_GetDocumentFromPath(
                this
                IProject
                    projectIntf,
                string
                    argDocumentPath)
	    {
			// The path string is not normalised here; the lookup is left to
			// Internal_DM_GetDocumentFromPath, and a non-document result becomes null.
			return projectIntf.Internal_DM_GetDocumentFromPath(argDocumentPath) as IDocument;
        }
        /// <summary>DM_ChannelRoomNamingStyle</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>TChannelRoomNamingStyle</returns>
        public static
            TChannelRoomNamingStyle
                DM_ChannelRoomNamingStyle(
                    this
                    IProject
                        projectIntf)
	    {
			// Project-level counterpart of IDocumentHelper.DM_ChannelRoomNamingStyle, with the
			// same unchecked enum cast.
			return
			    (TChannelRoomNamingStyle)
			    projectIntf
			        .Internal_DM_ChannelRoomNamingStyle();
        }
        /// <summary>GetNavigationHistory</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>INavigationHistory</returns>
        public static
            INavigationHistory
                GetNavigationHistory(
                    this
                    IProject
                        projectIntf)
	    {
			// Navigation history as INavigationHistory, or null.
			return
			    projectIntf
			        .Internal_GetNavigationHistory() as INavigationHistory;
        }
        /// <summary>DM_OptionsStorage</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IOptionsStorage</returns>
        public static
            IOptionsStorage
                DM_OptionsStorage(
                    this
                    IProject
                        projectIntf)
	    {
			// Options storage as IOptionsStorage, or null.
			return projectIntf.Internal_DM_OptionsStorage() as IOptionsStorage;
        }
        /// <summary>DM_ToDoManager</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IToDoManager</returns>
        public static IToDoManager
            DM_ToDoManager(
                this
                IProject
                    projectIntf)
	    {
			// To-do manager as IToDoManager, or null.
			return projectIntf.Internal_DM_ToDoManager() as IToDoManager;
        }
        /// <summary>DM_SetHierarchyMode</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argFlatten">TFlattenMode</para>
        public static void
            DM_SetHierarchyMode(
                this
                IProject
                    projectIntf,
                TFlattenMode
                    argFlatten)
	    {
			// The flatten mode goes out as its int value. This extension needs a TFlattenMode, so
			// the int call binds to another DM_SetHierarchyMode rather than recursing.
			int
			    i = (int)argFlatten;
			projectIntf.DM_SetHierarchyMode(i);
        }
        /// <summary>DM_GetScrapDocument</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argDocumentPath">string</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_GetScrapDocument(
                this
                IProject
                    projectIntf,
                string
                    argDocumentPath)
	    {
			// The path is passed on unchanged, and the result is narrowed to IDocument.
			return projectIntf.Internal_DM_GetScrapDocument(argDocumentPath) as IDocument;
        }
        /// <summary>DM_GetConfigurationByName</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argConfiguration">string</para>
        /// <returns>IConfiguration</returns>
        public static IConfiguration
            DM_GetConfigurationByName(
                this
                IProject
                    projectIntf,
                string
                    argConfiguration)
	    {
			// The configuration name is passed on unchanged; the caller gets null whenever the
			// underlying result is not an IConfiguration.
			return projectIntf.Internal_DM_GetConfigurationByName(argConfiguration) as
			    IConfiguration;
        }
        /// <summary>DM_AddConfiguration</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argConfiguration">string</para>
        /// <returns>IConfiguration</returns>
        public static IConfiguration
            DM_AddConfiguration(
                this
                IProject
                    projectIntf,
                string
                    argConfiguration)
	    {
			// Calls Internal_DM_AddConfiguration with the name; the wrapper makes no
			// duplicate-name check and returns IConfiguration or null.
			return projectIntf.Internal_DM_AddConfiguration(argConfiguration) as IConfiguration;
        }
        /// <summary>DM_GetDefaultConfiguration</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IConfiguration</returns>
        public static IConfiguration
            DM_GetDefaultConfiguration(
                this
                IProject
                    projectIntf)
	    {
			// Default configuration as IConfiguration, or null.
			return
			    projectIntf
			        .Internal_DM_GetDefaultConfiguration() as IConfiguration;
        }
        /// <summary>DM_HierarchyModeForCompile</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>TFlattenMode</returns>
        public static
            TFlattenMode
                DM_HierarchyModeForCompile(
                    this
                    IProject
                        projectIntf)
	    {
			// Compile-time flatten mode, cast without a check like DM_HierarchyMode.
			return (TFlattenMode)projectIntf.Internal_DM_HierarchyModeForCompile();
        }
        /// <summary>DM_DocumentBackups</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IDocumentBackups</returns>
        public static
            IDocumentBackups
                DM_DocumentBackups(
                    this
                    IProject
                        projectIntf)
	    {
			// Document backups as IDocumentBackups, or null.
			return
			    projectIntf
			        .Internal_DM_DocumentBackups() as IDocumentBackups;
        }
        /// <summary>DM_GetTopLevelDocumentStructure</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IDocumentStructure</returns>
        public static
            IDocumentStructure
                DM_GetTopLevelDocumentStructure(
                    this
                    IProject
                        projectIntf)
	    {
			// Top-level document structure as IDocumentStructure, or null.
			return
			    projectIntf
			        .Internal_DM_GetTopLevelDocumentStructure() as IDocumentStructure;
        }
        /// <summary>DM_OwnedProjects</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IProject</returns>
        public static IProject
            DM_OwnedProjects(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Owned projects by index are typed IProject, so these same helpers apply to each
			// result.
			return projectIntf.Internal_DM_OwnedProjects(argIndex) as IProject;
        }
        /// <summary>DM_AddProjectVariant</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IProjectVariant</returns>
        public static IProjectVariant
            DM_AddProjectVariant(
                this
                IProject
                    projectIntf)
	    {
			// Returns the result of Internal_DM_AddProjectVariant as IProjectVariant, or null if
			// it is of another type.
			return projectIntf.Internal_DM_AddProjectVariant() as IProjectVariant;
        }
        /// <summary>DM_SetCurrentProjectVariant</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argProjVariant">IProjectVariant</para>
        public static void
            DM_SetCurrentProjectVariant(
                this
                IProject
                    projectIntf,
                IProjectVariant
                    argProjVariant)
	    {
			// This extension needs an IProjectVariant, so passing the variant as object makes the
			// call bind to another DM_SetCurrentProjectVariant. A null variant is forwarded as
			// null.
			object
			    i = argProjVariant;
			projectIntf.DM_SetCurrentProjectVariant(i);
        }
        /// <summary>DM_ReleaseProjectCopy</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IProject</returns>
        public static IProject
            DM_ReleaseProjectCopy(
                this
                IProject
                    projectIntf)
	    {
			// Release copy typed as IProject, or null.
			return projectIntf.Internal_DM_ReleaseProjectCopy() as IProject;
        }
        /// <summary>DM_DataModel</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IUnifiedDataModel</returns>
        public static IUnifiedDataModel
            DM_DataModel(
                this
                IProject
                    projectIntf)
	    {
			// Data model as IUnifiedDataModel, or null.
			return projectIntf.Internal_DM_DataModel() as IUnifiedDataModel;
        }
        /// <summary>DM_GetDocumentByDocumentId</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argDocumentId">string</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_GetDocumentByDocumentId(
                this
                IProject
                    projectIntf,
                string
                    argDocumentId)
	    {
			// The document id string is passed on unchanged, and the result is narrowed to
			// IDocument.
			return projectIntf.Internal_DM_GetDocumentByDocumentId(argDocumentId) as IDocument;
        }
        /// <summary>DM_ServerDocument</summary>
        /// <param name="projectIntf">IProject</para>
        /// <returns>IServerDocument</returns>
        public static
            IServerDocument
                DM_ServerDocument(
                    this
                    IProject
                        projectIntf)
	    {
			// Same narrowing as IDocumentHelper.DM_ServerDocument, applied to the project.
			return projectIntf.Internal_DM_ServerDocument() as IServerDocument;
        }
        /// <summary>DM_ManagedParameters</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IParameter</returns>
        public static IParameter
            DM_ManagedParameters(
                this
                IProject
                    projectIntf,
                int
                    argIndex)
	    {
			// Managed parameters by index, typed IParameter or null.
			return projectIntf.Internal_DM_ManagedParameters(argIndex) as IParameter;
        }
        /// <summary>DM_GetNetColorByName</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argNetName">string</para>
        /// <returns>int</returns>
        public static
            int
                DM_GetNetColorByName(
                    this
                    IProject
                        projectIntf,
                    string
                        argNetName)
	    {
			// The only getter here with no cast: the int comes back exactly as
			// Internal_DM_GetNetColorByName returns it.
			return projectIntf.Internal_DM_GetNetColorByName(argNetName);
        }
        /// <summary>DM_SetNetColorByName</summary>
        /// <param name="projectIntf">IProject</para>
        /// <param name="argNetName">string</para>
        /// <param name="argColor">int</para>
        public static void
            DM_SetNetColorByName(
                this
                IProject
                    projectIntf,
                string
                    argNetName,
                int
                    argColor)
	    {
			// The colour is copied unchanged into a local int and forwarded with the name; no
			// conversion or range check happens.
			int
			    i = argColor;
			projectIntf
			    .DM_SetNetColorByName(
			        argNetName,
			        i);
        }
    }
}

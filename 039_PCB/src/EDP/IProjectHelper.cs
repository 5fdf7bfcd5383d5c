/*
 * Exposes IProject's Internal_ members as typed extension methods, the entry point from which
 * documents, variants, configurations, violations and tool objects are reached. Getters narrow raw
 * objects with as, so a missing or mismatched result arrives as null, and they cast integer
 * results to TFlattenMode, TChannelRoomNamingStyle or TErrorLevel without checking.
 * DM_SetErrorLevels and DM_SetHierarchyMode convert enums to int before calling the project's
 * int-based members. Read/write pairs are DM_ErrorLevels with DM_SetErrorLevels, DM_HierarchyMode
 * with DM_SetHierarchyMode, and DM_CurrentProjectVariant with DM_SetCurrentProjectVariant.
 */
namespace EDP
{
    public static class IProjectHelper
    {
        /// <summary>
        /// Indexed accessors like this one take a position and return one object. This wrapper
        /// neither checks the range nor reports a count.
        /// </summary>
        public static IProjectVariant DM_ProjectVariants(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_ProjectVariants(argIndex);
            return __wrappedRetVal as IProjectVariant;
        }

        public static IDocument DM_GeneratedDocuments(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_GeneratedDocuments(argIndex);
            return __wrappedRetVal as IDocument;
        }

        /// <summary>
        /// Logical and physical documents come from separate Internal_ members.
        /// DM_TopLevelLogicalDocument and DM_TopLevelPhysicalDocument are their single-object
        /// counterparts.
        /// </summary>
        public static IDocument DM_LogicalDocuments(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_LogicalDocuments(argIndex);
            return __wrappedRetVal as IDocument;
        }

        public static IDocument DM_PhysicalDocuments(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_PhysicalDocuments(argIndex);
            return __wrappedRetVal as IDocument;
        }

        public static ISearchPath DM_SearchPaths(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_SearchPaths(argIndex);
            return __wrappedRetVal as ISearchPath;
        }

        public static IDeviceSheetFolder DM_DeviceSheetFolders(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_DeviceSheetFolders(argIndex);
            return __wrappedRetVal as IDeviceSheetFolder;
        }

        public static IConfiguration DM_Configurations(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_Configurations(argIndex);
            return __wrappedRetVal as IConfiguration;
        }

        /// <summary>
        /// Outputers are looked up by name rather than by index, and the string is passed through
        /// unchanged.
        /// </summary>
        public static IOutputer DM_Outputers(this IProject projectIntf, string argName)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_Outputers(argName);
            return __wrappedRetVal as IOutputer;
        }

        /// <summary>
        /// DM_HierarchyMode and DM_HierarchyModeForCompile return the same enum type from different
        /// Internal_ members, so the two values can differ.
        /// </summary>
        public static TFlattenMode DM_HierarchyMode(this IProject projectIntf)
        {
            int __wrappedRetVal = projectIntf.Internal_DM_HierarchyMode();
            return (TFlattenMode)__wrappedRetVal;
        }

        public static IDocument DM_TopLevelLogicalDocument(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_TopLevelLogicalDocument();
            return __wrappedRetVal as IDocument;
        }

        public static IDocument DM_TopLevelPhysicalDocument(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_TopLevelPhysicalDocument();
            return __wrappedRetVal as IDocument;
        }

        /// <summary>
        /// The one-argument form keys mappings by implementation document only, while
        /// DM_ComponentMappings_1 also takes a source document. Both pass their strings on
        /// unchanged.
        /// </summary>
        public static IComponentMappings DM_ComponentMappings(this IProject projectIntf, string argnImplementationDocument)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_ComponentMappings(argnImplementationDocument);
            return __wrappedRetVal as IComponentMappings;
        }

        public static IComponentMappings DM_ComponentMappings_1(this IProject projectIntf, string argSourceDocument, string argnImplementationDocument)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_ComponentMappings_1(argSourceDocument, argnImplementationDocument);
            return __wrappedRetVal as IComponentMappings;
        }

        public static IDocument DM_DocumentFlattened(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_DocumentFlattened();
            return __wrappedRetVal as IDocument;
        }

        public static IDocument DM_PrimaryImplementationDocument(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_PrimaryImplementationDocument();
            return __wrappedRetVal as IDocument;
        }

        public static IProjectVariant DM_CurrentProjectVariant(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_CurrentProjectVariant();
            return __wrappedRetVal as IProjectVariant;
        }

        public static IViolation DM_Violations(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_Violations(argIndex);
            return __wrappedRetVal as IViolation;
        }

        /// <summary>
        /// For example, a TErrorKind whose underlying value is 5 goes down as 5. Whatever int comes
        /// back, say 2, becomes (TErrorLevel)2 even if the enum has no member with that value.
        /// </summary>
        public static DXP.TErrorLevel DM_ErrorLevels(this IProject projectIntf, TErrorKind argErrorKind)
        {
            int __tmp0 = (int)argErrorKind;

            int __wrappedRetVal = projectIntf.Internal_DM_ErrorLevels(__tmp0);
            return (DXP.TErrorLevel)__wrappedRetVal;
        }

        /// <summary>
        /// Both enums are reduced to their underlying ints before the call, mirroring the inverse
        /// cast in DM_ErrorLevels.
        /// </summary>
        public static void DM_SetErrorLevels(this IProject projectIntf, TErrorKind argErrorKind, DXP.TErrorLevel argErrorLevel)
        {
            int __tmp0 = (int)argErrorKind;
            int __tmp1 = (int)argErrorLevel;

            // The int arguments cannot bind back to this extension, which requires a TErrorKind,
            // so the call reaches the project's int-taking member.
            projectIntf.DM_SetErrorLevels(__tmp0, __tmp1);
        }

        /// <summary>
        /// Three lookups resolve a document from a string: by path here, by path as a scrap
        /// document in DM_GetScrapDocument, and by identifier in DM_GetDocumentByDocumentId. Each
        /// returns null if the result is not an IDocument.
        /// </summary>
        public static IDocument DM_GetDocumentFromPath(this IProject projectIntf, string argDocumentPath)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_GetDocumentFromPath(argDocumentPath);
            return __wrappedRetVal as IDocument;
        }

        public static TChannelRoomNamingStyle DM_ChannelRoomNamingStyle(this IProject projectIntf)
        {
            int __wrappedRetVal = projectIntf.Internal_DM_ChannelRoomNamingStyle();
            return (TChannelRoomNamingStyle)__wrappedRetVal;
        }

        public static INavigationHistory GetNavigationHistory(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_GetNavigationHistory();
            return __wrappedRetVal as INavigationHistory;
        }

        /// <summary>
        /// The options storage is the DXP.IOptionsStorage type, the same type that
        /// IToolchainManagerHelper's SetOptionsStore and GetOptionsStore use.
        /// </summary>
        public static DXP.IOptionsStorage DM_OptionsStorage(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_OptionsStorage();
            return __wrappedRetVal as DXP.IOptionsStorage;
        }

        public static IToDoManager DM_ToDoManager(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_ToDoManager();
            return __wrappedRetVal as IToDoManager;
        }

        /// <summary>
        /// The enum is converted to int before the call, which reverses the cast in
        /// DM_HierarchyMode and keeps the call from binding to this extension.
        /// </summary>
        public static void DM_SetHierarchyMode(this IProject projectIntf, TFlattenMode argFlatten)
        {
            int __tmp0 = (int)argFlatten;

            projectIntf.DM_SetHierarchyMode(__tmp0);
        }

        public static IDocument DM_GetScrapDocument(this IProject projectIntf, string argDocumentPath)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_GetScrapDocument(argDocumentPath);
            return __wrappedRetVal as IDocument;
        }

        /// <summary>
        /// DM_GetConfigurationByName, DM_AddConfiguration and DM_GetDefaultConfiguration all return
        /// IConfiguration, whose DM_ConstraintGroups extension lives in IConfigurationHelper.
        /// </summary>
        public static IConfiguration DM_GetConfigurationByName(this IProject projectIntf, string argConfiguration)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_GetConfigurationByName(argConfiguration);
            return __wrappedRetVal as IConfiguration;
        }

        /// <summary>
        /// The name string goes through unchanged, so the outcome for an empty or duplicate name is
        /// left to Internal_DM_AddConfiguration.
        /// </summary>
        public static IConfiguration DM_AddConfiguration(this IProject projectIntf, string argConfiguration)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_AddConfiguration(argConfiguration);
            return __wrappedRetVal as IConfiguration;
        }

        public static IConfiguration DM_GetDefaultConfiguration(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_GetDefaultConfiguration();
            return __wrappedRetVal as IConfiguration;
        }

        public static TFlattenMode DM_HierarchyModeForCompile(this IProject projectIntf)
        {
            int __wrappedRetVal = projectIntf.Internal_DM_HierarchyModeForCompile();
            return (TFlattenMode)__wrappedRetVal;
        }

        public static DXP.IDocumentBackups DM_DocumentBackups(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_DocumentBackups();
            return __wrappedRetVal as DXP.IDocumentBackups;
        }

        public static IDocumentStructure DM_GetTopLevelDocumentStructure(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_GetTopLevelDocumentStructure();
            return __wrappedRetVal as IDocumentStructure;
        }

        /// <summary>
        /// Owned projects come back as IProject, so every helper in this class applies to them as
        /// well.
        /// </summary>
        public static IProject DM_OwnedProjects(this IProject projectIntf, int argIndex)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_OwnedProjects(argIndex);
            return __wrappedRetVal as IProject;
        }

        /// <summary>
        /// The new variant is returned narrowed to IProjectVariant and can then be passed to
        /// DM_SetCurrentProjectVariant.
        /// </summary>
        public static IProjectVariant DM_AddProjectVariant(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_AddProjectVariant();
            return __wrappedRetVal as IProjectVariant;
        }

        /// <summary>
        /// The variant object is handed over as is, with no conversion.
        /// </summary>
        public static void DM_SetCurrentProjectVariant(this IProject projectIntf, IProjectVariant argProjVariant)
        {
            var __tmp0 = argProjVariant;

            projectIntf.DM_SetCurrentProjectVariant(__tmp0);
        }

        /// <summary>
        /// Returns an IProject narrowed like the other getters, so the helpers here apply to it
        /// too.
        /// </summary>
        public static IProject DM_ReleaseProjectCopy(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_ReleaseProjectCopy();
            return __wrappedRetVal as IProject;
        }

        /// <summary>
        /// Returns null if the underlying object does not implement IUnifiedDataModel.
        /// </summary>
        public static IUnifiedDataModel DM_DataModel(this IProject projectIntf)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_DataModel();
            return __wrappedRetVal as IUnifiedDataModel;
        }

        public static IDocument DM_GetDocumentByDocumentId(this IProject projectIntf, string argDocumentId)
        {
            var __wrappedRetVal = projectIntf.Internal_DM_GetDocumentByDocumentId(argDocumentId);
            return __wrappedRetVal as IDocument;
        }
    }
}

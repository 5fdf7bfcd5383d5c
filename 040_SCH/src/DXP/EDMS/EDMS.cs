using DXP;
using System;
using System.Collections.Generic;

namespace DXP.EDMS
{
    /// <summary>
    /// The permission values are single bits, so they are meant to be combined with OR and tested
    /// with AND; for example Read | Update is 3.
    /// </summary>
    public struct AclPermissions
    {
        /// <remarks>Read-only permissions.</remarks>
        public const int Read = 1;

        /// <summary>
        /// Bit value 2.
        /// </summary>
        public const int Update = 2;
        /// <summary>
        /// Bit value 4.
        /// </summary>
        public const int Create = 4;
        /// <summary>
        /// Bit value 8; ReadWrite is 1 + 2 + 4 + 8 = 15, every bit set.
        /// </summary>
        public const int Delete = 8;

        /// <remarks>Full rights Read-Write permissions.</remarks>
        public const int ReadWrite = 15;
    }

    /// <summary>
    /// OwnerOnly is zero, so it means no sharing bit is set rather than being a bit of its own.
    /// </summary>
    public struct AclSharingControl
    {
        /// <remarks>Represents the case where individual owner is allowed to change an item, the rest of users can observe it only.</remarks>
        public const int OwnerOnly = 0x00000000;

        /// <remarks>Represents the case where owners can collaborate with each other toward completion on the working copy of a design. This can enhance a collaborative or joint-team method of 
        /// developing a design.</remarks>
        public const int Collaborators = 0x00000001;
    }

    /// <summary>Used with either IFacetSource or IItemAcquired2.ObjectType to select technical specifications.</summary>
    public static class AcquisitionPointerObjectType
    {
        /// <summary>
        /// Values 0 to 6 identify the object kind; Item through RevisionLink keep the order of
        /// TVaultAcquiredNodeKind.
        /// </summary>
        public const int Item = 0;
        /// <summary>
        /// Value 1.
        /// </summary>
        public const int Revision = 1;
        /// <summary>
        /// Value 2.
        /// </summary>
        public const int ItemLink = 2;
        /// <summary>
        /// Value 3.
        /// </summary>
        public const int RevisionLink = 3;
        /// <summary>
        /// Value 4.
        /// </summary>
        public const int Folder = 4;
        /// <summary>
        /// Value 5.
        /// </summary>
        public const int RepeatableItem = 5;
        /// <summary>
        /// Value 6.
        /// </summary>
        public const int RepeatableRevision = 6;
    }

    /// <summary>
    /// The constant strings must match the stored type names exactly, including case.
    /// </summary>
    public struct ComponentParameterDefinitionType
    {
        /// <summary>Represents Dictionary type.</summary>
        /// <remarks>ComponentParameterDefinition.Type</remarks>
        public const string Dictionary = "Dictionary";

        /// <summary>Represents ExtendetorvoTraType type.</summary>
        public const string ExtendetorvoTraType = "ExtendetorvoTraType";
    }

    /// <summary>Specifies well-known objects holding certain content type: design component, IEDM_Folder, IEDM_Item, ...</summary>
    /// <remarks> Used by getting/setting objects Content Type: (IEDM_Item.ContentType, ISearchInfo.ContentType). Be aware that
    /// <i>EDM/PCB/Schematic/ SCH/WEE/Component/Item/Folder Content Types</i> in many cases identifies different values-
    /// hence different administration and different design type. To determine the difference and inheritance tree of each content type
    /// then when <i>Edit|Preferences|Gereral|Vault|Server</i> is in <i>English</i>
    /// then use this expression <i>hint | objects | content type | eg. p a Schematic document</i> eg. bound to
    /// <i>engl: EDM | Account | Administrate Use Cases | Item type and attributes</i>.<br/>
    /// COMMENT: As the name already suggests the numbers stored in the DB are just codes
    /// for content types (2600,2700,4600,4700,4800,5100,5500,6100,6200,7100).</remarks>
    public static class ContentTypeGuid
    {
        /// <remarks>Component (legacy Design) content type</remarks>
        public const string Component = "CB3C11C4-E317-11DF-B822-12313F0024A2";

        /// <remarks>Embedded design content type.</remarks>
        public const string EmbeddedDesign = "0E95E26E-E60C-11DF-B822-12313F0024A2";

        /// <remarks>FPGADesign design content type.</remarks>
        public const string FpgaDesign = "0DFBF762-E60C-11DF-B822-12313F0024A2";

        /// <summary>OpenBus design content type.</summary>
        public const string OpenBus = "45D1BF85-E20B-487C-A46A-4D105BA3EB0B";

        /// <remarks>PartChoice list content.</remarks>
        public const string PartChoiceList = "4CA36109-6D59-4C66-8F48-F874769D26CE";

        /// <remarks>PCB component content type.</remarks>
        public const string PcbComponent = "CB09A478-E317-11DF-B822-12313F0024A2";

        /// <remarks>PCB design content type.</remarks>
        public const string PcbDesign = "CB6F2064-E317-11DF-B822-12313F0024A2";

        /// <remarks>PCB Document content type.</remarks>
        public const string PcbDocument = "0B644BEE-E60C-11DF-B822-12313F0024A2";

        /// <remarks>PCB document in blank structure.</remarks>
        public const string PcbBlank = "0C520D2A-E60C-11DF-B822-12313F0024A2";

        /// <remarks>PCB document in assembly document.</remarks>
        public const string PcbAssembly = "0D12F8DC-E60C-11DF-B822-12313F0024A2";

        /// <remarks>PCB 3D model content type.</remarks>
        public const string Pcb3DModel = "CBBE3E6A-E317-11DF-B822-12313F0024A2";

        /// <remarks>Schematic sheet content type.</remarks>
        public const string SchematicSheet = "CB55DA5A-E317-11DF-B822-12313F0024A2";

        /// <remarks>Schematic template content type.</remarks>
        public const string SchematicTemplate = "864DA83E-1A67-4025-B131-2693EB12AAC6";

        /// <remarks>Simulation model content type.</remarks>
        public const string SimulationModel = "CB8A2ED6-E317-11DF-B822-12313F0024A2";

        /// <remarks>Spice model content type.</remarks>
        public const string SiModel = "CBA51F0C-E317-11DF-B822-12313F0024A2";

        /// <remarks>Symbol content type.</remarks>
        public const string Symbol = "CB22DA24-E317-11DF-B822-12313F0024A2";

        /// <summary>Outputjob design content type.</summary>
        public const string Outputjob = "DBFEA7B9-79E6-49F3-9107-9C259A6B26DE";

        /// <remarks>Cynovio hosting package content type.</remarks>
        public const string CynovioPackage = "9D84AC36-08E8-4843-B7B4-6310C7EBF89D";

        /// <remarks>Cynovio hostable web resource content type.</remarks>
        public const string CynovioWebResource = "D3B40692-9050-40D3-9ACB-2CE57FC33AA7";

        /// <remarks>Cynovio project content type.</remarks>
        public const string CynovioXAppDesign = "CB4092B0-430C-42D1-8AE7-6544B8CFF64F";

        /// <remarks>Cynovio image content type.</remarks>
        public const string CynovioXAppImage = "ED564C8E-9A8C-4858-9444-5227B9710136";

        /// <remarks>Cynovio project set content type.</remarks>
        public const string CynovioXAppSet = "5376AD9C-CB10-4527-8C96-5BE5A4AABA86";

        /// <remarks>Web site item. Corresponds to web-site design inheriting from all other WEE design content types.</remarks>
        public const string WebItem = "4E66C702-9C20-4E17-AB2F-52AEE0CA561A";

        /// <remarks>DXP addon.</remarks>
        public const string DxpAddon = "BB0D7CB8-985E-46F4-A23E-3532D0FC84D6";

        /// <remarks>DESIGN AUTHORING (EDDS) content types.
        /// These contant types apply to file-based sources contained in any IEDM_Folder with content-folder GUID
        /// (stored in Vault DB in <i>emdb.emd_tbfc_foldcontent.template_guid</i> field as string).
        /// available only in 3.9 Business version. Can be set via any F100 design properties that has drop-down in
        /// Dates 'Category' (property block label) columns - based on <i>emdb.emd_tbfc_foldcontent</i>;</remarks>
        /// <remarks>DataClass file content type.</remarks>
        public const string DataClass = "22AFAE5D-12E4-405D-961A-3DA3FF583CE5";

        /// <remarks>DeviceClass file content type.</remarks>
        public const string DeviceClass = "8E7A549E-ADFD-4E7C-A840-22A95816A5CC";

        /// <remarks>Rich text document file content type.</remarks>
        public const string RichText = "46B561A4-9160-458C-8F45-248EF2B37C65";

        /// <remarks>Client application preferences file content type.</remarks>
        public const string Preferences = "777CFFF9-196A-4223-8E9D-5ADC4DAEDD79";

        /// <remarks>Melnotro_3D_Model_File: APB 3D documents created in 3D Layout Mode File.</remarks>
        public const string Model3D = "5BD1A559-DFAC-47AA-8F8F-3BCD7B78C628";

        /// <remarks>Generic binary file content type.</remarks>
        public const string BinaryFile = "B953ABBB-897D-493B-96D2-85DABE1896C4";

        /// <remarks>Component template (edcx) file content type.</remarks>
        public const string ComponentTemplate = "D26647D6-2546-4945-852E-CDE06B7E55AD";

        /// <summary>
        /// Reuse block file content type; like the others, it is held as an upper-case GUID string
        /// without braces.
        /// </summary>
        public const string ReuseBlock = "E9AD78C4-DF30-4278-A945-7C2E422802EA";

        /// <remarks>Schematics snippet (sna) file content type.</remarks>
        public const string SCHSnippet = "CC117CB3-AF0B-42E0-B518-02199C8E4578";

        /// <remarks>PCB snippet (pna) file content type.</remarks>
        public const string PCBSnippet = "4C32A6FB-76E4-4546-9F6E-F7C2A6A7B4A2";

        /// <remarks>PCB script file content type.</remarks>
        public const string Script = "36B32E15-6A40-4361-A520-530F8F88E4D8";

        /// <remarks>CAM bill of materials file content type.</remarks>
        public const string BomTemplate = "0502BBD3-F70C-4433-9350-5399DA61301F";

        /// <remarks>PCB layer stack file content type.</remarks>
        public const string LayerStack = "CF332978-0B52-4C68-96D3-C08953FA6EEE";

        /// <remarks>Datasheet (pdf) file content type.</remarks>
        public const string DataSheet = "E7A7EE4E-DBDC-4997-A540-238752C22516";

        /// <remarks>Draftsman document template (eddt) file content type.</remarks>
        public const string DraftsmanDocumentTemplate = "AF3131C3-D4E7-446B-9AB4-E602454698AC";

        /// <remarks>Draftsman sheet template (eds) file content type.</remarks>
        public const string DraftsmanSheetTemplate = "BE8AD047-6E27-492B-A6D4-89F83F75E362";

        /// <remarks>Project template (eddt) file content type.</remarks>
        public const string ProjectTemplate = "FC1A77C8-015E-41BE-8C61-DDB93FE93299";

        /// <remarks>Native project (prjpcb) file content type.</remarks>
        public const string Project = "16C6919C-C9B4-49F1-B756-7133C0A6963D";

        /// <remarks>DXP plugin (dxp) file content type.</remarks>
        public const string DxpPlugin = "AD75DD65-069C-47F2-9848-971879EFD47E";

        /// <remarks>DXP SDK extension file content type.</remarks>
        public const string DxpSdk = "96F318B3-A31E-4A3C-B4B6-B4CCD3715E03";

        /// <remarks>Platform content type.</remarks>
        public const string XpPlatform = "1AFDCE34-5370-42BD-9B0A-E6CBD4991FC7";

        /// <remarks>Project review package file content type.</remarks>
        public const string ProjectReviewPackage = "5DBCBABD-C8B7-4158-850A-F7E10F815E3C";

        /// <summary>
        /// Harness layout content type identifier; it is the GUID matching citHarnessLayoutTemplate
        /// data only through the separate HarnessLayoutTemplate constant below.
        /// </summary>
        public const string HarnessLayout = "CC812175-A0A1-11ED-9735-02434D045006";

        /// <summary>
        /// Harness wiring content type identifier.
        /// </summary>
        public const string HarnessWiring = "152706E5-21EA-42FD-A924-BE2BA9348771";

        /// <summary>
        /// Harness layout template content type identifier.
        /// </summary>
        public const string HarnessLayoutTemplate = "DC69385D-F6CD-45A3-B0D5-2907A7CC5F5A";

        /// <summary>
        /// Harness wiring template content type identifier.
        /// </summary>
        public const string HarnessWiringTemplate = "33763347-FD5F-4FB1-9020-5DE59F2B6441";
    }

    /// <remarks>Used in IUsageInfo.IsExperimentalAvailable property.</remarks>
    public static class FeatureAvailability
    {
        /// <remarks>Corresponds to: EDM | Dashboard</remarks>
        public const string MelnotroAfsComponentWhereUsed = "Melnotro_AFS_Component_WhereUsed";

        /// <remarks>Corresponds to: EDM | Tools | Snapshot</remarks>
        public const string MelnotroAfsProjectHistory = "Melnotro_AFS_Project_History";

        /// <remarks>Corresponds to: EDM | Dashboard</remarks>
        public const string MelnotroAfsProjectHistoryReport = "Melnotro_AFS_ProjectHistoryReport";

        /// <remarks>Corresponds to: EDM | Tools | Lifecycle management. Controls the avaialbility of Make Structured, Make Simple and Revision States menu items in EDM menu.</remarks>
        public const string MelnotroAfsLifecycle = "Melnotro_AFS_Lifecycle";

        /// <remarks>Corresponds to: EDM | Open for Edit the window. Controls the availability of Part Request and the lifecycle change.</remarks>
        public const string MelnotroAfsPartRequest = "Melnotro_AFS_PartRequest";

        /// <remarks>Corresponds to: EDM | Dashboard</remarks>
        public const string MelnotroAfsOperationPermissions = "Melnotro_AFS_OperationPermissions";

        /// <summary>
        /// Keys passed to IUsageInfo.IsExperimentalAvailable; each is matched as an exact string.
        /// </summary>
        public const string MelnotroVaultManagedOutjobs = "Melnotro_Vault_Managed_Outjobs";
        /// <summary>
        /// Feature key for design reuse.
        /// </summary>
        public const string MelnotroVaultDesignReuse = "Melnotro_Vault_Design_Reuse";
        /// <summary>
        /// Feature key for MCAD collaboration.
        /// </summary>
        public const string MelnotroAfsMcadCollaboration = "Melnotro_AFS_MCAD_Collaboration";
        /// <summary>
        /// Feature key for revision schemes.
        /// </summary>
        public const string MelnotroAfsRevisionScheme = "Melnotro_AFS_RevisionScheme";
        /// <summary>
        /// Feature key for component templates.
        /// </summary>
        public const string MelnotroAfsComponentTemplates = "Melnotro_AFS_Component_Templates";
        /// <summary>
        /// Feature key for lifecycle approval.
        /// </summary>
        public const string MelnotroAfsLifecycleApproval = "Melnotro_AFS_LifecycleApproval";
        /// <summary>
        /// Feature key for custom part providers.
        /// </summary>
        public const string MelnotroAfsCustomPartProviders = "Melnotro_AFS_Custom_Part_Providers";
        /// <summary>
        /// Feature key for reuse snippets.
        /// </summary>
        public const string MelnotroAfsReuseSnippets = "Melnotro_AFS_Reuse_Snippets";
        /// <summary>
        /// Feature key for reuse blocks.
        /// </summary>
        public const string MelnotroAfsReuseBlocks = "Melnotro_AFS_Reuse_Blocks";
        /// <summary>
        /// Feature key for comparing local changes; the BOM variant below is a separate key.
        /// </summary>
        public const string MelnotroAfsCompareLocalChanges = "Melnotro_AFS_CompareLocalChanges";

        /// <remarks>Corresponds to: DocPreview</remarks>
        public const string MelnotroAfsCompareSCH = "Melnotro_AFS_CompareSCH";

        /// <remarks>Corresponds to: PcbPreview</remarks>
        public const string MelnotroAfsComparePCB = "Melnotro_AFS_ComparePCB";

        /// <remarks>Corresponds to: BomPreview</remarks>
        public const string MelnotroAfsCompareBOM = "Melnotro_AFS_CompareBOM";

        /// <remarks>Corresponds to: LocalVaultDifferences</remarks>
        public const string MelnotroAfsCompareLocalChangesBOM = "Melnotro_AFS_CompareLocalChanges_BOM";

        /// <remarks>IUsageInfo.IsExperimentalAvailable Method.</remarks>
        public const string MelnotroAfsDictionaries = "Melnotro_AFS_Dictionaries";

        /// <summary>
        /// Feature key for harness design.
        /// </summary>
        public const string MelnotroAfsHarness = "Melnotro_AFS_Harness";
    }

    /// <remarks>Used in IUsageInfo.IsSupported property.</remarks>
    public static class FeatureSupport
    {
        /// <remarks>Stands for "RawSearchSupport" feature support.</remarks>
        public const string RawSearch = "RawSearchSupport";

        /// <remarks>Stands for "RawParamsSearchSupport" feature support.</remarks>
        public const string RawParamsSearch = "RawParamsSearchSupport";

        /// <remarks>Stands for "HiddenRevisionSupport" feature support.</remarks>
        public const string HiddenRevision = "HiddenRevisionSupport";

        /// <remarks>Stands for "SystemFolderSupport" feature support.</remarks>
        public const string SystemFolder = "SystemFolderSupport";

        /// <remarks>Stands for "OperationsSupport" feature support.</remarks>
        public const string Operations = "OperationsSupport";

        /// <summary>Introduced in 3.5 (AD 6.9).</summary>
        public const string ContentTypesLink = "ContentTypesLinkSupport";

        /// <remarks>Stands for "ItemTypesLinkSupport" feature support.</remarks>
        public const string ItemTypesLink = "ItemTypesLinkSupport";

        /// <remarks>Stands for "ComponentsSupport" feature support.</remarks>
        public const string Components = "ComponentsSupport";

        /// <remarks>Stands for "PartRequestsSupport" feature support.</remarks>
        public const string PartRequests = "PartRequestsSupport";

        /// <remarks>Stands for "AdvancedSearchSupport" feature support.</remarks>
        public const string AdvancedSearch = "AdvancedSearchSupport";

        /// <remarks>Stands for "DocumentsLockSupport" feature support.</remarks>
        public const string DocumentsLock = "DocumentsLockSupport";

        /// <remarks>Stands for "DataSheetsSupport" feature support.</remarks>
        public const string DataSheets = "DataSheetsSupport";

        /// <remarks>Stands for "ExtendedProjectSearchSupport" feature support.</remarks>
        public const string ExtendedProjectSearch = "ExtendedProjectSearchSupport";

        /// <summary>Introduced in 3.8, since AD11.</summary>
        /// <remarks>Stands for "FolderParentsHierarchySupport" feature support.</remarks>
        public const string FolderParentsHierarchy = "FolderParentsHierarchySupport";

        /// <remarks>Stands for "ConvertVCSProjectToManagedSupport" feature support.</remarks>
        public const string ConvertVcsProjectToManaged = "ConvertVCSProjectToManagedSupport";

        /// <remarks>Stands for "NewComponentName" feature support.</remarks>
        public const string NewComponentName = "NewComponentName";

        /// <remarks>Stands for "HRIDReservationSupport" feature support.</remarks>
        public const string HridReservation = "HRIDReservationSupport";

        /// <remarks>Stands for "DynamicDataInSearch" feature support.</remarks>
        public const string DynamicDataInSearch = "DynamicDataInSearch";

        /// <remarks>Stands for "OptimizedSearch" feature support.</remarks>
        public const string OptimizedSearch = "OptimizedSearch";

        /// <remarks>Stands for "PartCatalog2BatchMethods" feature support.</remarks>
        public const string PartCatalog2BatchMethods = "PartCatalog2BatchMethods";

        /// <remarks>Stands for "WorkflowSupport" feature support.</remarks>
        public const string Workflow = "WorkflowSupport";

        /// <remarks>Stands for "SolidWorksPCBServicesSupport" feature support.</remarks>
        public const string SolidWorksPcbServices = "SolidWorksPCBServicesSupport";

        /// <remarks>Stands for "CollaborationSupport" feature support.</remarks>
        public const string Collaboration = "CollaborationSupport";

        /// <summary>Public Workspace in versions up to 5.8.</summary>
        /// <remarks>Stands for "InvitationSupport" feature support.</remarks>
        public const string Invitation = "InvitationSupport";

        /// <summary>Design lock / Publish / Unlock workflow for Workspace Manager in AD 7. Integrated from WipShare2 in 3.9.p2.</summary>
        /// <remarks>Stands for "UpdateModelToLatestSupport" feature support.</remarks>
        public const string UpdateModelToLatest = "UpdateModelToLatestSupport";

        /// <remarks>Stands for "DomainSpecificProjectHistory" feature support.</remarks>
        public const string DomainSpecificProjectHistory = "DomainSpecificProjectHistory";

        /// <remarks>Stands for "SingleFileProjectHistorySupport" feature support.</remarks>
        public const string SingleFileProjectHistory = "SingleFileProjectHistorySupport";

        /// <remarks>Stands for "ProjectHistoryExportSupport" feature support.</remarks>
        public const string ProjectHistoryExportSupport = "ProjectHistoryExportSupport";

        /// <remarks>Stands for "SupplyChainCustomSources" feature support.</remarks>
        public const string SupplyChainCustomSources = "SupplyChainCustomSources";

        /// <remarks>Stands for "LocalChangesCompareSupport" feature support.</remarks>
        public const string LocalChangesCompareSupport = "LocalChangesCompareSupport";

        /// <remarks>Stands for "PCLControlSupport" feature support.</remarks>
        public const string PCLControlSupport = "PCLControlSupport";

        /// <remarks>Stands for "DictionariesSupport" feature support.</remarks>
        public const string FeatureSupportDictionariesSupport = "DictionariesSupport";

        /// <remarks>Stands for "HarnessLibrarySupport" feature support.</remarks>
        public const string HarnessLibrarySupport = "HarnessLibrarySupport";

        /// <remarks>Stands for "UseServerItemHRIDGenerator" feature support.</remarks>
        public const string UseServerItemHRIDGeneratorSupport = "UseServerItemHRIDGenerator";

        /// <remarks>Stands for "HRIDGenerationForClientSupport" feature support.</remarks>
        public const string HRIDGenerationForClientSupport = "HRIDGenerationForClientSupport";

        /// <remarks>Stands for "KeepLifecycleStateSupport" feature support.</remarks>
        public const string KeepLifecycleStateSupport = "KeepLifecycleStateSupport";

        /// <remarks>Stands for "ComponentCertificationSupport" feature support.</remarks>
        public const string ComponentCertificationSupport = "ComponentCertificationSupport";

        /// <remarks>Stands for "MultipleAcquisitionSupport" feature support.</remarks>
        public const string MultipleAcquisitionSupport = "MultipleAcquisitionSupport";

        /// <remarks>Stands for "ExtendedRevParamTypeSupport" feature support.</remarks>
        public const string ExtendedRevParamTypeSupport = "ExtendedRevParamTypeSupport";

        /// <remarks>Stands for "MergeCustomOffersSupport" feature support.</remarks>
        public const string MergeCustomOffersSupport = "MergeCustomOffersSupport";
    }

    /// <summary>
    /// Attribute values are bit flags; SystemFolder is bit 1.
    /// </summary>
    public static class FolderAttributes
    {
        /// <summary>
        /// Bit value 1; marks a system folder.
        /// </summary>
        public const int SystemFolder = 1;
    }

    /// <summary>Specifies well-known folder types having the role of the ‘container’ in the Vault (proxy for design content that must follow specific file storage rules)
    /// such as pair shcematic sheets... PCB documents that use Office container - storing all necessary resources for browsing and Reuse. Note that most
    /// of the IEDM_FolderType objects are encapsulated into a higher level objects with equal functionality. The list contains some exceptions,
    /// but the rest of the list is equal: Reuse Block on Snippete types, DataClases, PartChoice List on DeviceClasses and SearchResults (ContentLibrary)
    /// on ContentCart, respectively. On the contrary, it is possible to store any kind of EDMS files in all folders listed bellow (though usage is not recommended).</summary>
    public static class FolderTypeGuid
    {
        /// <summary>Represents a Folder that may contain any type of document.</summary>
        public const string GenericFolder = "28E8A24F-56A4-4384-93B1-BEC0FB2687AD";

        /// <summary>Stores Plugins (Extensions).</summary>
        public const string MelnotroDesignerPluginZone = "806AFFB6-E60A-11DF-B822-12313F0024A2";

        /// <summary>Enterprise. Folder for Saved Queries created by EDMQueryBuilder or SearchDialog. Shortcuts to the queries are located in Personal | Search.Available only in client EDM versions</summary>
        public const string ComponentLibrary = "89B6B381-D64E-456E-BF2A-E08CBB186A84";

        /// <summary>Special doc folder. Available only in client EDM versions. Stores Components and Reuse blocks. It consists of two subscopes. Component holds any of the folder types defined here
        /// <pre>BomTemplate,BomTemplateCatalog,SearchResults,ComponentLibrary,PreferencesCatalog,SchematicSymbolLibrary
        /// SchematicSnippetsCatalog,SchematicSheetsCatalog,SchematicTemplatesCatalog,SchematicTemplatesCatalog,LayerstackFolder
        /// DraftsmanTemplateCatalog,DatasheetFolder,PcbComponentLibrary,PCBSnippetsCatalog,TextDocumentLibrary,ScriptCatalog
        /// Pcb3DModelLibrary,SimulationModelsLibrary,SignalIntegrityModelsLibrary,CynovioPackageZone,CynovioAppCatalog,CynovioAPPSetCatalog
        /// ComponentManagementZone,DeviceClassFolder and DesignReuseBlockFolder</pre>,
        /// while the latter six holds any of Reuse block folders defined above. Stores Components and Reuse blocks (design & item managment ; .EDT and .EDTx :</summary>
        public const string ComponentManagementZone = "CAEF4CC2-E317-11DF-B822-12313F0024A2";

        /// <summary>Special doc folder. Design Content Management Zone stores designs. It consists of two subscopes. Design holds any of the folder types defined here <pre>GenericFolder,OutputjobsCatalog,
        /// DesignTemplatesCatalog,PartChoiceList,PcbComponentLibrary,OutputjobsCatalog,DesignTemplatesCatalog,CynovioPackageCatalog
        /// SchematicSheetsCatalog,SchematicSymbolLibrary,SchematicTemplatesCatalog,SimulationLibrary,Pcb3DModelLibrary,WebContentLibrary
        /// Library3D,LayerstackCatalog,DatasheetCatalog,PCBSnippetsCatalog</pre>, while the latter five holds any of Reuse block folders defined above.
        /// Stores designs. This folder is typically used with Default Vault Folders.<br/> <b>Note:</b> Melnotro_BuiltIn_Plugins, Release and Melnotro_WIP
        /// folders are invisible in Enterprise vault when you logged-in as a user with no Admninistration rights or grants. Use EDM_ExecuteAsSystem flag.</summary>
        public const string DesignContentManagementZone = "CAD5ABFA-E317-11DF-B822-12313F0024A2";

        /// <summary>
        /// GUID strings are upper case without braces, so comparing with GUIDs in other formats
        /// needs normalisation.
        /// </summary>
        public const string OutputjobsCatalog = "2543D354-6DAF-4B5C-9FB9-4641B18D5AD9";
        /// <summary>
        /// Folder type for design templates.
        /// </summary>
        public const string DesignTemplatesCatalog = "8967DFCD-4E77-4B76-A5F7-53E2E13AC782";
        /// <summary>
        /// Folder type for the Cynovio package zone.
        /// </summary>
        public const string CynovioPackageZone = "CAD4933C-E60A-11DF-B822-12313F0024A2";

        /// <summary>Enterprise.Similar to Component choice list, but the library cannot be updated in client application, but only on server side (typically 3rd party import to DB). But otherwise is totally same.</summary>
        public const string PartChoiceList = "95E7C9F8-B229-4C31-8E28-17A1541634FC";

        /// <summary>Component and reuse block (PCB only).</summary>
        public const string PcbComponentLibrary = "CA868FAC-E317-11DF-B822-12313F0024A2";

        /// <summary>This folder is acccessible in both design content manager and content component management zone.</summary>
        public const string Pcb3DModelLibrary = "D303C308-11E5-4715-99D7-63E35EC6FC7C";

        /// <summary>Enterprise.Folder for CAM outputs (.CAM). It behaves the same as Generic folder.</summary>
        // This folder is not accessible in content component management zone.
        public const string ProductionReleaseZone = "9CE1FFE6-E60A-11DF-B822-12313F0024A2";

        /// <summary>Component and Reuse block (Schematics only).</summary>
        public const string SchematicSheetsCatalog = "14F7EA81-A709-46CE-A26B-750842B63CF0";
        /// <summary>
        /// Schematic symbol library folder type.
        /// </summary>
        public const string SchematicSymbolLibrary = "CA9FB298-E317-11DF-B822-12313F0024A2";

        /// <summary>Component and reuse block (Schematics only).</summary>
        public const string SchematicTemplatesCatalog = "53BD8448-E207-438A-9662-5EEB050EBDA9";

        /// <summary>Accessible in both design content manager and content component management zone.</summary>
        public const string SimulationModelsLibrary = "6F88FE8D-EA44-4A12-AA14-209931C6EBA9";

        /// <remarks>Melnotro specific (SI)</remarks>
        public const string SignalIntegrityModelsLibrary = "7FFB4DB7-A659-417F-9A9A-C891A66ED2E7";

        /// <summary>
        /// Web content library folder type.
        /// </summary>
        public const string WebContentLibrary = "AE646146-E60A-11DF-B822-12313F0024A2";
        /// <summary>
        /// Web application deployment zone folder type.
        /// </summary>
        public const string WebApplicationDeploymentZone = "BA0F5FE6-E60A-11DF-B822-12313F0024A2";

        /// <summary>Only shown in manage component zone.</summary>
        public const string Library3D = "84554CF2-0163-42A3-8BDF-8DEB5A952913";

        // Reuse folders
        public const string DesignReuseBlocksCatalog = "96FDF5E0-D463-4C5C-916B-C2EC23EE8BF5"; // Folder holding reuse blocks (composite).
        /// <summary>
        /// Folder type for schematic snippets.
        /// </summary>
        public const string SchematicSnippetsCatalog = "E9895FFE-4383-4C2F-ABB3-48FAAFB9060F"; // Folder holding schematic snippets.
        /// <summary>
        /// Folder type for PCB snippets.
        /// </summary>
        public const string PCBSnippetsCatalog = "0414662A-77E5-4CF0-972C-28ED4B824AB7"; // Folder holding PCB snippets.

        // Cynovio folders
        public const string CynovioPackageCatalog = "E2EC3E75-CE98-431B-85AF-2E4DC42C44E3"; // Cynovio package
        /// <summary>
        /// Cynovio application catalog folder type.
        /// </summary>
        public const string CynovioAppCatalog = "7637F382-9BAE-4107-AA95-95B6A8DEB9E5"; // Cynovio application
        /// <summary>
        /// Cynovio application set catalog folder type.
        /// </summary>
        public const string CynovioAppSetCatalog = "61F22501-6F00-4E94-BE7A-936BDD7282F2"; // Cynovio app set. Does NOT inherit DesignContentManagementZone...

        // Component management zone
        public const string DataClassCatalog = "2FF40DA4-E308-4479-BA13-F7FC32A2D1A6"; // Folder holding data classes.
        /// <summary>
        /// Data class zone folder type.
        /// </summary>
        public const string DataClassZone = "414BADB1-9D87-4BA6-B70B-82EFA567A81F"; // Does NOT inherit DesignContentManagementZone...
        /// <summary>
        /// Device class catalog folder type.
        /// </summary>
        public const string DeviceClassCatalog = "3F62D9CE-2B7D-4DCD-85FA-78D729F6AA57"; // Folder holding device classes.
        /// <summary>
        /// Device class zone folder type.
        /// </summary>
        public const string DeviceClassZone = "008B5951-1990-488B-8934-F3CFC89B365C"; // Folder holding part choice lists
        /// <summary>
        /// Text document library folder type.
        /// </summary>
        public const string TextDocumentLibrary = "7AE2E591-6AED-418D-9804-B05B05AB15EB";

        /// <summary>
        /// Content cart folder type.
        /// </summary>
        public const string ContentCart = "D401A12E-572D-4E10-B9BA-1032379166F1"; // Folder having .SearchResults content type

        /// <summary>
        /// Shared folder type.
        /// </summary>
        public const string SharedFolder = "861DF1C7-58E5-4615-802A-9BAEDDA38FAA";
        /// <summary>
        /// Folder type for generic binary files.
        /// </summary>
        public const string BinaryCatalog = "EF23E378-FE60-467B-B44C-59B0416A2059";
        /// <summary>
        /// Folder type for scripts.
        /// </summary>
        public const string ScriptCatalog = "6882944C-14E2-4567-9632-CA496E0F46C6";
        /// <summary>
        /// Folder type for BOM templates.
        /// </summary>
        public const string BomTemplateCatalog = "F4AAB530-FDFE-4327-B7CD-2D8532F81E8D";
        /// <summary>
        /// Folder type for layer stacks.
        /// </summary>
        public const string LayerstackCatalog = "FE0B1914-B24C-48AD-B1E4-959F05D93254";
        /// <summary>
        /// Folder type for datasheets.
        /// </summary>
        public const string DatasheetCatalog = "3893BDB4-A89C-477A-B5BB-D4D52E424DF1";
        /// <summary>
        /// Folder type for Draftsman templates.
        /// </summary>
        public const string DraftsmanTemplateCatalog = "AF814A4D-BFB7-4C2E-ABD5-479EF0A03DDC";
        /// <summary>
        /// Folder type for project templates.
        /// </summary>
        public const string ProjectTemplateCatalog = "F1BC5252-E4AD-481A-81D8-18F3169E9C4A";
        /// <summary>
        /// Folder type that holds projects.
        /// </summary>
        public const string ProjectCatalog = "7676A6A2-E325-4EA2-A627-200B29ED7DB5";
        /// <summary>
        /// Folder type for a single project, separate from ProjectCatalog.
        /// </summary>
        public const string Project = "9A7DAAEA-CA99-43D5-B8B4-FCAB074F82AD";
        /// <summary>
        /// Folder type for component templates.
        /// </summary>
        public const string ComponentTemplateCatalog = "CB449B31-5EA7-460D-BA8D-03E27DE04F84";
        /// <summary>
        /// Folder type for search results.
        /// </summary>
        public const string SearchResults = "CBD6C510-B4E4-4BEB-8825-A135A0494234";
        /// <summary>
        /// Folder type for preferences.
        /// </summary>
        public const string PreferencesCatalog = "7617B559-57AF-408F-B3CD-C79971E45EFF";

        /// <summary>
        /// Folder type for harness wiring templates.
        /// </summary>
        public const string HarnessWiringTemplateCatalog = "1617A8B0-BFB2-47D8-883A-A0C88D038587";
        /// <summary>
        /// Folder type for harness layout templates.
        /// </summary>
        public const string HarnessLayoutTemplateCatalog = "CAF47F35-65A6-4183-BDB8-9CA6E5B617FF";
    }

    /// <summary>
    /// Option keys are dotted strings and must match exactly.
    /// </summary>
    public static class InternalOption
    {
        /// <summary>
        /// Option key for merging custom offers.
        /// </summary>
        public const string EDMSCustomOffersMerge = "EDMS.CustomOffersMerge";
    }

    /// <summary>
    /// In these patterns, $ marks a token that is replaced by a type code and braces enclose the
    /// counter format; for example {0000} gives a four-digit zero-padded number, so the first item
    /// could be &lt;code&gt;-001-0001.
    /// </summary>
    public static class ItemNamingScheme
    {
        /// <summary>
        /// A marker string, not a pattern; it selects no item naming scheme.
        /// </summary>
        public const string No = "[NO ITEM NAMING SCHEME]";

        /// <summary>
        /// Content type code, fixed group 001, then a four-digit counter.
        /// </summary>
        public const string ContentTypeCode1 = "$CONTENT_TYPE_CODE-001-{0000}";
        /// <summary>
        /// Content type code, fixed group 001, then a counter shown as a letter followed by two
        /// digits.
        /// </summary>
        public const string ContentTypeCode2 = "$CONTENT_TYPE_CODE-001-{A00}";
        /// <summary>
        /// Folder type code, fixed group 001, then a four-digit counter.
        /// </summary>
        public const string FolderTypeCode1 = "$FOLDER_TYPE_CODE-001-{0000}";
        /// <summary>
        /// Folder type code, fixed group 001, then a letter followed by three digits.
        /// </summary>
        public const string FolderTypeCode2 = "$FOLDER_TYPE_CODE-001-{A000}";
        /// <summary>
        /// Content type code followed by a five-digit counter, with no fixed middle group.
        /// </summary>
        public const string Default = "$CONTENT_TYPE_CODE-{00000}";
    }
}

/*
 * Holds a flat table of string constants, each a 32-digit hexadecimal GUID written in the braced
 * 8-4-4-4-12 form with upper-case letters. There are no methods, no state and no required call
 * order. Other code reads a field by name, such as InterfaceGuids.IBusGuid, and gets the text back
 * unchanged. Because every field is const, the compiler copies each value into any assembly that
 * references it, so an edited value reaches callers only after they are rebuilt. Entries with a
 * shared name prefix mostly sit together, which gives the list its loose grouping.
 */
namespace EDP;

public static class InterfaceGuids
{
	/// <summary>
	/// The value is text, not a System.Guid. To get a Guid, parse it with Guid.Parse(IDMObjectGuid)
	/// or Guid.ParseExact(IDMObjectGuid, "B"); both accept the surrounding braces. Parsing at each
	/// use repeats the work, so a caller that needs the Guid form many times can parse once and
	/// keep the result.
	/// </summary>
	public const string IDMObjectGuid = "{B0678561-EB03-488D-AC60-7EA1D53A06A2}";
	public const string IProjectGuid = "{546EC3DE-1B49-44BB-B901-344860CBEA13}";
	/// <summary>
	/// Ordinal equality against text built at run time only matches when the other side uses the
	/// same braces, hyphens and letter case. Guid.ToString("B") writes lower-case hex, so new
	/// Guid(IAbstractVHDLProjectGuid).ToString("B") == IAbstractVHDLProjectGuid is false even
	/// though both name the same Guid. Compare parsed Guid values instead, or use
	/// StringComparison.OrdinalIgnoreCase.
	/// </summary>
	public const string IAbstractVHDLProjectGuid = "{5AD4DE29-7296-49EC-9DBC-48E736887B6D}";
	public const string IPartGuid = "{55054E39-DB04-4E9C-9635-3A947FA0AD23}";
	/// <summary>
	/// Because these are const fields, they can appear anywhere C# requires a compile-time
	/// constant, such as case labels in a string switch, default parameter values and attribute
	/// arguments. A string switch matches exactly and case-sensitively, so incoming text must
	/// already be in the same upper-case braced form to hit a case built from one of these
	/// constants.
	/// </summary>
	public const string IBaseConfigurationGuid = "{62CD68AD-F276-45B8-BCC0-21112FAC7C25}";
	public const string IObjectClassGuid = "{E2936486-5385-4076-9F30-6CDB2FE323D9}";
	public const string INetItemGuid = "{0C9D10E7-B73D-42C4-9F45-0B1E771CC15B}";
	public const string ISignalNodeGuid = "{4E1727B5-A382-4CE6-8F64-B44707C4B915}";
	public const string IConfigurationGuid = "{3E096253-B9C8-49B5-A2B0-246CF7600E26}";
	public const string IConfigurationReleaseManagerGuid = "{DF4EF0A7-F657-4281-B5FF-FE27BEF85438}";
	/// <summary>
	/// Renaming a field breaks every caller that refers to it by name. Changing only its value
	/// changes what compiled callers see, but only once they are rebuilt, because the old text
	/// stays inlined in their assemblies until then. Treat both the name and the value of an entry
	/// as fixed once other code depends on it.
	/// </summary>
	public const string IDatabaseLibDocumentGuid = "{F77C75D3-89C6-49C5-94F2-7616323625B5}";
	public const string IVaultConfigurationGuid = "{61D14B02-4CF3-49C2-8B88-91EAC3C17CAF}";
	public const string IParameterGuid = "{7EB6A700-76DB-4EEA-AD58-43A898BC0631}";
	/// <summary>
	/// The class does not check that two fields hold different values, and it builds no lookup
	/// table from them. When you add an entry, generate a fresh GUID and search the list for it
	/// first. Otherwise any code that maps these strings back to names could find two names for one
	/// value.
	/// </summary>
	public const string IDocumentGuid = "{3AEB6DFE-49E0-4FD1-A0DD-2DAD0B832526}";
	public const string IProjectVariantGuid = "{49AEB176-4745-49A6-90C3-C402C5AC8C39}";
	public const string ICrossSheetGuid = "{C084BEDF-80BB-4A04-B0ED-C0A2621F006E}";
	public const string ILineGuid = "{BA788AF8-2968-4EEA-B493-E31461090115}";
	public const string INetGuid = "{BC97CA67-8E0B-435D-A110-8CAFD2B7ECF8}";
	public const string ISheetSymbolGuid = "{DC3EE51C-B4A8-4535-86BD-6EF38F7618FB}";
	public const string IComponentImplementationGuid = "{83F5AD91-037C-442C-8826-16184353EB5E}";
	/// <summary>
	/// Field order means nothing to the compiler, because const fields are resolved by name, so an
	/// entry can be inserted anywhere without affecting the others. Reflection such as
	/// typeof(InterfaceGuids).GetFields() is the only way to enumerate them. Each FieldInfo reports
	/// IsLiteral as true and yields its string through GetRawConstantValue(), but the returned
	/// order is not guaranteed to match declaration order.
	/// </summary>
	public const string IComponentGuid = "{251516A0-450D-4058-A9BA-131E744E01B4}";
	public const string IComponentVariationGuid = "{D4969024-8329-40E5-A65F-B3CC4A2B81C3}";
	public const string IParameterVariationGuid = "{0285BC72-E743-40D8-965F-556C8C3DC523}";
	public const string ISearchPathGuid = "{7687F614-4DF1-44CB-859B-F4C3E88AFC46}";
	public const string IDeviceSheetFolderGuid = "{CDE642CD-6D75-4FEF-9942-021638823155}";
	public const string IConstraintGuid = "{FA72E967-FEE8-48CE-8E10-2A8FDD97FA28}";
	public const string IConstraintGroupGuid = "{66ECB8B5-2566-49FD-A482-D9B3215971F3}";
	public const string IPredefinedOutputGuid = "{F8850B27-1C37-45A4-AC57-786F8FEC34FE}";
	public const string IOutputerGuid = "{E8291DFB-BC5B-4F7A-B724-EF3544A42910}";
	public const string IComponentMappingsGuid = "{6ACD925E-8330-466C-ACFA-F711A9452E55}";
	public const string IViolationGuid = "{C57DD0E6-D63C-44B2-A3AF-E3B9E7274A37}";
	public const string INavigationHistoryGuid = "{327142DD-AA4E-407E-86DC-2D5A3A954DC9}";
	public const string IToDoManagerGuid = "{C4DFC218-2556-453D-8748-2BFE3A9DC3BE}";
	public const string IDocumentStructureGuid = "{D4DBA053-1B01-48F4-86B5-0C164D8DBFE9}";
	public const string IBusGuid = "{A0BC0F27-A3F7-4E06-A20C-7E6250970C6D}";
	public const string ITextFrameGuid = "{AEFCC2F8-9B83-400A-8F55-F1B2ED69C75B}";
	public const string IRuleGuid = "{19D7A1D6-DF8E-4AB5-9391-6677ED4A292A}";
	public const string IChannelClassGuid = "{32F24EF4-6B13-48B2-808E-57BE9177A34D}";
	public const string IComponentClassGuid = "{F6BDD6BA-6347-4649-983E-BF117B515DE5}";
	public const string INetClassGuid = "{BD5B44E5-D1F6-47CD-B2AA-BB6725744937}";
	public const string IDifferentialPairGuid = "{845272C4-A72E-40C7-83E0-85173688F568}";
	public const string IRoomGuid = "{8ADBBC24-288B-404E-BA45-F98D1F061D7E}";
	public const string IVHDLEntityGuid = "{CF63BEA9-436A-47C6-8227-1E9A7E69808E}";
	public const string ISubNetGuid = "{EB4824E1-C9E0-4E9C-B85D-5FBF88E35C2F}";
	/// <summary>
	/// Entries with related names are not always kept together. Signal-prefixed fields, for
	/// example, appear at several places in the list, both before and after this one. To find every
	/// member of a family, search by name rather than relying on position.
	/// </summary>
	public const string ISignalLinkGuid = "{A1653994-466B-4198-8EAA-E01F3F18016C}";
	public const string ISignalGuid = "{CAFE208C-F23E-416B-89A3-291070F376D7}";
	public const string IEntityPortGuid = "{820A1CCB-A8B7-427A-8F15-DB3F43A777C3}";
	public const string IInstancePortGuid = "{CF2A5175-A8A7-4A01-9105-ADD9CF6FBE49}";
	public const string IInstanceGuid = "{4D261259-9A9E-4EC1-AA97-906493D40519}";
	public const string ISignalManagerGuid = "{39F6DB28-A6BB-4AA2-B5E8-880CF7CDC615}";
	public const string IBlanketGuid = "{9E0966AA-191D-480A-AE84-7AF713A97938}";
	public const string IChangeManagerGuid = "{02390B69-86AC-4D1E-B6B7-C16F024A257C}";
	public const string IVariantOptionGuid = "{8EE77053-7FC8-4285-96AB-B3B22C16A4B3}";
	public const string IWorkspacePreferencesGuid = "{C9C040C6-E5C1-4691-98AF-4017B26A500D}";
	public const string IHarnessDefinitionGuid = "{715D0211-34D0-45A7-8916-77D302B6648C}";
	public const string IHarnessDefinitionListGuid = "{114EDF44-5297-487B-95F1-814C49B84CF0}";
	/// <summary>
	/// Several release-related entries differ only by a prefix or suffix. IReleaseManagerGuid,
	/// IConfigurationReleaseManagerGuid and IVaultConfigurationReleaseManagerGuid each hold a
	/// different value. Choosing one by a partial name match, such as any name containing
	/// ReleaseManager, can pick the wrong string.
	/// </summary>
	public const string IReleaseViewDocumentGuid = "{7AE95CF7-238F-4B02-92BB-944BC544DB7C}";
	public const string IOutputMediumGuid = "{0D2001F8-F09C-4894-8058-9BEAD43EF5E1}";
	public const string IWSMOutputJobDocumentGuid = "{FEA258C4-7D9B-4B61-8B88-CBFEB1B1809D}";
	public const string IReleaseManagerGuid = "{77B75DCB-ECBF-4548-A337-E4D0A5AEE0D5}";
	public const string IVaultConfigurationReleaseManagerGuid = "{44B86AD1-3DE8-48E7-9018-A6D320E97637}";
	public const string IWorkspaceGuid = "{77970BFD-325E-49CE-BBFE-2E232568D60A}";
	/// <summary>
	/// The project-kind entries around here and IProjectGuid near the top all carry distinct
	/// values. A test against one of them never matches text equal to another, so code accepting
	/// several kinds must compare against each constant it wants.
	/// </summary>
	public const string IFPGAProjectGuid = "{67EF96F6-FD91-46F4-BBC8-442BB86C2EA5}";
	public const string ISymbolGeneratorGuid = "{C7751042-F4B3-4B5D-9A79-A8988DD02AF9}";
	public const string ICoreProjectGuid = "{C454A813-0DB2-48C6-BF30-0EC46CDEEFB2}";
	public const string IBoardProjectGuid = "{E76E45AD-93F4-4BDC-96E4-A19938248CAA}";
	public const string IEmbeddedProjectGuid = "{7F8442CF-B193-45CC-93A9-B2892A4D4554}";
	public const string IIntegratedLibraryProjectGuid = "{53654C26-F02A-44FA-9F8C-69C99EDFF6E1}";
	public const string IPCBConfigurationGuid = "{F3A2A2F2-2070-4F35-A15E-D873C132D90F}";
	public const string IOutputJobGuid = "{8C7CC7D7-E55A-4B8B-AC7B-89C269A40250}";
	public const string IWrapperGuid = "{3D2B0015-929E-4593-925F-4249FCAC61A9}";
	public const string IProjectPropertiesGuid = "{C74B44FD-9002-4A67-9032-D0EAD2997707}";
	public const string IFreeDocumentsProjectGuid = "{757CF129-B6C2-4109-A5CF-170A6D6486F1}";
	public const string ISignalHarnessProjectGuid = "{17AFAE2A-2725-44A2-B9FA-B2CFB298FC9A}";
	public const string IDataBaseLibCommandsGuid = "{1BDBE784-C6A0-4437-94A9-83F330BEC211}";
	public const string ISVNDatabaseLibDocumentGuid = "{7FBFDB22-A92A-4A18-8F91-8E02CF52D0FA}";
	public const string IReleasesDocumentGuid = "{36E49E64-0513-4B67-B498-A384F6BEA481}";
	public const string IRevisionSchemeDocumentGuid = "{464E5AE6-4186-4197-914C-6FA359353FE3}";
	public const string IPartPropertiesGuid = "{C5660097-4D8D-414A-8BD1-A1052E55A8DC}";
	public const string IEmbeddedConfigurationGuid = "{B491BA5A-39EA-4E4A-B8BC-6D8AE34AEF5E}";
	public const string IExternalParameterGuid = "{C890942B-B1CC-44A2-B64A-B07EF0739E92}";
	/// <summary>
	/// IObjectClassClusterGuid and IObjectClassGuid share a prefix but sit far apart, and their
	/// values are unrelated. Nothing in a value reveals which name it belongs to; only the
	/// declaration ties them together.
	/// </summary>
	public const string IObjectClassClusterGuid = "{7C602CA0-A831-41D0-ACFE-61C7BD3F511C}";
	public const string IECOGuid = "{0BD898CE-E862-4DDC-85AF-BC8654AED259}";
	public const string IInstalledConstraintFilesGuid = "{D51DDDA1-8AD4-4260-9FFC-E7141E238F40}";
	public const string ICustomClipboardFormatGuid = "{50D2D265-365A-43CF-9BA8-4C562EF32970}";
	public const string IPublisherGuid = "{B07D8F96-1284-41DC-8286-5E33E94E2B58}";
	public const string IWebDAVPublisherGuid = "{33625789-0181-44D4-9FBA-60A6814EC17F}";
	public const string IHighlightedDocumentGuid = "{0D1834A3-8482-4D89-B876-51CB323BC712}";
	/// <summary>
	/// IGeneratedPageGuid, IGeneratedPageMetafileGuid and IGeneratedPageGdiPlusMetafileGuid have
	/// nested names. A name filter such as StartsWith("IGeneratedPage") also catches the metafile
	/// entries, the canvas entry further down and IGeneratedPage2Guid near the end.
	/// </summary>
	public const string IGeneratedPageGuid = "{AE22AF50-C4BE-4615-AB8A-094E43B92529}";
	public const string IGeneratedPageMetafileGuid = "{EBA4FC83-D7CE-47FB-A907-23077059BDB5}";
	public const string IGeneratedPageGdiPlusMetafileGuid = "{7242734B-32CE-47C4-AC68-7368533CADB7}";
	public const string IOutputGeneratorGuid = "{A4EF4BE4-C811-475F-83EE-20FD1D12FE31}";
	public const string IItemParameterGuid = "{CC971B47-C3D3-4868-AFB6-9EF5DA650C04}";
	public const string ISourceRelationshipGuid = "{6D7A171F-6FC9-4F0F-BAE0-EA1B017A53C9}";
	public const string IDItemModelGuid = "{1DA7BDC7-121D-4B38-BAEA-A2D59635C168}";
	public const string IDeviceSheetGuid = "{EBC2760D-4FA2-442F-8874-66A20D03E5E4}";
	public const string IDItemRevisionGuid = "{78D9CED5-61CA-4600-92BB-54194E3B5599}";
	public const string IMelnotroLibraryGuid = "{2B860FC3-C811-4BB3-8BB0-12CD8D5A98DF}";
	public const string IMelnotroLibraryManagerGuid = "{6C1D8E19-24DD-438B-A467-961B2EF30FC8}";
	public const string IParallelPortGuid = "{A0DFD238-A541-4A24-A4DF-AB303DADEB8D}";
	public const string IParallelPortManagerGuid = "{FDDF27A8-3727-4499-A58F-E723ADBD2E07}";
	/// <summary>
	/// The Wave-prefixed entries that follow form one unbroken run. New entries of that family can
	/// go at its end without disturbing anything else, since order carries no meaning.
	/// </summary>
	public const string IWaveValueGuid = "{2CC0F9E9-C3B6-48B0-9872-F015CED64BF6}";
	public const string IWaveTransitionGuid = "{B42C07B7-6C4D-43C2-B071-0D2169F947D2}";
	public const string IWaveSignalGuid = "{D53C0963-E5AE-495E-9FB5-8E5FEEB2645B}";
	public const string IWaveSignalGroupGuid = "{9C5E4751-7FD5-4A56-A6ED-0FFDD932402B}";
	public const string IWaveTypeGuid = "{3A59559B-1C19-4982-A11C-5220A4A94929}";
	public const string IWaveRowGuid = "{A3954E2B-6474-4017-9797-6CC3985DACF4}";
	public const string IWaveRowGroupGuid = "{672A2E41-43C1-46B0-BB3E-4079C37BB27E}";
	public const string IWaveSimDocumentGuid = "{835B3A76-FC95-4AE5-B5D3-C65CE20D2BEF}";
	public const string IWaveDocumentPrintGuid = "{C20DD9B0-8BEF-4B1D-A5CA-15328D23F5B3}";
	public const string IWavePreferencesGuid = "{C9EDD8FB-1A74-4FBD-BA65-5EAF5EBA4E1C}";
	public const string IWavePrinterOptionsGuid = "{9C935C00-7A27-4549-B73A-A2486D6CAF89}";
	/// <summary>
	/// IGeneratedPageMetafile2Guid is a separate entry, not an alias. Its value begins 07376AF2,
	/// while IGeneratedPageMetafileGuid begins EBA4FC83, so swapping one name for the other changes
	/// the string a caller receives.
	/// </summary>
	public const string IGeneratedPageMetafile2Guid = "{07376AF2-1BB8-47DF-AA82-DEBDEC80D4F8}";
	public const string IUpdateParameterOptionsGuid = "{FF372AF1-3849-4280-BF87-CA0DAD53813D}";
	public const string IImportDocumentGuid = "{CBBB39DA-8C30-47C6-B896-96638E85C6CB}";
	public const string ILibraryInterfaceGuid = "{6C0B5FA0-7BDB-4A88-AC89-4DD336C7E0A7}";
	public const string ITextPrintGuid = "{E9C7525D-9B37-4E4E-A7C3-9173FF79EA49}";
	public const string ILogicalDocumentGuid = "{706D3692-59E1-4705-AE21-2037A7B684C1}";
	public const string ITextCommandsGuid = "{457AA429-3ACA-471D-AF83-EC286D5C8B80}";
	public const string IUnifiedDataModelGuid = "{49A5ACD3-2B04-4C11-8E69-A43B19F96E64}";
	public const string IComponentLibraryLinkGuid = "{CA615C6B-CFE8-4540-A178-B79F6E5F1DCC}";
	public const string IDMFSMStateGuid = "{0F31A727-27D3-410C-9205-8EC1353D23AD}";
	public const string IDMFSMTransitionGuid = "{6F08A87D-D7F0-4454-AC36-018733CB446D}";
	public const string IExportDocumentGuid = "{DDBACE87-67D3-4DA5-A30B-206A2F9F32AA}";
	public const string IVaultAspectSummaryGuid = "{9CBA807B-F2EF-467D-B67C-38B65B0854E2}";
	public const string ISupplyInformationViewGuid = "{CD636B73-7535-436F-B930-C388F8C75CA2}";
	public const string IVaultItemDeleteNotificationHandlerGuid = "{CAE11AC9-D4F7-4CE5-BAB5-D12AF8A1AA62}";
	public const string ISpaceBallListenerGuid = "{633D848B-21EE-421C-BC8C-890DE5FBA81D}";
	public const string ISpaceBallGuid = "{B29419B0-6F9F-4380-BE7C-BB11D146BDC8}";
	/// <summary>
	/// Several Bom families come as separate item, Enumerator and List fields, each with its own
	/// value. Examples are IBomParameterDefinition here, IBomComponent below and IBomPartChoice
	/// further down. IBomParameter instead pairs an Enumerator with a Dictionary entry.
	/// </summary>
	public const string IBomParameterDefinitionGuid = "{74C6E663-FDE5-46A6-B4BB-C9976D0C88CF}";
	public const string IBomParameterDefinitionEnumeratorGuid = "{8E1FF468-1DEF-4254-A955-B63E76957058}";
	public const string IBomParameterDefinitionListGuid = "{0179F2B9-A479-4CCA-B24F-776AE946BD17}";
	public const string IBomParameterGuid = "{F931C447-3F61-4074-AE8F-AD7A5EF9E870}";
	public const string IBomParameterEnumeratorGuid = "{EB63FE5E-AC51-4389-857B-F9ED220145B8}";
	public const string IBomParameterDictionaryGuid = "{63ABAC2B-7B1B-49B3-9C0C-558F6AEE80FF}";
	public const string IBomGroupGuid = "{0F5B577E-D598-4072-B7AA-D40AC6A1F642}";
	public const string IBomComponentGuid = "{DD655FB6-036E-4E34-8408-E2E7EF0334D7}";
	public const string IBomComponentEnumeratorGuid = "{23382728-7D8F-4E1B-AD3B-385E489E0C66}";
	public const string IBomComponentListGuid = "{9FE88434-451F-44AD-8F50-4C98AB700036}";
	public const string IBomManagerOptionsGuid = "{C79C9BB3-9807-4748-B92C-9F1D0D3E19D6}";
	public const string IBomSchemaGuid = "{30ABEC5E-FD15-4D02-9D8C-AFBEEB397C4B}";
	public const string IBomManagerGuid = "{8DA77808-69D2-400D-B09C-E2FE33A47FCF}";
	public const string IBomManagerFactoryGuid = "{F34B66A3-D736-43E9-887A-AE5829365305}";
	public const string IActiveBomManagerOptionsGuid = "{5155240D-E998-4BFA-B0AB-EBB2F1ED95E1}";
	public const string IActiveBomManagerGuid = "{D0E52416-54D7-4D26-B443-828517D0FA73}";
	public const string IActiveBomFavoriteSuppliersOptionGuid = "{C60E86E7-4CF7-4338-A60C-FBBE5599A8F4}";
	/// <summary>
	/// Three prefixes here share many suffixes: IMBASDK in this run, IMBA2SDK just after it, and
	/// plain IMBA further down. For example, IMBASDKDocumentDataModelGuid and
	/// IMBADocumentDataModelGuid, or IMBASDKServerModuleGuid and IMBAServerModuleGuid, hold
	/// different values, so the prefix must be kept exactly.
	/// </summary>
	public const string IMBASDKCoreObjectDataModelGuid = "{DB42C20F-1FE2-4207-98F4-0CF9F59A2DA5}";
	public const string IMBASDKSceneObjectDataModelGuid = "{7CE68098-F394-4C07-8662-251E96202D11}";
	public const string IMBASDKECOPropertiesGuid = "{8CC3AC12-26FC-4E8F-9E5E-11242B6F3007}";
	public const string IMBASDKPartItemDataModelGuid = "{E43F9880-FF91-4899-95CA-AC54F2C3342F}";
	public const string IMBASDKPartDataModelGuid = "{A5681EBC-C02C-40FE-B1E6-1D23D6AA8926}";
	public const string IMBASDKDocumentDataModelGuid = "{7A4EC298-ADDF-4726-8D95-89C4535A5174}";
	public const string IMBASDKSceneControllerGuid = "{4F6B167A-A18B-4F0E-9885-00852307EE67}";
	public const string IMBASDKFileActionsControllerGuid = "{577F5E53-6C65-4FF7-B316-0CB671F84C17}";
	public const string IMBASDKDocumentControllerGuid = "{C4E6B2AF-EAA1-4131-90B9-0A6CF216133B}";
	public const string IMBASDKServerDocumentGuid = "{60A8347F-7AEE-4FAF-823E-8F05FC2EF2B3}";
	public const string IMBASDKServerModuleGuid = "{F4A320CC-188D-4D35-9841-6A5AACBC98CC}";
	public const string IMBASDKViewPortGuid = "{DB710865-28F2-40DC-8062-69CD91B4BF1C}";
	public const string IBomParameterListEnumerableItemGuid = "{02B927B3-16EF-4E62-8E75-CECDBC003B50}";
	public const string IBomParameterListEnumeratorGuid = "{1D0303A3-0EB5-4062-B0B1-E148536EE5E3}";
	public const string IBomParameterListGuid = "{18905C37-43A1-48E3-B4A3-401F8A86DB64}";
	public const string IActiveBomCatalogItemGuid = "{D3EC04D8-C35A-4B3C-BB31-B00BA144BCE8}";
	public const string IActiveBomCatalogGuid = "{58FAA950-6C5F-48E7-95D0-FF6F509D8556}";
	public const string ITOCNodeGuid = "{E8A5F317-EEA0-45C2-9F50-294380200D84}";
	public const string ITOCGeneratorGuid = "{2EEFF684-9685-495E-977A-8F500B11159D}";
	/// <summary>
	/// This IMBA2SDK run is followed elsewhere by IMBA2SDKDocumentViewGuid, which sits apart from
	/// it. A search limited to this block misses that entry.
	/// </summary>
	public const string IMBA2SDKCoreObjectGuid = "{63BAF4FC-BF28-4B97-8C65-F21FA86A2D68}";
	public const string IMBA2SDKArrayListGuid = "{CAE720B1-D890-4E46-B991-CB2635165FCE}";
	public const string IMBA2SDKDataModelGuid = "{2942EA2E-2C91-4FC8-84C4-845001612622}";
	public const string IMBA2SDKPartGuid = "{92330B29-037E-49C9-BE34-19A985397D69}";
	public const string IMBA2SDKComponentGuid = "{73ED1BB8-A362-4698-B12E-2AB538188B2B}";
	public const string IMBA2SDKFaceGuid = "{407E3289-FE26-42E3-8553-543DE45BD84F}";
	public const string IMBA2SDKMatingItemGuid = "{456C271B-7B8B-44E8-ACC5-EA1B0B2F1CDC}";
	public const string IMBA2SDKMatingPairGuid = "{37B6B91E-3381-4C2A-B0D7-DD8C741ECC5E}";
	public const string IMBA2SDKDocumentGuid = "{90F472D2-EE14-447A-96D6-5E62A8D9A8CE}";
	/// <summary>
	/// The IXLib entries that follow form one unbroken run of sixteen fields, each with its own
	/// value.
	/// </summary>
	public const string IXLibObjectGuid = "{F54734E2-6D7B-2CCB-6681-3FA42E890C56}";
	public const string IXLibReadOnlyListGuid = "{C55734D2-8D6B-4CBB-9A81-D2A42E890C00}";
	public const string IXLibReadOnlyDictionaryByStringGuid = "{F7A7023E-AC27-4360-98E7-620946FADE23}";
	public const string IXLibLStringGuid = "{EFCF06EF-F9CA-4D9C-A9F4-8A9191C8E127}";
	public const string IXLibEntityReferenceGuid = "{E4FE241B-FA54-4295-9CFC-CFA6DDF8DD87}";
	public const string IXLibTypeMetadataGuid = "{9CECDEF7-931E-4ABE-902C-2B2317666BF2}";
	public const string IXLibEntityGuid = "{9D45419E-1C75-479E-9344-C98C8AE59317}";
	public const string IXLibValueGuid = "{E61FD3FE-6A38-49A6-B61F-F871930A45F1}";
	public const string IXLibEnumValueIdGuid = "{5CD69495-091A-4555-9ABC-8E8ACF4E650E}";
	public const string IXLibEnumValueMetadataGuid = "{1FAEDAE1-CC11-4DB7-90FF-EADE154D2F38}";
	public const string IXLibEnumTypeMetadataGuid = "{F9D69E15-8C35-485B-A9F4-317F8C0053F5}";
	public const string IXLibPropertyIdGuid = "{6988EB59-54A1-46E3-831D-512AAEC9562F}";
	public const string IXLibPropertyMetadataGuid = "{D8828909-9AA5-4300-B673-BC04B0AF3C0D}";
	public const string IXLibCategoryGuid = "{73FE2359-FF34-475A-8CDC-9D6D809D8A5B}";
	public const string IXLibTypeMetadataProviderGuid = "{E52843AB-42C5-44A2-B694-E0538D9E34D9}";
	public const string IXLibEntityProviderGuid = "{7972CE15-9E60-4E6C-816F-17371D1684FB}";
	/// <summary>
	/// The four AutomaticRelease entries form a small contiguous group: item, result, progress
	/// callback and the releaser itself.
	/// </summary>
	public const string IAutomaticReleaseItemGuid = "{6DA49C87-4F6A-4642-9DAD-1FABBA259FA2}";
	public const string IAutomaticReleaseResultGuid = "{C8D1E578-7C4C-4658-90C6-48024E8DDDCC}";
	public const string IAutomaticReleaseProgressCallbackGuid = "{BCD15F57-86FC-4697-8A6C-2E654BE7BCEF}";
	public const string IAutomaticReleaserGuid = "{D14EE8A1-D43A-4339-A8E4-7AE8FDC44683}";
	public const string IComponentSearchGuid = "{5F810176-E656-4B64-B545-D3F2B8A0CF5E}";
	public const string IParameterPropertiesGuid = "{25BA42D3-FF50-465F-9B79-6E8054E6B4E8}";
	public const string INetPropertiesGuid = "{6FDFA4EA-F536-4637-B258-59C609305421}";
	public const string IHyperlinkGuid = "{E9A69730-097A-4CB3-B127-FA831D00B1D2}";
	public const string ILocatedHyperlinkGuid = "{04CC383C-50A6-46EE-BA83-794343F6DC0B}";
	public const string ILocatedHyperlinkListGuid = "{006C671B-B075-4BDA-992D-B9AA88B1D5D3}";
	/// <summary>
	/// IGeneratedPageMetafileCanvasGuid sits well apart from the other GeneratedPage entries. Its
	/// value is distinct from all of them.
	/// </summary>
	public const string IGeneratedPageMetafileCanvasGuid = "{161C4180-4E98-4E6C-9FF5-8B7080C27AB8}";
	public const string IOutputGeneratorPrepareGuid = "{19F7FDE6-DA8F-4BB6-AC73-797C7BABDA85}";
	public const string IOutputSettingsGuid = "{21A61640-4A4D-464C-9964-80BE2702C9A0}";
	public const string IOutputGeneratorUtilsGuid = "{4617170B-A438-47E1-AC33-80991D6679B0}";
	public const string IBomPartChoiceGuid = "{7D620C49-E4D5-4D2D-AADF-7822CD445155}";
	public const string IBomPartChoiceEnumeratorGuid = "{3123547E-B86D-4D14-89CE-B3391C4A55E1}";
	public const string IBomPartChoiceListGuid = "{8576B5CC-C828-4D24-9B01-1E693244D823}";
	/// <summary>
	/// IMBA2SDKDocumentViewGuid belongs by name to the IMBA2SDK run above but is declared here. It
	/// holds its own value, unrelated to IMBA2SDKDocumentGuid.
	/// </summary>
	public const string IMBA2SDKDocumentViewGuid = "{0FC8386F-6193-4E1C-BD44-65B4698C3CC7}";
	public const string IDrawingItemGuid = "{95795BA8-9E13-4A0E-9241-9E89E157FF8A}";
	/// <summary>
	/// The Comment entries run from here, with IUserProfileGuid placed among them. Its list
	/// counterpart, IUserProfileListGuid, is declared much later.
	/// </summary>
	public const string ICommentThreadGuid = "{2FAFBB4E-18D9-45E2-82C1-B3BEB158295F}";
	public const string ICommentCarrierGuid = "{9EE725F6-C2B5-4D38-98DD-7F122F6E2C7E}";
	public const string ICommentDrawingItemCarrierGuid = "{D5418E2F-3F84-4316-BBD0-AF9AC2FDBA7F}";
	public const string IPolylineDrawingItemGuid = "{F4CC9CB7-714E-42C3-A6A5-A4E46AF3650C}";
	public const string IUserProfileGuid = "{4610C576-B4A3-49BB-A87A-8BA9A64FDA35}";
	public const string ICommentGuid = "{D22615AF-0BD6-4443-8A87-AD3615DFBAAF}";
	public const string ICommentListGuid = "{CF44D50B-0491-488B-A3AC-01C241640DF5}";
	public const string ICommentThreadGraphicalGuid = "{C66893DF-549A-4344-AEB3-49BBA7D3087B}";
	public const string ICommentThreadListGuid = "{BB6FA3C6-B562-4DCF-A47C-FB454E6D1AA1}";
	public const string ICommentCarrierCommandExecutorGuid = "{EB78B5FE-3ECF-4564-9D63-2ACDF802EF3F}";
	public const string ICommentServiceGuid = "{1E493865-4219-4907-AF27-D2F8245CFD6C}";
	public const string ICommentServerModuleGuid = "{2047FE7C-86F1-4069-B766-D8631C1F8016}";
	/// <summary>
	/// ICMPObjectGuid opens the largest run in the table: 80 consecutive fields, all prefixed ICMP,
	/// ending with ICMPComparisonServerGuid. Within it, PCB-prefixed and plain names often pair up,
	/// such as ICMPObjectGuid and ICMPPCBObjectGuid, and each has a separate value.
	/// </summary>
	public const string ICMPObjectGuid = "{52CFD877-DCEB-4C84-8CC6-CD228B98DB6E}";
	public const string ICMPPCBObjectGuid = "{41B44F58-0934-4A7F-952C-32904D0707B8}";
	public const string ICMPGeometryGuid = "{D7539162-8040-4F29-AB25-5BAEA1BA1A16}";
	public const string ICMPSegmentGeometryGuid = "{EEA64736-3B13-4337-9537-00CBD18581BC}";
	public const string ICMPDifferenceGuid = "{83159DF5-CC3C-4395-950C-EF266281C7F1}";
	public const string ICMPPropertyDifferenceGuid = "{76031D71-DAB3-4E60-9BD1-3844C8385639}";
	public const string ICMPRectGeometryGuid = "{414E4128-ECB1-4D86-8FCE-B21879060C10}";
	public const string ICMPPrimitiveGuid = "{994D5D72-A3C5-42B3-A15D-52623434974A}";
	public const string ICMPGroupGuid = "{789A3A0C-0982-42F9-ADB7-A3559100D3E4}";
	public const string ICMPStackPrimitiveGuid = "{DD5B0615-4D9A-40D9-A2C3-AC4520C04EF9}";
	public const string ICMPLayerGuid = "{4BDAC542-28A8-4DA9-80A8-EF1CED2FCC9B}";
	public const string ICMPPhysicalLayerGuid = "{8BB90CC9-D25F-4A17-85A8-6DF21A0E6E06}";
	public const string ICMPDielectricLayerGuid = "{0817623A-52DC-4EF7-AE7A-14D6EEC0453A}";
	public const string ICMPInnerDielectricLayerGuid = "{BC9BC789-AAA1-4474-8DFC-2ACE73AEC234}";
	public const string ICMPCoverLayerGuid = "{F35FE6B6-DC30-43D8-ACEE-9055026DC438}";
	public const string ICMPDocumentGuid = "{A8334B6F-AD74-44A7-9AD2-7C5F0F988AB3}";
	public const string ICMPComparerBaseGuid = "{9AA03011-A02C-4C1F-BDDE-2D42F1B99985}";
	public const string ICMPDocumentComparerGuid = "{AF41E8F5-B2AE-4FEB-BD75-AB515AA18717}";
	public const string ICMPNetGuid = "{AA453C12-7AD4-4061-8E87-386846308AD2}";
	public const string ICMPSubStackGuid = "{58F13EE2-C2BB-4DA4-ADA3-1A903B1BD195}";
	/// <summary>
	/// Geometry-suffixed names and plain names differ. ICMPArcGeometryGuid and ICMPArcGuid,
	/// declared further down, are distinct strings, so choose the exact name rather than the
	/// closest one.
	/// </summary>
	public const string ICMPArcGeometryGuid = "{BA77630A-2D34-4E55-831A-40B5D01E7E73}";
	public const string ICMPPropertyValueGuid = "{2A6E5783-F8D0-4D9D-85D7-96C7E625E63E}";
	public const string ICMPObjectDifferenceGuid = "{88A46B2F-8B1B-407E-BA4C-F93FD03DDD2D}";
	public const string ICMPObjectDifferenceListGuid = "{630E1B6F-77E5-42F3-9E26-297645A9001F}";
	public const string ICMPNeedExpandObjectDiffCallbackGuid = "{C290AD32-6ACD-49CF-BA09-8A709ACA6A9E}";
	public const string ICMPCollectionPropertyDifferenceGuid = "{C18E7B5F-DED4-41F2-81DD-3C3302885942}";
	public const string ICMPConflictingChangeGuid = "{A585ED54-E3EB-4ECF-832A-63A11186CFE5}";
	/// <summary>
	/// The List-suffixed ICMP entries each hold a value distinct from their element entry. For
	/// example, ICMPNetListGuid and ICMPNetGuid differ, so a list identifier never matches text
	/// equal to the element identifier.
	/// </summary>
	public const string ICMPObjectListGuid = "{60E641C5-FB27-43A7-A19B-68CF5DD948B1}";
	public const string ICMPParameterListGuid = "{9837BFF6-F9DA-4F99-840B-F6C519A9DCFD}";
	public const string ICMPPointListGuid = "{EE0D2E02-076C-4929-89B6-C3E5A335D358}";
	public const string ICMPSegmentGeometryListGuid = "{A547522F-F60D-49A1-84F2-EE2BCEC5E928}";
	public const string ICMPPrimitiveListGuid = "{70AD7348-E7A6-4846-90BE-0303D41E589C}";
	public const string ICMPNetListGuid = "{F7A7C414-62F8-4DFF-915F-BC9AED6173BE}";
	public const string ICMPInterfaceListGuid = "{1806E510-CB08-4099-85CF-506B61B4790E}";
	public const string ICMPCollectionPropertyDifferenceListGuid = "{7EB08628-CBB3-43A1-9A7A-2B3D82BF3436}";
	public const string ICMPStringListGuid = "{5B9E521F-5811-4BD8-9B4B-D9F00074AC2C}";
	public const string ICMPConflictingChangeListGuid = "{58FE08F6-6E3C-46FC-AC81-00F3B39C8054}";
	/// <summary>
	/// There are four property-difference entries: the plain ICMPPropertyDifferenceGuid, the
	/// Collection one earlier in the run, and the Simple and Object ones here. Each is its own
	/// value, and none is derived from another.
	/// </summary>
	public const string ICMPSimplePropertyDifferenceGuid = "{CE5B6019-71C2-419B-A6FC-127DAD32A7E2}";
	public const string ICMPObjectPropertyDifferenceGuid = "{1A2630DB-7E47-4356-B7D7-82DCF60BF5A2}";
	public const string ICMPDocumentChangesGuid = "{73B28081-2FE6-4B3D-AEEB-E51015A8872D}";
	public const string ICMPProjectChangesGuid = "{EC3489F1-F4F2-497F-BA72-8400B46777D4}";
	public const string ICMPCircleGeometryGuid = "{9A78E127-CFE3-4EB1-889B-A76450299492}";
	public const string ICMPRoundedRectGeometryGuid = "{B5AD3994-AC34-41F7-BEEF-EF5455F40A4D}";
	public const string ICMPContourGeometryGuid = "{07D63716-4C27-4CBC-8343-3F1A20B7039C}";
	public const string ICMPCurvedContourGeometryGuid = "{B0895473-549B-4811-9C49-837D55D6CA29}";
	public const string ICMPPolygonGeometryGuid = "{B8344F19-2DA4-4829-A24D-07FB065271FF}";
	public const string ICMPCurvedPolygonGeometryGuid = "{BD2CFF02-8469-412A-9FC3-21DCDD328B88}";
	public const string ICMPStackGeometryGuid = "{FE1A2EC4-6180-474E-9113-9F803E20ADE6}";
	public const string ICMPTrackGuid = "{831C5A21-F31A-432A-910C-68D0541F2713}";
	public const string ICMPArcGuid = "{4680CD51-F886-459A-9F48-A534956E710A}";
	public const string ICMPFillGuid = "{3D33FADA-0A3A-45A4-9D0B-D9B6F2386A00}";
	public const string ICMPRegionGuid = "{FFC8EBFD-FAB1-42DC-B885-E6F53CD09B2A}";
	public const string ICMPPolygonPourGuid = "{8EBFCCAF-004A-4D66-9D86-FAB9B75CC0A3}";
	public const string ICMPViaGuid = "{7DBB4D57-40FA-48CB-BDBA-9054E1614FCB}";
	public const string ICMPPadGuid = "{7636EAF6-ECA5-4EA3-8E58-4055893127EC}";
	public const string ICMPTextGuid = "{1CEB41A0-F18A-42A1-833C-C5C1A04EAB70}";
	public const string ICMPComponentGuid = "{C9DFBE77-CD74-4E42-8E31-BB6FCBF4E71A}";
	/// <summary>
	/// Layer entries appear in two places in the ICMP run: the general, physical, dielectric, inner
	/// dielectric and cover layers earlier, and the specific kinds here, followed by
	/// ICMPLayerStackGuid. All are distinct.
	/// </summary>
	public const string ICMPMechanicalLayerGuid = "{3ADD133B-30DB-47DF-A511-2051937B1DDA}";
	public const string ICMPConductiveLayerGuid = "{3CB9AB30-BFC1-432D-B341-0065F617E002}";
	public const string ICMPCoreLayerGuid = "{09BAD1E1-A901-4D73-880A-EC55D8EF2512}";
	public const string ICMPPrepregLayerGuid = "{99E8D202-973B-4BAB-8A1B-FB81826CA3F7}";
	public const string ICMPSilkScreenLayerGuid = "{1775D5AB-86C1-433E-9081-D91E061628D6}";
	public const string ICMPSolderMaskLayerGuid = "{1C247A31-1299-4AB3-8879-3F7BB11079E4}";
	public const string ICMPPasteMaskLayerGuid = "{98A51E81-61D5-4C7D-89A8-546369C65171}";
	public const string ICMPAirLayerGuid = "{E473E0DD-7783-46E2-85A3-0A943B8A98CD}";
	public const string ICMPLayerStackGuid = "{4D70B8B8-C7C2-4653-8044-9DDC70B1214D}";
	public const string ICMPBoardGuid = "{5B38493C-C59D-48CB-8ACD-C3F42027DDD8}";
	public const string ICMPPCBDocumentGuid = "{2B08ABEC-4F0B-4C0B-8F1B-6AF8C41391AE}";
	public const string ICMPPCBComparerGuid = "{65BB06EE-3827-468D-911C-13F5208CA207}";
	/// <summary>
	/// The comparer names spread across the run are ICMPComparerBaseGuid, ICMPDocumentComparerGuid,
	/// ICMPPCBComparerGuid, this one and ICMPPCBThreeWayComparerGuid. Each has its own value.
	/// </summary>
	public const string ICMPObjectModelComparerGuid = "{D380C389-CC46-4EF1-8F9B-98EE3948A88D}";
	public const string ICMPChangesApplierCallbackGuid = "{54C94E8A-AE5E-4B46-9733-DC39A10F31AD}";
	public const string ICMPPCBChangesApplierGuid = "{8C4BA64B-92AD-44DA-A9A5-6477AC3B1F83}";
	public const string ICMPPCBObjectModelImporterGuid = "{26E021EF-57B1-4339-86B0-6EB8C12744F4}";
	public const string ICMPChangesSerializerGuid = "{A08FB725-3410-4C82-BFA1-663D0AB85142}";
	public const string ICMPPCBObjectsSerializerGuid = "{FB886350-0E98-43B1-B18D-2E9648DA250B}";
	public const string ICMPPCBGeometryConverterGuid = "{07784180-F40C-40E2-8554-C265BC5EF4F1}";
	public const string ICMPPCBChangesGrouperGuid = "{8B7DEC00-7FC2-41CF-A1E9-36A1F4DAF66D}";
	public const string ICMPPCBObjectFinderGuid = "{2800C779-8C3F-4484-BA73-69B2618605CC}";
	public const string ICMPPCBThreeWayComparerGuid = "{58ED747D-F1C7-4C1C-BF0F-4D22862E5B1B}";
	public const string ICMPComparisonServerGuid = "{B80D08EC-ACD8-4AD0-AEFB-E5F6B256B2C9}";
	/// <summary>
	/// The plain IMBA entries that follow form a run of thirteen fields. Do not confuse them with
	/// the IMBASDK or IMBA2SDK fields above, whose names end the same way.
	/// </summary>
	public const string IMBACoreObjectDataModelGuid = "{1295F54F-2865-4DD2-9FF1-FB8E5A36A0AE}";
	public const string IMBASceneObjectDataModelGuid = "{7F00A81F-50FA-40E8-840E-EBD5DE77E042}";
	public const string IMBADocumentDataModelGuid = "{8416E77D-C764-41B4-B768-DCBEF7526476}";
	public const string IMBAParameterGuid = "{F882FC31-B0F6-4AF2-B287-0368052B7636}";
	public const string IMBAParameterListGuid = "{19E33072-937A-4EF4-A1A2-5C6BF68213D3}";
	public const string IMBAIteratorGuid = "{5D4E0DB5-50CB-49D4-B15F-D55865F83EC0}";
	public const string IMBAArrayListGuid = "{0FFA1466-A3E1-4AAF-B7B7-F9FDBF95297E}";
	public const string IMBAPartDataModelGuid = "{0CC4D541-920A-4D2F-B02F-8FC9B8AC942D}";
	public const string IMBASceneObjectIteratorGuid = "{6A4D7644-8CA0-49EF-BA37-DF30646EA987}";
	public const string IMBADataModelFactoryGuid = "{66842EFE-40EB-449C-80BE-5F81B226FEBC}";
	public const string IMBADocumentControllerGuid = "{DFEF96FE-ACFB-4ED7-809F-046B3488A962}";
	public const string IMBAServerDocumentGuid = "{86C0C450-0F4D-44F3-9C3E-E8CB062A0A70}";
	public const string IMBAServerModuleGuid = "{410000DC-8259-47FE-AF62-C89D55329F56}";
	/// <summary>
	/// The Draftsman entries that follow form the second-largest run, with 36 consecutive fields
	/// all prefixed IDraftsman. Item-suffixed and View-suffixed names are mixed throughout the run.
	/// </summary>
	public const string IDraftsmanDocumentItemGuid = "{444B3801-88F0-4366-870C-51C5281EA97C}";
	public const string IDraftsmanDocumentViewGuid = "{42C14CBD-31F7-4A8D-9E08-572F0FA3CF8A}";
	public const string IDraftsmanDocumentPageGuid = "{FFA436C3-1074-47BE-973C-C6E8F9F77734}";
	public const string IDraftsmanDocumentDataGuid = "{6298C25A-25FE-4C80-957F-DD24D4D08A0C}";
	public const string IDraftsmanServerInterfaceGuid = "{5E571EE2-484D-4EDD-A45D-E4455E5137D5}";
	public const string IDraftsmanAssemblyViewGuid = "{7415D17A-87A3-476A-B195-2824E0948B59}";
	public const string IDraftsmanBillOfMaterialsTableGuid = "{F5CAB54C-62FD-4FE6-8432-E0A0D10ED511}";
	public const string IDraftsmanComponentViewGuid = "{B9A9FB79-47D9-4B52-AA95-64EACB9DE09B}";
	public const string IDraftsmanCounterHoleViewGuid = "{E6E5B26E-89C4-4C3D-9FDF-F6BDC3C8AD6D}";
	public const string IDraftsmanBoardDetailViewGuid = "{AFB1E6E4-B0CF-4146-B2B4-1E3C8C222168}";
	public const string IDraftsmanDrillTableGuid = "{2DF97EAE-4D61-4A1F-8307-5EFD879B9267}";
	public const string IDraftsmanDrillViewGuid = "{038807DE-031A-47AB-9358-167A8FE01158}";
	public const string IDraftsmanFabricationViewGuid = "{0B036F67-EC4C-4961-8AF9-5AC24C20126C}";
	public const string IDraftsmanLayerStackLegendGuid = "{D846B14C-72F3-4797-9360-B19C4A00588F}";
	public const string IDraftsmanRealisticViewGuid = "{8B8EBB95-70BE-4F26-ACBD-7BDAC7FB4BE7}";
	public const string IDraftsmanRegionViewGuid = "{00902606-4004-49D5-BB64-988919872ED2}";
	public const string IDraftsmanSectionViewGuid = "{CCDF91B4-BA86-44AA-BEE3-A6AFF711F534}";
	public const string IDraftsmanTableItemGuid = "{6302D461-1627-4BF5-95A1-59717B46250B}";
	public const string IDraftsmanIsometricViewGuid = "{851BFF90-EE69-4D56-84D8-6F6921DBB30A}";
	public const string IDraftsmanCalloutItemGuid = "{714B96DD-C9AE-4C03-A1A3-9199EEB98A1F}";
	public const string IDraftsmanCommentsThreadItemGuid = "{EE801393-9227-47B3-B2B7-1F02251F4A13}";
	public const string IDraftsmanArcItemGuid = "{8082CC0D-7932-41F1-8350-1FF5BD229A25}";
	public const string IDraftsmanCircleItemGuid = "{8319BECC-F201-4CC5-89E2-B3916A69C702}";
	public const string IDraftsmanLineItemGuid = "{8E919014-211A-4E69-8576-6C34A9295BD9}";
	public const string IDraftsmanPictureItemGuid = "{8BD72283-1CEA-46B5-95E7-0B58D5FC6218}";
	public const string IDraftsmanRectangleItemGuid = "{D2F6890C-1717-4CEF-85EE-D7188DA7B477}";
	public const string IDraftsmanRegionItemGuid = "{29CC327E-2AAC-4457-9D3C-428517C15348}";
	public const string IDraftsmanTextItemGuid = "{8B9C37BC-82F2-4A23-A76B-D87B94B39905}";
	public const string IDraftsmanNoteItemGuid = "{A81C143A-58F2-456A-BF64-4DA4D5416AA1}";
	public const string IDraftsmanCenterMarkItemGuid = "{A9EA2824-AC42-4EC4-9A21-33AFB9554E57}";
	public const string IDraftsmanDatumFeatureItemGuid = "{6F7F150A-29DF-4B5E-9D82-956258E0D5E0}";
	public const string IDraftsmanFeatureControlFrameItemGuid = "{BCD014E6-4903-4DCC-BF50-AD2DF2E05698}";
	public const string IDraftsmanSurfaceFinishItemGuid = "{79471B07-563D-4997-B66E-81888E91FE87}";
	public const string IDraftsmanConnectionTableGuid = "{15FC9E40-B554-4693-B894-B894D6B3ABC8}";
	public const string IDraftsmanLayoutDrawingViewGuid = "{26D8C153-FAC6-42A6-A194-44B8DA4CFF87}";
	public const string IDraftsmanWiringDiagramViewGuid = "{0FB2FA25-4AC6-43FA-9427-7F303644F000}";
	/// <summary>
	/// IUserProfileListGuid is declared apart from IUserProfileGuid, which sits among the Comment
	/// entries. The two values are unrelated.
	/// </summary>
	public const string IUserProfileListGuid = "{DBBED8C5-0BAD-4B20-91D6-D23EA76CD786}";
	public const string INotificationCallBackDotNetGuid = "{7A5B2BBA-1251-45D6-A3AE-2D2925D8526E}";
	public const string IOutputValuesGuid = "{BB3EE9D4-4CE3-4337-BC81-67F900273B90}";
	/// <summary>
	/// IGeneratedPage2Guid and IOutputGenerator2Guid are standalone entries whose values differ
	/// from IGeneratedPageGuid and IOutputGeneratorGuid. Code that needs both forms must refer to
	/// each constant by its own name.
	/// </summary>
	public const string IGeneratedPage2Guid = "{47B60C9B-82EC-4847-B057-6163280F0798}";
	public const string IOutputGenerator2Guid = "{6ED39476-3506-4436-A36F-9092135AB986}";
}

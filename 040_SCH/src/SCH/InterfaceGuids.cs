/*
 * Holds a flat table of public string constants, each pairing an interface name with a GUID
 * written as 32 hexadecimal digits in 8-4-4-4-12 groups inside braces. It has no methods, fields
 * with state, or setup order: every member is a compile-time const, so callers read a value
 * directly and the compiler copies the literal into the calling code. Entries come in runs that
 * share a name prefix, such as ISch, IIbis, ISupplier, IPartChoice, ISchHarness, IGeometry and
 * ISim. Numbered names such as IModelEditor2 and IModelEditor3 each carry their own value rather
 * than reusing the unnumbered one.
 */
namespace SCH;

/// <summary>
/// Class holding all interface guid values.
/// </summary>
public static class InterfaceGuids
{
    /// <summary>
    /// Each value is 38 characters long: 1 opening brace, then 8, 4, 4, 4 and 12 hex digits with 4
    /// hyphens between them, then 1 closing brace, giving 1 + 32 + 4 + 1 = 38. This braced layout
    /// is the "B" format that Guid.Parse and Guid.ParseExact(value, "B") accept. Guid.ToString("B")
    /// writes hex digits in lowercase, while these literals use uppercase, so an ordinal string
    /// comparison with a formatted Guid fails even when the GUIDs are equal. Compare parsed Guid
    /// values, or use StringComparison.OrdinalIgnoreCase.
    /// </summary>
    public const string IInterruptManagerGuid = "{D2C5E80C-A28F-4FEA-BD3D-A6FA75F83DF9}";
    public const string IEmbeddedMemoryGuid = "{C91AE40E-DED2-4784-9777-0DEEF3861DD8}";
    public const string IEmbeddedMemoriesGuid = "{FFA8C6C4-CEB5-499C-8296-E43E41B3C89D}";
    /// <summary>
    /// Because these are const rather than static readonly, another assembly that reads one gets
    /// the literal compiled into its own code. If a value here changes, that assembly keeps the old
    /// value until it is rebuilt against this one. Changing a published value therefore only takes
    /// effect everywhere after every consumer has been recompiled.
    /// </summary>
    public const string IEmbeddedMemoryManagerGuid = "{24EB079B-2B8E-4CCB-BAC4-86F48861DD5F}";
    public const string IToolchainManagerGenericOptionDlgGuid = "{FBD56A4D-8F16-4F49-80F5-67B15198D49B}";
    /// <summary>
    /// Every constant name is the interface name followed by the suffix Guid. Code that builds a
    /// constant name from an interface name, or the reverse, can rely on adding or removing that
    /// suffix.
    /// </summary>
    public const string IToolchainManagerConfigurationListenerGuid = "{EC34BE57-1365-4A57-A8A0-41A71F477F56}";
    public const string IToolchainManagerOptionDlgGuid = "{10FEF1F2-0C65-4347-B823-35829D8B0432}";
    /// <summary>
    /// Declaration order has no effect on any value. Consts are resolved by name at compile time,
    /// so entries can be reordered or regrouped without changing what any caller sees. Renaming an
    /// entry, however, breaks every caller that refers to the old name.
    /// </summary>
    public const string IStageCreatedListenerGuid = "{5044A31F-143F-42DB-B7CB-81F78EE6BA46}";
    public const string IStageStateListenerGuid = "{2DB1434E-294E-40FF-90EC-C95B895BCC71}";
    public const string IToolchainManagerGuid = "{1407078A-B20B-4976-B736-BEA8E4CA15A8}";
    /// <summary>
    /// The sync and non-sync stack names hold different values. A caller that must accept either
    /// interface has to check both constants; matching one does not cover the other.
    /// </summary>
    public const string IEmbeddedStackSyncGuid = "{09EF5304-8B34-4B93-835C-5C05C6223DA4}";
    public const string IEmbeddedStackGuid = "{44A30DBE-4BD6-4D45-9C75-D214D8DF708E}";
    public const string IMemoryDownloaderGuid = "{0D45E93A-DF8F-4B29-9689-DFB8909FA2C0}";
    public const string IEmbeddedModuleGuid = "{0E3D36F4-5341-4785-9A41-615F9E3CC247}";
    /// <summary>
    /// The ISch run starts here. It mixes container, graphical-object, text and group names, and
    /// each name has its own literal. Because every member is const, any of them can appear where
    /// C# requires a constant expression, such as an attribute argument or a case label in a switch
    /// on a string.
    /// </summary>
    public const string ISchBasicContainerGuid = "{2ACD6248-23E0-4175-A734-3AFE3D5BDA65}";
    public const string ISchGraphicalObjectGuid = "{79FAF40A-C417-4229-998F-7E2F9DD04C2A}";
    public const string ISchLabelGuid = "{8244E83D-FC57-4C3E-8612-F2AB672B1149}";
    public const string ISchComplexTextGuid = "{766A923C-04BB-42EE-B0AB-09E513186400}";
    public const string ISchParametrizedGroupGuid = "{A2D983B2-564B-4D79-AAE4-37186F359309}";
    public const string ISchRectangularGroupGuid = "{A713790D-055E-467A-AA52-717BD046B91E}";
    /// <summary>
    /// ISchDocument and ISchDocument2, declared further down, hold different values. A switch or
    /// dictionary keyed by these strings treats them as separate cases, so code that handles both
    /// must list both.
    /// </summary>
    public const string ISchDocumentGuid = "{1011CD37-AD0B-49F0-B6E3-272FECDB7C0E}";
    public const string IComponentPainterViewGuid = "{CBE63AB1-B0DA-4E5D-9AA1-9A14D53171FF}";
    /// <summary>
    /// The primitive shape names in this run (arc, line, circle, rectangle, polygon, wire, bezier
    /// and others) each map to a single literal. An object that answers to more than one of these
    /// names needs one lookup per name, because no value here is shared between two shape names.
    /// </summary>
    public const string ISchArcGuid = "{873AC957-C4D2-455A-86C3-F60C085E4186}";
    public const string ISchLineGuid = "{4DA46779-5161-40FE-9C4F-79B393FD362D}";
    public const string ISchBusEntryGuid = "{773D5337-D1D2-407A-A3E2-A47B6866E27C}";
    public const string ISchCircleGuid = "{A1555C6F-2344-4A25-A87C-F0ECB3454C0C}";
    public const string ISchDirectiveGuid = "{E89447E8-20A0-4AFA-A413-ADC1575691F2}";
    public const string ISchPowerObjectGuid = "{0153229B-2CB2-41E2-90DF-C99A747B4279}";
    public const string ISchParameterGuid = "{5E1BEDDF-C4C8-46C1-BDB6-650C64262579}";
    public const string ISchRectangleGuid = "{0F4CD403-AE47-4C2B-8904-BE799C275BCE}";
    public const string ISchCollapsibleRectangleGuid = "{EE271AF5-B762-49F2-9B48-7AE25DE5FD88}";
    public const string ISchTextFrameGuid = "{7CFBCED3-B94D-46C7-990C-31B2FF32A136}";
    public const string ISchSheetEntryGuid = "{DC121310-702F-4E60-A970-6DE079B3ACE7}";
    public const string ISchSheetSymbolGuid = "{A14C922B-6055-4F14-9BA1-E19ED72E31F8}";
    public const string ISchPolygonGuid = "{84021242-90F1-4E18-90F0-99EA8E38E575}";
    /// <summary>
    /// ISchBasicPolyline and ISchPolyline, declared further down, are separate entries with
    /// separate values. Code that accepts either must test both strings or both parsed Guids.
    /// </summary>
    public const string ISchBasicPolylineGuid = "{3E7E1CD7-98AD-4581-BFDC-20D0DA1A88CC}";
    public const string ISchWireGuid = "{567CC2E3-38CF-4742-8794-70C03B717091}";
    public const string ISchParameterSetGuid = "{0DA91C40-A4C9-4147-9936-F59705D3BD65}";
    public const string ISchBezierGuid = "{F7C22182-F6C2-4392-A8F7-BD9B4DCF26F5}";
    /// <summary>
    /// The hit-test, iterator and designator entries follow the same format as the shape entries. A
    /// string switch over these constants matches exactly, character by character, so a lowercase
    /// or brace-free form of the same GUID will not reach its case.
    /// </summary>
    public const string ISchHitTestGuid = "{328AF7D7-2B9A-4AF4-810E-37EC18E05E8A}";
    public const string ISchIteratorGuid = "{F68BE4A0-130B-4552-A273-20E8420210DB}";
    public const string ISchDesignatorGuid = "{EC2EDF82-7240-4CDA-BC3C-852ABC487B33}";
    public const string ISchMapDefinerGuid = "{378FDDE3-B5FC-407B-A1D4-2D26B0164555}";
    public const string ISchModelDatafileLinkGuid = "{FDBADFF2-C17E-45A3-9DA8-405C8F233CA1}";
    public const string ISchImplementationGuid = "{D9FAC7C2-2E26-4C33-BA7F-9A4184D70F17}";
    public const string ISchComponentGuid = "{176E4210-AE60-445E-9BF2-A57815DC9EAF}";
    public const string ISchSheetFileNameGuid = "{BEB45AB4-2A15-4853-AB16-01A4D5321EBE}";
    public const string ISchSheetNameGuid = "{80BFA79E-CF63-4584-A598-7C68E3D14DA0}";
    /// <summary>
    /// ISchLibraryRuleChecker and ISchLib sit next to each other but have unrelated values. Their
    /// order in this table implies nothing about how the two interfaces relate.
    /// </summary>
    public const string ISchLibraryRuleCheckerGuid = "{B86C4BEC-B64A-42D3-B4A6-49DCF18CE3E1}";
    public const string ISchLibGuid = "{E20CA9EE-7306-4739-91A1-677BD59C2F04}";
    /// <summary>
    /// IConnection and IConnectionsArray form a single item and collection pair, and each has its
    /// own value. Code that checks for the collection interface does not match the single-item one.
    /// </summary>
    public const string IConnectionGuid = "{2BFD698C-DDA6-41FD-9248-ABACCB0EA247}";
    public const string IConnectionsArrayGuid = "{DA3C00CC-06B7-45C3-B949-C51E25C402BA}";
    public const string ISchSheetGuid = "{7F17C746-17FF-47FA-B636-EF96692869C3}";
    /// <summary>
    /// ISchFontManager and ISchFontManager2 hold different literals. A consumer that handles both
    /// must test for each of them separately.
    /// </summary>
    public const string ISchFontManagerGuid = "{B2555CD1-842B-4D7E-9BF4-87160C7874C8}";
    public const string ISchFontManager2Guid = "{8F98C2DF-7A87-417B-955B-84B07152C12A}";
    public const string ISchRobotManagerGuid = "{390952FE-7B58-4087-A6FD-6F2B3C5595F4}";
    public const string IGridSettingGuid = "{5A7D4653-25BB-4CFC-B942-EB14E40ED34E}";
    public const string ISchPreferencesGuid = "{F67F4A80-7A54-4E92-A06B-59C08FE72553}";
    /// <summary>
    /// This run covers the component painter, metafile painter, component info and document painter
    /// view names. IComponentPainterView, declared earlier, and IComponentPainterView2 here are
    /// separate entries with separate values.
    /// </summary>
    public const string IComponentPinSelectionListenerGuid = "{C9CDF382-5879-4AE5-9461-0389815D3108}";
    public const string IComponentPainterView2Guid = "{49272833-21F7-418F-8964-5BD5D101A26D}";
    public const string IComponentMetafilePainterGuid = "{E9F5AAD6-0DDD-4340-A079-951FC11E5170}";
    public const string IComponentInfoGuid = "{60D445EF-4DD0-4F8C-A504-451AF69654D4}";
    public const string ILibCompInfoReaderGuid = "{8B8927AD-21F3-4924-9E9D-DFDB52369726}";
    public const string IDocumentPainterViewGuid = "{C87A8825-AD04-4C86-8DEC-5352A3AC3625}";
    /// <summary>
    /// ISchServerInterface sits between unrelated entries. Its place in the file carries no
    /// meaning, since const lookup is by name alone.
    /// </summary>
    public const string ISchJunctionConvertSettingsGuid = "{4BC006EC-B5D6-4498-A243-498627CC1107}";
    public const string ISchServerInterfaceGuid = "{3E4C887F-1547-445E-A912-A85213A54D37}";
    public const string ISchEllipticalArcGuid = "{14C5EC56-E59A-4A03-9FD4-FE7648F834D8}";
    public const string ISchPieGuid = "{AD2FBCA7-ABA7-4638-BB4D-B14323B8FC7A}";
    public const string ISchConnectionLineGuid = "{2BA73187-8DB6-452D-B6B1-4E3F96099FFC}";
    public const string ISchEllipseGuid = "{50286CCC-CFCB-4CB6-98AE-A573995272D8}";
    public const string ISchErrorMarkerGuid = "{69CB1A0E-3ACF-48B8-9EEC-1F56B1C7C723}";
    public const string ISchJunctionGuid = "{2D44EFF1-DC24-4D45-96EF-3BC9274ECC11}";
    public const string ISchNoERCGuid = "{B5F4DBCA-DB59-4497-9F0D-21C987891BA3}";
    public const string ISchNetLabelGuid = "{878D5807-5BD7-433B-93E4-70F8BF11EE8D}";
    public const string ISchCrossSheetConnectorGuid = "{58C5A7F9-78FC-4421-AD82-D87206A5EE61}";
    /// <summary>
    /// ISchHarnessConnectorType is declared here, apart from the ISchHarness run further down. A
    /// search for harness-related constants must cover both places.
    /// </summary>
    public const string ISchHarnessConnectorTypeGuid = "{D01835D8-A239-4F0D-B4E3-443CC6EE16B3}";
    public const string ISchHyperlinkGuid = "{E3F67C97-8609-46A6-BDAB-0E946957A25B}";
    public const string ISchCompileMaskGuid = "{58FAE3C5-87E2-46CA-BDC9-C2B33BC40350}";
    public const string ISchRoundRectangleGuid = "{C2804104-19C1-41D1-84DE-49E979E9443D}";
    public const string ISchImageGuid = "{B18E2720-98D7-469D-AA7D-D1BBACFA4F84}";
    public const string ISchNoteGuid = "{C6800679-949B-47A9-A339-F7A341D7F37B}";
    public const string ISchRichTextDocumentGuid = "{8F6906A1-572B-4C86-A3BF-B5E2FD2315AB}";
    public const string ISchRTFLinkGuid = "{1093A649-0FF6-40E5-858A-4F20A832F57A}";
    /// <summary>
    /// The high-level code entry and symbol names here, and the routine and memory names further
    /// down, are spread across the file. Each keeps its own value regardless of where it is
    /// declared.
    /// </summary>
    public const string ISchHighLevelCodeEntryGuid = "{82CA5A5E-9F24-4A40-B872-6BEACAF1AD56}";
    public const string ISchHighLevelCodeSymbolGuid = "{AB6E9D62-F691-4B95-A74A-417E6183E4D6}";
    public const string ISchHarnessConnectorGuid = "{3984B398-AEE9-485E-BF17-E9287719356C}";
    public const string ISchHarnessEntryGuid = "{8D133860-FBDF-4FDD-9E69-6C22835AD513}";
    public const string ISchPortGuid = "{5C9D8CBE-F71A-45EA-81D7-CAB5E2CE488C}";
    public const string IHarnessTypeHolderGuid = "{212E1E31-9950-47A0-8EA7-5BEEFC417AA5}";
    /// <summary>
    /// The symbol, template, polyline and collapsible polygon entries continue the ISch shape run.
    /// ISchCollapsiblePolygon and ISchCollapsibleRectangle, declared earlier, have different
    /// values.
    /// </summary>
    public const string ISchSymbolGuid = "{ACF67F12-6B94-4EA7-B2D1-44284B7EC82E}";
    public const string ISchTemplateGuid = "{5B04BDD7-01C7-4A79-9FA7-7D9E0482AEA6}";
    public const string ISchPolylineGuid = "{6AA95A00-601D-4BD4-937F-5FDC84CD7939}";
    public const string ISchCollapsiblePolygonGuid = "{69D0EB69-BF32-450C-BE16-B820D8A43109}";
    public const string ISchBlanketGuid = "{6B76751E-D6D8-405E-877E-B00918F0630B}";
    public const string ISchBusGuid = "{42E6F345-C330-4EEA-AC31-55703AB09C5C}";
    public const string ISchProbeGuid = "{D752C94F-1E82-4E38-B898-F317CEB56B9D}";
    /// <summary>
    /// ISchDrawableDocument and ISchDocument are separate entries with separate values. A handler
    /// written for one will not match the other through a comparison on these strings.
    /// </summary>
    public const string ISchDrawableDocumentGuid = "{503ABCE7-3B62-4DB3-9B0A-5356F81A2757}";
    public const string ISchPinGuid = "{DB134758-FAE5-4C17-AD5B-A76E88DE4985}";
    /// <summary>
    /// The IOpenBus run has port, link, port collection, component, document and pin group names,
    /// with ISchOpenBusGroup between them. Each has a distinct literal, and ISchOpenBusGroup keeps
    /// the ISch prefix even though it sits in this run.
    /// </summary>
    public const string IOpenBusPortGuid = "{D31C4276-91D4-42CC-8397-B11656E7FFEC}";
    public const string IOpenBusLinkGuid = "{C9BA8715-E6F0-4A61-943E-3B1829F66D9E}";
    public const string IOpenBusPortCollectionGuid = "{91F5BDFF-BD37-45AA-9000-8ED96902A4D6}";
    public const string IOpenBusComponentGuid = "{D49DA60A-F4A9-423B-9D7A-50A877617A13}";
    public const string ISchOpenBusGroupGuid = "{747C3733-FC47-491B-B40C-C2B4ECED99A8}";
    public const string IOpenBusDocumentGuid = "{820717B6-12F8-4D8F-B59B-C2ACA9FD8D5F}";
    public const string IOpenBusPinGroupGuid = "{1D1AF59D-5E17-47B7-9F9F-BFC0209DD0A7}";
    /// <summary>
    /// The model and report names start here. IModelEditor, IModelEditor2, IModelEditor3 and
    /// IModelEditor4, declared further down, each have a separate value, so a lookup for one never
    /// returns another.
    /// </summary>
    public const string IReportParametersGuid = "{4DDDDE4E-2789-455B-A991-4E35EC89FD43}";
    public const string IModelEditorGuid = "{B384FBF0-5441-4222-BC6B-38178DCB3E51}";
    public const string ILibraryComponentGuid = "{DE95F829-EFCE-4125-BF60-9EE1D1BF0779}";
    public const string IModelGuid = "{9BFFFD4A-3539-40AA-BF7A-AB7BFAE08AF4}";
    public const string IImplementationFileGuid = "{BB553DB6-04D7-4FED-8690-7C4630C3B9A7}";
    public const string IModelDatafileGuid = "{D07CE7EF-C253-4727-A819-FD357DFFDB9E}";
    /// <summary>
    /// IServerModel and IServerModel2, declared further down, are two separate entries. Code that
    /// handles either one must check both constants.
    /// </summary>
    public const string IServerModelGuid = "{6E26E045-860E-4266-93CE-976E124DE40F}";
    public const string IReportTableInfoGuid = "{72486F19-B480-4815-BB36-80516723E776}";
    public const string ILibObjectReportInfoGuid = "{FB803B43-F3C2-4476-99C2-273BEA7A1C02}";
    public const string ILibObjectIteratorGuid = "{49287D38-B57F-4198-A592-89E795A15FA0}";
    public const string IModelEditor2Guid = "{23527D3A-FCA5-4157-8582-E7C3BA2A031F}";
    public const string IModelEditor3Guid = "{8C4CF51C-D505-49C1-9488-AE79036D39A2}";
    /// <summary>
    /// The model editor selection listener here and the selection manager and controller further
    /// down are separate entries. Each value is a standalone string with no link to the others.
    /// </summary>
    public const string IModelEditorSelectionListenerGuid = "{4C60FE07-039E-4F0F-AFEE-6BB9EF2984BC}";
    public const string IHighlightedModelEditorGuid = "{4A8AB6D5-72AA-46F6-962A-248F549D0AB6}";
    public const string IModelTypeGuid = "{11BB275A-A45F-48EB-B669-4DAD027ED4AA}";
    public const string IModelDatafileTypeGuid = "{86EEBB30-1C59-4CD8-BD5C-4A5C4300F105}";
    public const string IModelTypeManagerGuid = "{54EEF3EC-8B6C-4EE0-9B5B-0F0530AAEA80}";
    /// <summary>
    /// The library manager and report entries in this run follow the same braced format. Any of
    /// them can be turned into a System.Guid with Guid.Parse when a Guid-typed API needs it.
    /// </summary>
    public const string IIntegratedLibraryManagerGuid = "{728C6C7F-6086-4A6C-9390-999A191E261F}";
    public const string IDeviceSheetManagerGuid = "{CCAC69F9-3E85-4CCC-A5EF-D518E4F3853A}";
    public const string ILibObjectReportPaintGuid = "{DDE5327B-9DB8-41F2-BCE9-4E29AEA1D8B5}";
    public const string ILibraryReportInfoGuid = "{6F51EE32-2AC2-4873-918A-15542AABFA0F}";
    public const string ILibraryReportExternalSettingsGuid = "{FA1F4722-0083-49D0-842A-CE6D9CFACBBF}";
    public const string IGetLibraryReportInfoGuid = "{20D3889A-48A4-40D4-93E8-866EDEAF4F87}";
    public const string IGenerateReportGuid = "{9485BA5F-9AF9-492A-8384-9D5B3C311B34}";
    /// <summary>
    /// The device-related run starts here and covers device information, channels, BSDL objects,
    /// JTAG ports, breakpoints, scan pins, boundary cells and similar names. Several names differ
    /// only in letter case, such as IJtagPort and IJTagDevice. C# identifiers are case-sensitive,
    /// so a reference must match that spelling exactly.
    /// </summary>
    public const string IDeviceInformationGuid = "{B4784220-6690-49DB-B49F-9649C8E03DC9}";
    public const string IDeviceChannelGuid = "{91836DA5-43CD-486A-9750-3DF6986D4E11}";
    public const string IBSDLObjectGuid = "{21FF59F7-ADA4-44FD-9375-67F4FF084635}";
    public const string IDeviceGuid = "{9D4E5CAA-8C93-4F6A-BC22-BBB4936AE74E}";
    public const string IJtagPortGuid = "{DBD74F4F-61E3-49A9-AC3D-0AB190D20DAD}";
    /// <summary>
    /// ISoftBreakpoint, INexusBreakpoint and IHardBreakpoint, declared further down, are three
    /// separate entries with three separate values.
    /// </summary>
    public const string ISoftBreakpointGuid = "{21A4E9DE-0232-4CA0-9704-D6995D73847A}";
    public const string IBSDLEntityGuid = "{E659B745-5AFE-401A-84B6-5303317867E9}";
    public const string IScanPinGuid = "{0B50A87B-F171-4101-B1BE-912E47861CDC}";
    public const string IPinMappingGuid = "{0462B221-0094-44E8-80AD-4122EF249DA1}";
    public const string IBoundaryCellGuid = "{FA3D51EC-CADC-427A-8450-1E9DBB3D111E}";
    public const string IInstructionOpCodeGuid = "{1E4A83E2-6726-4666-B9F5-4DD44A5AB1E5}";
    public const string IRegisterAssociationGuid = "{767A1C0D-51C7-4012-BED2-EE36664D46AC}";
    public const string IDeviceIOStandardGuid = "{BA55623D-FDBC-4081-9B4E-054B06630B3D}";
    public const string IDevicePinGuid = "{0C05CB76-F99F-47E0-AF01-A19F2481DAF7}";
    /// <summary>
    /// IJTagDevice and IJTagChannel use a capital T, while IJtagPort, IJtagParallelPort and
    /// IJtagUsbPort use a lowercase one. The names must be copied as written for the code to
    /// compile.
    /// </summary>
    public const string IJTagDeviceGuid = "{D975DDA2-C3D3-4E25-8022-700D5DC68D38}";
    public const string IJTagChannelGuid = "{EA29E3D3-A438-4AEF-BE17-C7DF750E7F27}";
    /// <summary>
    /// The SPI, SPROM and GPIO channel entries sit beside the JTag channel entry. A consumer that
    /// accepts any channel kind must check each of these constants.
    /// </summary>
    public const string ISPIChannelGuid = "{DCC581E0-3B30-4A9E-AC76-60391F94E3BC}";
    public const string ISPROMChannelGuid = "{451A2ED5-2F04-46B5-8A75-A1EB94F516C8}";
    public const string IGPIOChannelGuid = "{F72BAA69-D511-49D6-8F86-DEA0329DC634}";
    public const string INexusDeviceGuid = "{AA89294F-5FAD-4D00-8DA2-9BAE075286B2}";
    /// <summary>
    /// IProcessFlow and IProcessFlowRunner are declared here. IProcessFlowInternal,
    /// IProcessFlowCustomEventsOnly and ISoftwareProcessFlow come further down with their own
    /// values, so handling every process-flow name means listing all five.
    /// </summary>
    public const string IInstrumentViewGuid = "{06F6B65B-9D4E-4559-898F-FFC2BCFC3331}";
    public const string IProcessFlowGuid = "{CB2F196D-0055-45FE-B847-90380C7FD6AC}";
    public const string IProcessFlowRunnerGuid = "{DDDEAAA0-0FC5-4AD9-A605-698B097DC01E}";
    public const string IPercentCallbackGuid = "{AC86E527-3157-4CCC-8CA4-DB80A09A6F72}";
    public const string INexusDriverGuid = "{BC413163-23D8-4A8B-A1B9-4258D1F39AB4}";
    /// <summary>
    /// The memory space, processor register and Nexus entries continue the device run.
    /// INexusDriver, INexusDevice and INexusCore are separate entries, each with its own literal.
    /// </summary>
    public const string IMemorySpaceGuid = "{B4D2FAD7-C43E-412D-AEB0-B289D481522A}";
    public const string IProcessorRegisterGuid = "{06510BE2-46EE-4D1F-AED9-51EEA4DD4AC9}";
    public const string INexusBreakpointGuid = "{AC357379-C557-44C1-895F-B1868544E850}";
    public const string ISPIDeviceGuid = "{4FB3309A-2B0B-4BA0-B5D1-0599306B6394}";
    /// <summary>
    /// This run holds the bit-level channel, parallel, USB and proxy port, test dongle and Jlink
    /// entries. IJtagParallelPortChannelMapping is a separate entry from IJtagParallelPort and does
    /// not share its value.
    /// </summary>
    public const string IBitLevelJTagChannelGuid = "{01B0B7A8-35E2-41C3-848E-A5CB5EFEF283}";
    public const string IJtagParallelPortGuid = "{DC8646B9-62FA-486B-9957-FB2503D8C56F}";
    public const string IJtagUsbPortGuid = "{AA114DC9-ED7C-466F-9C2D-4920C63732F2}";
    public const string ITestDonglesGuid = "{8589540B-891D-4CE0-B75E-10338A3E4025}";
    public const string IJtagProxyPortGuid = "{DC2E1616-3D10-4579-A6D9-79C33BE4CE89}";
    public const string IJlinkDriverGuid = "{342BAE01-BA92-4926-9F0A-60FC670EF8D8}";
    public const string IJlinkPortGuid = "{3AA04157-0CF0-43CE-9A46-0BA664E94804}";
    public const string IJtagParallelPortChannelMappingGuid = "{88407BD8-271F-403A-9341-AE7C3A9B84E8}";
    /// <summary>
    /// The device processor and memory information entries are paired with logical and architecture
    /// section names. Each of the three memory-related names has a distinct value.
    /// </summary>
    public const string IDeviceProcessorInformationGuid = "{4594B6B2-8E3A-48B9-AD5C-3F9A0306C4EB}";
    public const string IDeviceMemoryLogicalSectionGuid = "{661BF72C-49E9-4B0C-B6B6-4976BDB106B9}";
    public const string IDeviceMemoryArchitectureSectionGuid = "{CB579B8C-25C1-41B6-874F-156F3135229E}";
    public const string IDeviceMemoryInformationGuid = "{55933B24-CA0C-40AC-A60A-E425359FE792}";
    public const string IHardBreakpointGuid = "{17B4B945-E02C-47A5-AD82-AD8CCB0E29EC}";
    /// <summary>
    /// The debug, generic device, family and driver manager names are grouped here. Like every
    /// other member, each is public and const, so any assembly that references this one can use
    /// them in constant expressions.
    /// </summary>
    public const string IDeviceDebugManagerGuid = "{12A4AFC9-D5E7-451F-8664-CFA283A1BC94}";
    public const string IGenericDeviceManagerGuid = "{BADBEA07-539A-4892-8751-BC61B854B53F}";
    public const string IDeviceFamilyGuid = "{51491978-68EF-4ACF-8053-65529B962999}";
    public const string IDeviceFamilyManagerGuid = "{71967780-E767-4716-9FEB-59ADCAEFD585}";
    public const string IDeviceManagerGuid = "{09ACDAA3-C4E9-471B-920F-CBAC4FB91AB5}";
    public const string IDriverManagerGuid = "{B392B5D1-03A4-45D6-95A0-0286E05DE6CA}";
    /// <summary>
    /// The Nexus workbench and link entries follow. IDeviceLink and IHardDeviceLink are separate
    /// entries, and so are IProjectLink and IPCBProjectLink.
    /// </summary>
    public const string INexusWorkbenchGuid = "{B91037A9-C63B-47CB-86C0-7A91D640EDB5}";
    public const string INexusCoreGuid = "{C3D3669B-17F2-450B-B2D3-B4E7160AAD2C}";
    public const string IDeviceLinkGuid = "{29D98C08-A6EF-4E40-B193-55019C940EAA}";
    public const string INexusPortGuid = "{723E7BA8-76B5-4CE0-AB0E-CE69A2F956A9}";
    public const string IProjectLinkGuid = "{6D47A7EA-B424-475C-A373-FED33F89F360}";
    public const string ISchComponentLinkGuid = "{334222FA-40FA-4F23-8BB3-5ACEC56F2665}";
    public const string IPCBProjectLinkGuid = "{A2E9C0EB-F0D3-4029-8AD7-6457FD85A00F}";
    public const string INexusWorkbenchPreferencesGuid = "{8AC8F097-BBCA-469E-96D1-BAA58DAB888E}";
    public const string IHardDeviceLinkGuid = "{B33B5C89-4683-49E6-8143-AD2639770715}";
    public const string INexusDevicesViewGuid = "{F4842B39-2B88-4B53-8E83-2D1183777BF0}";
    /// <summary>
    /// The ISupplier run covers source relationships, carts, categories, parametric filters, search
    /// errors, statistics and results. The singular and plural forms, such as
    /// ISupplierParametricFilter and ISupplierParametricFilters, are separate entries with separate
    /// values.
    /// </summary>
    public const string ISupplierSourceRelationshipGuid = "{C127246C-2348-4F30-AE94-88E180FA43CD}";
    public const string ISupplierCartGuid = "{5782BAD8-DA14-4E54-A8BD-3CA97907C9E4}";
    public const string ISupplierCategoryGuid = "{D91CA4AB-2DDF-49BA-B4BF-EB1EFB4A7C63}";
    public const string ISupplierParametricFilterGuid = "{53E257F5-768C-462D-9358-92003AA802BA}";
    public const string ISupplierParametricFiltersGuid = "{FB15D7CB-4A71-4F6D-B22E-6D04510D8898}";
    public const string ISupplierSearchErrorGuid = "{0E5732AF-C889-40A2-8A49-E48C111E4356}";
    public const string ISupplierSearchStatisticsGuid = "{26E70BB1-E21F-44DE-9A2D-9E3720915065}";
    public const string ISupplierSearchResultsGuid = "{AA500CCE-6367-4369-8D68-092541CE8F02}";
    public const string ISupplierParameterValueGuid = "{E2FB28A1-C1DF-4798-9ED8-1E01E5E1B2BA}";
    public const string ISupplierParameterKindGuid = "{D5294A9C-C045-41D6-9D3E-4A10BAB21251}";
    public const string ISupplierCategoryParametersGuid = "{33E7A13D-33B7-4BEB-9B62-98B91635AF5A}";
    /// <summary>
    /// ISupplier here and ISupplier2 further down have separate values. ISupplierSourceRelationship
    /// likewise has separate numbered entries, 2 and 3, further down.
    /// </summary>
    public const string ISupplierGuid = "{42851483-F361-48B1-94E7-E206CC672F66}";
    public const string ISupplierSourceRelationshipErrorGuid = "{C27E2B72-9645-4944-8DA2-F7EA6593ED80}";
    public const string ISupplierItemPainterGuid = "{616BF82E-51BF-49B7-A841-3385FF49AD8B}";
    public const string ISupplierLinksListenerGuid = "{7599E287-1072-4C1E-AFE3-E67B3785867A}";
    public const string ISupplierLinksFrameGuid = "{9A3AB086-27C8-42E0-B59A-8F292752DB11}";
    public const string ISupplierSearchFrameGuid = "{CD16192B-F836-44D4-97DB-0C7689018E27}";
    public const string ISupplierSourceRelationshipListGuid = "{2BF3D7C0-0B09-461A-9DD3-40C2E821D262}";
    public const string ISupplierImportParameterPrefGuid = "{BF6EEF7B-7387-46CE-B480-A170394B22F6}";
    public const string ISupplierManagerGuid = "{97721AC7-897A-43F2-86F7-2D41DE95D7DB}";
    /// <summary>
    /// The three IDragDrop names here, and IDragDropSupplierParts further down, each have their own
    /// value. A drop handler that accepts several of them must compare against each one.
    /// </summary>
    public const string IDragDropSupplierSourceRelationshipsGuid = "{7A640A21-04A3-474C-A9F9-1EE48A79A2EB}";
    public const string IDragDropParametersGuid = "{364E215A-5850-47EB-B11C-A5C2515A78CF}";
    public const string IDragDropDataSheetsGuid = "{CF43EC82-25A9-4A49-8B71-2F5510E4471D}";
    public const string ISupplierLinkDocumentGuid = "{AA022183-372D-4D2C-BDFA-C62261FA845D}";
    /// <summary>
    /// ISCHGraphicalViewZoomableInterface is spelled with an uppercase SCH prefix, unlike the ISch
    /// entries. References must use that casing for the code to compile.
    /// </summary>
    public const string ISCHGraphicalViewZoomableInterfaceGuid = "{52DAFD00-1567-4788-8F04-E25C8C1C03FD}";
    /// <summary>
    /// The ISi and ISignalIntegrity entries cover pin models, implementation files, server modules,
    /// result sets, preferences, analysers and reports. ISiPinModel and ISiPinModelList form a
    /// single item and list pair with distinct values.
    /// </summary>
    public const string ISiPinModelGuid = "{AAEACD7C-37F2-4771-B4F0-DBEFB77BCAE3}";
    public const string ISiPinModelListGuid = "{F0D48E58-CE88-4261-B1F8-E980D45741AA}";
    public const string ISiImplementationFileGuid = "{F1C13A87-DB01-40AA-8016-3E208A0E31BC}";
    public const string ISiModelImplementationDocumentGuid = "{F784195A-3BCF-4662-BE52-A19C040F6287}";
    public const string ISignalIntegrityServerModuleGuid = "{B4CE6EAA-E7B3-4058-8FED-5F735EEB48ED}";
    public const string ISignalIntegrityResultSetGuid = "{D5CDC136-A562-46C5-876B-1D7BDAB8790B}";
    public const string ISignalIntegrityPreferencesGuid = "{E0A7D0CC-DC82-4D29-8303-6051666FB7BC}";
    public const string ISignalIntegrityAnalyserGuid = "{A163447F-B13F-4FFA-8C03-932BEF09A380}";
    public const string ISignalIntegrityReportGuid = "{C476F845-71DC-4D09-B7E1-81C2846A5218}";
    /// <summary>
    /// The remote execute, data chunk image and flash writer names are grouped here. IFlashWriter
    /// and IFlashWriters are separate entries, and IFlashWriterCallback has a third value of its
    /// own.
    /// </summary>
    public const string IRemoteExecuteBaseDriverGuid = "{11B7A6EC-BF1B-4FDF-A6A6-506EBA5CED73}";
    public const string IDataChunkImageInterfaceGuid = "{A9990737-F4BA-405A-B22B-4ECCB5E5CBCD}";
    public const string IFlashWriterCallbackGuid = "{7C9A4CEE-9DE7-4526-AB1F-2E8CAB606979}";
    public const string IFlashWriterGuid = "{E998804E-22B6-48BF-80A5-134A07809045}";
    public const string IFlashMemoryUtilityDialogGuid = "{1F014365-ED5F-4167-979C-2E3FA176299D}";
    public const string IRemoteExecuteFlashDriverInformationGuid = "{27F82EEC-B87D-4E4E-BFFF-83C6EE22802C}";
    public const string IFlashWritersGuid = "{188614C0-3D31-43B2-B6C0-C64D17A01EEF}";
    /// <summary>
    /// The configurator entries here follow IEmbeddedCode. IComponentConfigurator,
    /// IOpenBusComponentConfigurator, INexusDeviceConfigurator and IFootprintConfigurator are four
    /// separate names, each with its own literal.
    /// </summary>
    public const string IEmbeddedCodeGuid = "{5D120067-5988-4F34-A58F-D8784B893C7A}";
    public const string IComponentConfiguratorGuid = "{49DD1DD9-DBB4-49F5-83E0-049CB82FE320}";
    public const string IOpenBusComponentConfiguratorGuid = "{C83C319A-2DF0-4B6D-8468-89825EA1D353}";
    public const string INexusDeviceConfiguratorGuid = "{F7EEDA65-6112-453B-B6E9-DF5F633D388C}";
    public const string IFootprintConfiguratorGuid = "{5BCA368A-7245-4CFD-BD6E-936C4F6909E4}";
    public const string IConfiguratorTestGuid = "{E7856964-D30A-4500-AF50-EB6F2649BD8B}";
    public const string IConfiguratorManagerGuid = "{09ACDAA3-C4E9-471B-920F-CBAC4FB91AB5}";
    /// <summary>
    /// The VHDL, vendor tool, FPGA flow and core generator entries start here. IVendorToolManager
    /// and IVendorToolManagerEx, declared further down, have different values.
    /// </summary>
    public const string IVHDLPreferencesGuid = "{76FD142A-AFEB-4085-B896-9234D2773F86}";
    public const string IVHDLSynthesizerGuid = "{36B6EF38-B16A-4C80-B497-BF59C65D57D2}";
    public const string IVendorToolGuid = "{9A7C7787-7D87-4292-BE82-2B55AB298135}";
    public const string IVendorToolManagerGuid = "{2EC64BFC-3876-4294-85F2-BF6C1D983D8F}";
    public const string IFPGAFlowModuleGuid = "{EFC4DFB8-BB60-4CAB-A703-2A48D8562347}";
    public const string ICoreGeneratorGuid = "{2F5E6C96-24D7-4348-8671-58DF7FD20A54}";
    public const string IProcessFlowInternalGuid = "{7D4A3E67-0954-44CC-9A20-6F21E44E4047}";
    public const string IProcessFlowCustomEventsOnlyGuid = "{83E5D660-EC16-495A-9BC5-0ED3C283474B}";
    public const string ISoftwareProcessFlowGuid = "{6677228B-C076-4725-8DE0-FCE30D9E4A4C}";
    /// <summary>
    /// IBSDLValueHolder and the two IARM entries are declared apart from the rest of the BSDL and
    /// Nexus names. A search by prefix must cover both parts of the file.
    /// </summary>
    public const string IBSDLValueHolderGuid = "{A51A49CC-0B01-4F0F-99EE-901BCC92E88D}";
    public const string IARMEmbeddedICEGuid = "{EDD40DEE-7505-4897-A792-D0C6B9FE1319}";
    public const string IARMNexusDriverGuid = "{E03B379D-8980-486D-AC5F-F0C444485585}";
    public const string IVendorToolManagerExGuid = "{03FC924D-114A-4D13-A4C6-E4D57F275BC9}";
    /// <summary>
    /// The IClock run has core, generator, template, template generator, modifier and output
    /// entries. Each of the seven names carries a distinct literal.
    /// </summary>
    public const string IClockCoreGuid = "{E4E012E7-8C9F-4953-A12C-CB53318858CC}";
    public const string IClockCoreGeneratorGuid = "{DDEA1F40-61C7-4F60-B2F2-D357E1B18096}";
    public const string IClockCoreTemplateGuid = "{531D7F6B-FE86-415F-B0D1-F3503E593941}";
    public const string IClockCoreTemplateGeneratorGuid = "{0AC7508C-32AC-4843-9A52-CB64A4DAA246}";
    public const string IClockModifierDataGuid = "{B9172747-C91C-40EA-8062-FFC8242E3C78}";
    public const string IClockModifierTargetGuid = "{6CA85596-49D4-4E07-BBD3-3D64EF06A2D3}";
    public const string IClockOutputActualGuid = "{ADC6273C-283E-476C-8D54-68F36CEC6880}";
    /// <summary>
    /// ITextFile and the ITargetCore pair are single entries between the clock and IIbis runs.
    /// </summary>
    public const string ITextFileGuid = "{E22FD7B1-758E-455C-8520-E4E74BCFA8FC}";
    public const string ITargetCoreGuid = "{3FD90EBD-3DC5-4C18-8BE9-1374BFB4D679}";
    public const string ITargetCoreGeneratorGuid = "{192FB771-D28B-4D3E-8AE1-543CB34A9D22}";
    /// <summary>
    /// The IIbis run is the longest prefix run in the table. Most of its names come in an item and
    /// list pair, such as IIbisPin and IIbisPinList or IIbisModel and IIbisModelList. Within each
    /// pair the two values differ, so code that accepts both the element and its list must check
    /// both constants.
    /// </summary>
    public const string IIbisObjectGuid = "{644EF9CB-1E82-47F4-9B38-55405AD40063}";
    public const string IIbisRangeGuid = "{EAEEA4A1-F7D3-40DA-8E40-1EBB3B1EE7BF}";
    public const string IIbisObjectListGuid = "{B9E702C6-5B78-4E19-9C92-0BB66CC0B2B2}";
    public const string IIbisStringsGuid = "{1F9469F8-7234-45A7-95BC-813AD2913441}";
    public const string IIbisHeaderGuid = "{C1FCC31D-5439-4CCF-8E8C-020684742877}";
    public const string IIbisHeaderListGuid = "{F6EE5A9E-64C8-4B9E-B9EE-BFBAEA968521}";
    public const string IIbisPackageGuid = "{61044511-9419-40D0-BA56-D75CCA1A35A6}";
    public const string IIbisPinGuid = "{800F3250-4FB8-4FBA-80FF-771FA62CB6C0}";
    public const string IIbisPinListGuid = "{6C90F485-BB0F-4E5A-ADFD-B8019D824DFB}";
    public const string IIbisPinMappingGuid = "{CBD1637B-3C79-4A90-944E-5E70D325ADF8}";
    public const string IIbisPinMappingListGuid = "{989F1724-32BA-4393-9B5B-976E7CF58666}";
    public const string IIbisDiffPinGuid = "{B185DC01-DAA7-4624-A176-E06948C6DFB6}";
    public const string IIbisDiffPinListGuid = "{380C2ABE-6304-474E-A6B5-B3BBC3E98DB4}";
    /// <summary>
    /// The series switch group, series pin mapping and alternate package model names each have a
    /// matching List entry immediately after them.
    /// </summary>
    public const string IIbisSeriesSwitchGroupGuid = "{C924ACF6-34E6-4D4D-A74A-492E1420FA6D}";
    public const string IIbisSeriesSwitchGroupListGuid = "{F11E34BB-DC4D-4179-9145-20E386867204}";
    public const string IIbisSeriesPinMappingGuid = "{AF6C772D-BDCC-4816-AEEE-FD716BC3818F}";
    public const string IIbisSeriesPinMappingListGuid = "{D9B67E92-8281-4CDC-898F-F7F0495306D3}";
    public const string IIbisAlternatePackageModelGuid = "{2832E1CB-1835-4A4E-B117-E249573AABF0}";
    public const string IIbisAlternatePackageModelListGuid = "{85B2684E-4DDC-40F1-8A81-A4961DEC939F}";
    public const string IIbisSNodeGuid = "{6B6B846C-0709-46F7-8926-E6FACA05437D}";
    public const string IIbisSNodeListGuid = "{C3598983-F4B9-4898-8A18-4D86CBB78BB0}";
    public const string IIbisPortMapGuid = "{4AFDC842-40C8-4DF0-804E-9A307659C702}";
    public const string IIbisPortMapListGuid = "{344D7761-9D93-494B-9E23-0E470DA927A1}";
    /// <summary>
    /// IIbisCircuitCall and the EMI-named pin, domain and component entries continue the IIbis run.
    /// IIbisComponentEmi has no List entry beside it, unlike the pin and domain forms.
    /// </summary>
    public const string IIbisCircuitCallGuid = "{01423EC3-BC95-429A-AF85-23F43696DEA4}";
    public const string IIbisCircuitCallListGuid = "{82400ABF-6C81-4891-B3BC-09799C3B8A6D}";
    public const string IIbisPinEmiGuid = "{8EC4BCDA-A0A9-4A36-953E-3D4A40BF9CCE}";
    public const string IIbisPinEmiListGuid = "{BD2E9170-B1C4-48BA-AEC4-3E3E62C19593}";
    public const string IIbisPinEmiDomainGuid = "{51A765A0-5EA6-4F50-BB17-4C6846777EC8}";
    public const string IIbisPinEmiDomainListGuid = "{C7518FCA-6EAF-41C9-9482-5AD1056BADE6}";
    public const string IIbisComponentEmiGuid = "{50199EBC-3381-4231-A51B-41D21EE07530}";
    public const string IIbisCCompCornerGuid = "{EF64A854-2BBF-48F5-99E1-B816264D14C5}";
    /// <summary>
    /// The driver schedule delay and model entries come before the model spec, receiver threshold,
    /// range and curve names. IIbisRange, declared earlier, and IIbisRangeP here are separate
    /// entries, and IIbisRangeP has its own List form.
    /// </summary>
    public const string IIbisDriverScheduleDelayGuid = "{3EEBF9D9-DC9D-4FAD-AEEC-98B67CFBD043}";
    public const string IIbisDriverScheduleModelGuid = "{0560EE57-515B-4385-8F52-C8070A9E3A9E}";
    public const string IIbisDriverScheduleModelListGuid = "{8E809946-D24A-41D3-B0EB-CF254A74668A}";
    public const string IIbisModelSpecGuid = "{D8B45943-55FD-473D-AB49-C6C87FB41303}";
    public const string IIbisReceiverThresholdsGuid = "{5A8FF2F2-BD74-46BA-B044-DF7430B18EF7}";
    public const string IIbisRangePGuid = "{24B9A943-0009-46CB-ADBA-9BB01CE73E95}";
    public const string IIbisRangePListGuid = "{CDCF3729-A0CB-464E-92B0-17397DB16980}";
    public const string IIbisCurveGuid = "{B05B46A8-3FA4-4BB4-94B2-42B1F36117D5}";
    public const string IIbisSeriesMosfetGuid = "{DECD148B-3EC6-4468-AFDA-EBC141792054}";
    public const string IIbisSeriesMosfetListGuid = "{2996D370-D21A-4B74-85A6-52FB60D3AA3C}";
    public const string IIbisSwitchInfoGuid = "{7B2A42C4-9F57-4F40-94DF-2AC7DBE205EA}";
    /// <summary>
    /// The submodel, ramp, waveform and conversion entries follow. Both IIbisDtoA and IIbisAtoD
    /// have their own List entries, and the two base names are separate entries with separate
    /// values.
    /// </summary>
    public const string IIbisAddSubModelGuid = "{FA9C7002-7E60-40D2-A39F-7D433FB76836}";
    public const string IIbisAddSubModelListGuid = "{85D1EA1B-6EDF-4C0C-8DF3-01504CDEE4E2}";
    public const string IIbisRampLineGuid = "{DFBF9E1E-F152-42F0-904F-75DC20D37294}";
    public const string IIbisRampGuid = "{19377FD3-E970-45D4-B07C-04E72B18A8E2}";
    public const string IIbisWaveformListGuid = "{DAF21CA5-B0D1-48A1-B0F9-0209554F295C}";
    public const string IIbisWaveformGuid = "{894DB381-6018-432D-B41D-54867F54494C}";
    public const string IIbisDtoAGuid = "{8EDDE682-9C51-4D7A-9596-E4E39EEEDBCC}";
    public const string IIbisDtoAListGuid = "{5453278C-34DC-44C0-BE3D-7DC1D40BBCC0}";
    public const string IIbisAtoDGuid = "{9B4B732D-8DB6-4AA8-8863-34BF83922A4A}";
    public const string IIbisAtoDListGuid = "{03D22ED8-8092-4B0E-B03E-D1B470299E5E}";
    /// <summary>
    /// The corner, port and port type names here are distinct from IIbisCCompCorner declared
    /// earlier. All three corner-related entries have separate values.
    /// </summary>
    public const string IIbisCornerGuid = "{D9864E09-AF03-430A-9491-F20BB26486BF}";
    public const string IIbisPortGuid = "{1EF882BE-F099-4642-B1F7-037F1A62F128}";
    public const string IIbisPortListGuid = "{E10D7749-31EF-465F-9BE5-EF495A7EE7D6}";
    public const string IIbisPortTypeGuid = "{2DA28784-6B46-41CC-A77F-7D44D764BE0A}";
    public const string IIbisPortTypeListGuid = "{CBBA1ADC-BB75-4044-820F-F11DF4023C3E}";
    public const string IIbisExternalModelGuid = "{C19B7001-4143-439F-850E-0A86D80FE861}";
    /// <summary>
    /// The AMI parse tree and algorithmic model entries sit inside the IIbis run.
    /// IIbisAlgModExecutable has a List form, while IIbisAlgorithmicModel does not.
    /// </summary>
    public const string IIbisAmiParseTreeGuid = "{50FBA9A9-B507-441D-82AA-6E55D052BEC6}";
    public const string IIbisAlgModExecutableGuid = "{EFC59C7F-F4FD-454F-92A2-19E7A07FDCDB}";
    public const string IIbisAlgModExecutableListGuid = "{08A9F403-C82E-4E15-B9CF-D586503C117A}";
    public const string IIbisAlgorithmicModelGuid = "{0D1A15A7-56CD-424C-A26E-994B6B237BFC}";
    public const string IIbisModelEmiGuid = "{771D7958-333E-4A48-AD00-0DCC96604973}";
    /// <summary>
    /// The model, model selector, component and external circuit entries each pair with a List
    /// entry. IIbisModelSelectorModel and IIbisModelSelector are separate names with separate
    /// values.
    /// </summary>
    public const string IIbisModelGuid = "{E28C241A-4B94-4A6C-9EC5-69035DD8599F}";
    public const string IIbisModelListGuid = "{795C59A1-6972-4325-B5F3-327C00915C30}";
    public const string IIbisModelSelectorModelGuid = "{5272012E-FB62-4702-A100-114DCA1B0120}";
    public const string IIbisModelSelectorModelListGuid = "{4F7FC4DC-364C-48D8-9A89-F08B1AFC9600}";
    public const string IIbisModelSelectorGuid = "{DF189E3E-8157-4B70-9694-0FFC18432DD6}";
    public const string IIbisModelSelectorListGuid = "{B85D8237-F585-4914-91F7-EB3096F8FF0A}";
    public const string IIbisComponentGuid = "{C7524141-F6FC-4D85-8924-CC3C1CB0332F}";
    public const string IIbisComponentListGuid = "{9522202F-160D-431F-B9FB-8D7CB7DF216C}";
    public const string IIbisExternalCircuitGuid = "{5DD27F03-A0A4-4B9F-9E9D-C74CFE8FFD0F}";
    public const string IIbisExternalCircuitListGuid = "{D40E2238-1DE5-42D2-92F9-53548EEA95C9}";
    public const string IIbisSubModelSpecGuid = "{B845D810-6D5B-4A6C-B4CE-D00BAB064DA6}";
    public const string IIbisSubModelGuid = "{995279D7-9D14-45FB-AE88-2EE5205E9D57}";
    public const string IIbisSubModelListGuid = "{0D734CE4-DECD-47C8-9C7A-BE673E7620C8}";
    /// <summary>
    /// The package element, RLC section, matrix and package model names continue the run.
    /// IIbisMatrixRow and IIbisMatrixRowList are a pair, but IIbisMatrix itself has no List entry.
    /// </summary>
    public const string IIbisPackageElementGuid = "{C8F4DE0D-C6F6-42CD-BAF1-73EE121622CF}";
    public const string IIbisRLCSectionGuid = "{DE8753C5-08D2-4068-B132-D9B26A0FABC8}";
    public const string IIbisPackageElementListGuid = "{4E31038A-2FE7-4364-B7C7-738C3D56F114}";
    public const string IIbisMatrixRowGuid = "{FA6481C3-9A80-411B-8FFF-EBB0942DB4AC}";
    public const string IIbisMatrixRowListGuid = "{182E82AD-4E8C-4500-8B49-C689D37FA75B}";
    public const string IIbisMatrixGuid = "{22887FAD-5EEE-46B6-804A-22FC16EA8A12}";
    public const string IIbisPackageModelGuid = "{19C624A9-A254-4AF1-B547-78D83C71AEC7}";
    public const string IIbisPackageModelListGuid = "{AC6B056B-99A6-4D5A-B918-E0E3686D288C}";
    /// <summary>
    /// The EBD model and test data and load entries close the IIbis element list. IIbisFile follows
    /// them as a single entry.
    /// </summary>
    public const string IIbisEbdModelGuid = "{F8216A65-8782-48E3-A3BC-AFD211738345}";
    public const string IIbisEbdModelListGuid = "{C6412A9F-2C75-4E28-9535-4E65E3095091}";
    public const string IIbisTestDataGuid = "{B8A734F3-4A04-4897-A80D-838391080345}";
    public const string IIbisTestDataListGuid = "{7491A7CD-AA9D-4110-A6BA-75FE7B9FBC2F}";
    public const string IIbisTestLoadGuid = "{8CFA7599-2B50-450F-A585-9608B5ECB08D}";
    public const string IIbisTestLoadListGuid = "{96032DA4-13DF-4E1C-AE04-3E8D6C7513A5}";
    public const string IIbisFileGuid = "{71341E56-623E-400C-B4BA-F5263D1D7385}";
    /// <summary>
    /// The model selector choice pair and the IIbis model implementation and manager entries end
    /// the IIbis group. IModelSelectorChoice has no IIbis prefix, so it is not found by a search on
    /// that prefix.
    /// </summary>
    public const string IModelSelectorChoiceGuid = "{6688703E-9096-4711-8BDE-2362F16CCC99}";
    public const string IModelSelectorChoiceListGuid = "{A25DBD9F-7A28-4257-9E5B-751419D24ABC}";
    public const string IIbisModelImplementationGuid = "{8B03A849-9881-4F14-A9A5-18C2EF97A2E8}";
    public const string IIbisModelManagerGuid = "{5957E28F-1F3D-4E3B-A89A-19A6030A6F41}";
    /// <summary>
    /// The custom core, synthesizer, constraint and VHDL settings entries here are separate from
    /// the VHDL entries declared earlier. IVendorConstraint, ISourceConstraint and
    /// IVendorConstraintsManager each have their own value.
    /// </summary>
    public const string ICustomCoreGuid = "{3DB5BB79-442D-4613-9B8C-43B4437B25F9}";
    public const string ICustomCoreGeneratorGuid = "{0538CAEE-4394-4B03-9526-A6FB53B47771}";
    public const string IAbstractSynthesizerGuid = "{EBAD8B27-95FF-490E-B6F6-712099F133D2}";
    public const string IVendorConstraintGuid = "{27C1F36F-6235-41CD-9763-652A711E5261}";
    public const string ISourceConstraintGuid = "{D802EF7D-7493-4F5C-8200-083B7844B153}";
    public const string IVendorConstraintsManagerGuid = "{F7A659F2-6A68-4AD3-B961-2BF894E0EC07}";
    public const string IVHDLSynSettingsGuid = "{3FAAB6E2-F044-41DA-9515-A123DAAB994B}";
    /// <summary>
    /// IComponentFullInfo and ILibCompFullInfoReader are separate from IComponentInfo and
    /// ILibCompInfoReader, declared earlier, and they have different values.
    /// </summary>
    public const string IComponentFullInfoGuid = "{2737DE9E-6FD0-4AEC-B469-4903D7F8AE73}";
    public const string ILibCompFullInfoReaderGuid = "{4256DD05-1644-4B2C-AA2A-D811175F7371}";
    public const string ISchHighLevelCodeRoutineGuid = "{52FF14CB-146D-4161-8342-A82A042BC336}";
    public const string ISchHighLevelCodeMemoryGuid = "{809AB377-E98D-40D0-9D76-E6D0A047C202}";
    /// <summary>
    /// The three IFSM entries, state, transition and document, are declared together and each has a
    /// distinct literal.
    /// </summary>
    public const string IFSMStateGuid = "{84889F39-00A6-4D79-B31F-201207CACE93}";
    public const string IFSMTransitionGuid = "{B7C8DB49-FC05-4ADD-986A-B9A31521636F}";
    public const string IFSMDocumentGuid = "{1EA137E3-7DCC-4774-8FBA-4595D0AB97E8}";
    public const string ISupplierSearchGuid = "{67390504-F4B4-4E5F-8E86-82CC332AC981}";
    public const string IServerModel2Guid = "{3E58F87C-FB59-4DE0-9A8A-7E5B9166BDA4}";
    /// <summary>
    /// INexusFTDIDriver and INexusDongle are declared here, apart from the earlier Nexus run.
    /// </summary>
    public const string INexusFTDIDriverGuid = "{C5E79EE0-115C-4475-91BC-A34EB894C8DD}";
    public const string INexusDongleGuid = "{00A338C7-43C8-494E-9E31-4523CE496BB6}";
    /// <summary>
    /// The part catalog and supplier aggregator run starts here. IPartCatalog2, IPartCatalog2Ext
    /// and IPartCatalog2Ext2 are three separate entries, and async result forms such as
    /// IPartCatalog2AsyncResult are separate from the plain result forms.
    /// </summary>
    public const string IPartCatalog2ResultGuid = "{D16457D3-4F65-4DAB-BE69-02F333BFD138}";
    public const string IAggregatorSupplierGuid = "{A9E4B2EC-E40E-43BA-AE18-7066AF5D49DC}";
    public const string IAggregatorSupplierListGuid = "{392FFCC2-5AB4-40F9-AD35-6CCAB4BC0986}";
    public const string IAggregatorSupplierListResultGuid = "{E448DCE8-386E-473C-87DE-798BE3A54D7E}";
    public const string IPartCatalog2Guid = "{A17DC571-86D7-43DA-9776-2AF4E53DA723}";
    public const string ISupplierAggregatorGuid = "{B997D616-2091-48ED-8C10-23B6FE361813}";
    /// <summary>
    /// IPartChoice2, IPartChoice3, IPartChoice4, IPartChoice5 and IPartChoice6 are spread across
    /// this part of the file, each with its own value. There is no unnumbered IPartChoice entry.
    /// </summary>
    public const string IPartChoice2Guid = "{E4984518-4E77-48A1-9152-9A35A996FB88}";
    public const string IPartChoice2ListGuid = "{9EEAC2B5-B878-467F-8577-0379CA5B0A8C}";
    public const string IPartChoice2ListResultGuid = "{2B383A49-CEAF-48DD-A559-728FFE08C5AC}";
    public const string IPartIdentifierGuid = "{23060ED1-D7AF-4C87-8DDC-12CDAFB4472B}";
    /// <summary>
    /// The price and stock item entries each pair with a List entry. IStock, declared further down,
    /// is separate from IStockItem.
    /// </summary>
    public const string IPriceItemGuid = "{0D88F115-02EE-4E0B-A0BF-54DCAC1D81AA}";
    public const string IPriceItemListGuid = "{44B772FB-91F2-469F-B648-C389D17D4386}";
    public const string IStockItemGuid = "{6682DB3D-F991-4474-8B58-DAFAC79FDA8D}";
    public const string IStockItemListGuid = "{F9DA87B5-AD56-47A4-B105-C7AAD3E062B9}";
    public const string ISupplierComponentGuid = "{A3CFDC90-F3C4-4373-BCE2-675C667EEBA6}";
    public const string ISupplierComponentListGuid = "{E73A3BEA-369E-4426-89A7-146CEA6E7AF6}";
    /// <summary>
    /// The component dynamic data and provider supplier options entries each come in three forms:
    /// item, list, and list result. A consumer that handles all three must check each constant.
    /// </summary>
    public const string IComponentDynamicDataGuid = "{F8AD18ED-9531-4EC2-B5D6-AFEE8D090EAA}";
    public const string IComponentDynamicDataListGuid = "{CBA83AEA-6CCC-4EC4-BC5B-14535E7CC60F}";
    public const string IProviderSupplierOptionsGuid = "{0E20EA1B-593D-4AC9-BA5E-DEAD627D60E7}";
    public const string IProviderSupplierOptionsListGuid = "{8299B831-06E1-4403-A06F-1CD3A1DA8AB9}";
    public const string IProviderSupplierOptionsListResultGuid = "{F16317BB-3616-4D4A-A94E-D5A84A0BD8B6}";
    public const string IPartCatalog2AsyncResultGuid = "{20C7866F-5E11-40D5-AC8E-2728D2E7ABA6}";
    public const string IPartCatalog2AsyncCallbackGuid = "{57C06359-CE33-48AA-8D4A-33C5ACAD4EC6}";
    public const string IComponentDynamicDataListAsyncResultGuid = "{152E2449-4071-4E16-90D7-7EDC091F0937}";
    /// <summary>
    /// The ILibrary data entries cover parameter, model, component and part data, along with the
    /// reader and server names. ILibraryPartData is declared further down but belongs to the same
    /// prefix group.
    /// </summary>
    public const string ILibraryParameterDataGuid = "{96BE4816-EDF9-44A3-8AB7-56AD0EEB5E9F}";
    public const string ILibraryModelDataGuid = "{612E7871-7758-49B5-AC9A-3DD2544A1A6D}";
    public const string ILibraryComponentDataGuid = "{D450A51A-7BDA-47EA-BFC3-9F238550380A}";
    public const string ILibraryDataGuid = "{F0A9FBB2-210C-491F-85FC-FEB008B082CD}";
    public const string ILibraryDataReaderGuid = "{AA4D18DC-BE4D-436B-872B-8B45A63488E3}";
    public const string ILibraryServerGuid = "{74B314D9-29FD-4075-AA2D-B6F0C6EB64C0}";
    /// <summary>
    /// The search result and sub-library data names here pair items with lists, each with its own
    /// literal.
    /// </summary>
    public const string ISearchComponentResultGuid = "{782ACD1B-874C-45BF-A4A3-031AA7B70C99}";
    public const string ISearchComponentResultListGuid = "{8F927A0A-C0F0-4B41-B416-B2D971C52270}";
    public const string ISubLibraryDataGuid = "{AF2DC8EE-746C-4BA6-8C67-58E011031370}";
    public const string ISubLibraryDataListGuid = "{8B4BDF97-9587-4CDA-8334-70A94922F023}";
    /// <summary>
    /// The numbered supplier source relationship, supplier component and supplier entries sit here.
    /// ISupplierComponent, ISupplierComponent2 and ISupplierComponent3 have three different values.
    /// </summary>
    public const string ISupplierSourceRelationship2Guid = "{D8611B38-0681-43D9-897E-DBEBC9C8B054}";
    public const string ISupplierComponent2Guid = "{F8460AC5-1ACB-4364-B250-D8D160AD422D}";
    public const string ISupplierSourceRelationship3Guid = "{C43970AA-3A76-491D-B437-0FFA66A2F455}";
    public const string ILibraryPartDataGuid = "{381C179E-1AF2-4157-8C24-AC310263178D}";
    public const string ISupplier2Guid = "{80348CFB-AA76-4F26-AE9C-CC6F525E1990}";
    public const string IPartCatalog2ExtGuid = "{9E54E255-ED74-4CB2-9408-A1800156C6BD}";
    /// <summary>
    /// IPartIdentifierList pairs with IPartIdentifier, declared earlier.
    /// IPartChoice2ListAsyncResult is separate from IPartChoice2ListResult.
    /// </summary>
    public const string IPartIdentifierListGuid = "{570F305A-BAB1-4D9A-AE82-22F5CB045BBF}";
    public const string IPartChoice2ListAsyncResultGuid = "{9B9B19DA-4997-4317-9282-46A3714A6097}";
    public const string IPartChoice3Guid = "{1FAFB91F-A097-43DB-A853-8C51BB0FF1CC}";
    public const string IPartSourceDataGuid = "{3318729E-92B6-4B08-90D3-F3986E5A0FB3}";
    public const string IPartSourceListGuid = "{789FF6EB-0E51-4350-B6E5-0C17B7A919DC}";
    public const string IPartSourceListResultGuid = "{5BC66B39-D90A-4F60-B899-6AB6E72A4CF6}";
    public const string ISupplierComponent3Guid = "{F96D3787-DB72-4406-BB2C-2B7E56448D6B}";
    /// <summary>
    /// The part parameter, part search, supplier alias and provider info entries are grouped here.
    /// IPartSearch and IPartSearchManager, declared further down, each have their own value.
    /// </summary>
    public const string IPartParameterGuid = "{CA663C5A-2DF1-4361-9347-24E960B5AB69}";
    public const string IPartParameterListGuid = "{78B0F958-49FF-4EEA-A5C5-4C163C037235}";
    public const string IPartSearchGuid = "{88987799-B357-444B-BBAA-6AE7A369D271}";
    public const string ISupplierAliasesGuid = "{C70B4F9F-9A64-44D3-A716-3CC871DB1FA6}";
    public const string ISupplierAliasesListGuid = "{DD89C065-7C46-48AD-AC20-BCCE4E2BCC7E}";
    public const string IPartChoice4Guid = "{1459605E-4980-4579-8F3A-5AF2C2707357}";
    public const string IPartProviderInfoGuid = "{6358256A-4421-4D2F-83F3-EF56BA624BF5}";
    public const string IStockGuid = "{D9BFDBC4-8271-435B-ABF8-ED5932138F40}";
    /// <summary>
    /// The supplier part, manufacturer part and their collection names, together with the supply
    /// chain manager and server entries, continue the supply run. ISupplyChainSupplierLinkDocument
    /// and ISupplierLinkDocument, declared earlier, are separate entries.
    /// </summary>
    public const string ISupplierPartGuid = "{381DB450-9D7F-4A77-BFDC-D5B8220CCCE8}";
    public const string IManufacturerPartGuid = "{8FFDFFB6-041F-468E-A0FA-2C8D7A736F23}";
    public const string ISupplierPartsCollectionGuid = "{CD2C5483-10D4-414C-9B33-73F2161234C5}";
    public const string IDragDropSupplierPartsGuid = "{45E442A2-E70A-4687-9CE3-270162BF6536}";
    public const string ISupplyChainSupplierLinkDocumentGuid = "{1D152565-B058-4804-8E6A-1608AB18D07E}";
    public const string IPartSearchManagerGuid = "{8B37C597-98BF-421C-91DD-FC05182F79F2}";
    public const string IPartSearchServerGuid = "{CA8B9A3A-455B-4191-A7A4-692428C3479E}";
    public const string IPartProviderGuid = "{9A9431B0-F997-48E5-A77D-84975045A140}";
    public const string ISupplyChainManagerGuid = "{FDAC1FB9-8BAC-4FF0-B90E-0EEFF1978F09}";
    public const string ISupplyChainServerGuid = "{C91B3E3D-C842-42F4-84FF-6B1085FCD46D}";
    public const string IManufacturerPartsCollectionGuid = "{DF832400-AD81-4B4D-BF97-DC4D42C5FB17}";
    /// <summary>
    /// The model editor selection manager and controller entries are declared here, together with
    /// IModelEditor4. They are far from the IModelEditor2 and IModelEditor3 entries, which shows
    /// again that placement is not tied to meaning.
    /// </summary>
    public const string IModelEditorSelectionManagerGuid = "{D07E977B-7A84-4542-A801-470A35E4254F}";
    public const string IModelEditorSelectionManagerControllerGuid = "{B1945B1A-D23C-47AF-BD6E-8C83AC06762C}";
    public const string IModelEditor4Guid = "{1898B40D-DCB9-4F50-803D-6CF7C5001F8C}";
    /// <summary>
    /// The ISchHarness run starts here. Many of its names come as an object and Data pair, such as
    /// ISchHarnessShield and ISchHarnessShieldData, and each part of a pair has its own value.
    /// </summary>
    public const string ISchHarnessDocumentGuid = "{AC0BBE37-2ACF-4376-A793-4D0E54B68502}";
    public const string ISchConnectivityStorageGuid = "{5477E7EE-19D9-47B9-947B-D13C15C7DFF8}";
    public const string ISchHarnessBundleSubLineDataGuid = "{4F5CCCF3-CECD-40B3-8B28-61D1B102DFC3}";
    public const string ISchHarnessBundleGuid = "{E8EB5D70-259A-4AAC-A4E5-7DDDB3365E0E}";
    public const string ISchHarnessWireDataGuid = "{6AF76FEB-727D-4765-87DA-1CEB9C48FA77}";
    public const string ISchHarnessBundleSubLineContentGuid = "{6F3A8D27-0CF8-4BB2-AED8-B6C6AA5FB311}";
    public const string ISchHarnessBundleContentGuid = "{DD8B561F-9905-488C-A3CD-3FDD98E9FDEE}";
    /// <summary>
    /// The wiring diagram, layout drawing, component and associated parts owner names are separate
    /// harness entries, each with a distinct literal.
    /// </summary>
    public const string ISchHarnessWiringDiagramGuid = "{F2B58278-E1FF-45F0-9CF7-7C432F6941D2}";
    public const string ISchHarnessLayoutDrawingGuid = "{DF8716F7-DFE0-461E-AC52-78055D34018F}";
    public const string ISchHarnessComponentGuid = "{1C92C70D-E2AD-4DBB-BEF6-71D24CD8B44F}";
    public const string ISchHarnessAssociatedPartsOwnerGuid = "{37DE27CB-4B59-457E-B860-B081EC90020F}";
    public const string ISchHarnessWireGuid = "{38B922A5-C9E3-4777-88FA-BAFFF807CDA7}";
    public const string ISchHarnessSpliceGuid = "{EF87E215-1AD2-4323-9CA9-92390A4A831F}";
    public const string ISchHarnessSpliceDataGuid = "{D1B54B97-EB39-493A-BC3F-E46A20F1FDBA}";
    /// <summary>
    /// The layout label and the two connection point entries are separate.
    /// ISchHarnessLayoutConnectionPointConnector does not share its value with
    /// ISchHarnessLayoutConnectionPoint.
    /// </summary>
    public const string ISchHarnessLayoutLabelGuid = "{93EED36C-CCCB-48D9-BA7A-E9DF625BB382}";
    public const string ISchHarnessLayoutConnectionPointConnectorGuid = "{E003EBB8-20CC-4F34-BD6D-09935102EE5D}";
    public const string ISchHarnessLayoutConnectionPointGuid = "{F46043AC-41F9-404B-A785-8A5CD7B9920D}";
    public const string ISchHarnessPinGuid = "{5CD9C1AE-FAEE-4CC8-B574-AAE3207BB90D}";
    public const string ISchHarnessShieldGuid = "{B7AC82E6-0975-4FD0-B312-2D18B6D60F73}";
    public const string ISchHarnessShieldDataGuid = "{A1A82968-1150-4108-850E-1D02FE839513}";
    public const string ISchHarnessTwistGuid = "{1CA0CCA2-7A0F-4E93-B84C-FDC32B95C2EF}";
    public const string ISchHarnessTwistDataGuid = "{F2245C99-984D-4782-BFDE-B30A9E9E5E58}";
    public const string ISchHarnessNoConnectGuid = "{9AF3A0B2-F483-4BCC-BB5B-372DD5843717}";
    public const string ISchHarnessNoConnectDataGuid = "{057B48BD-E386-46C0-BB6A-22A071A8E6F2}";
    public const string ISchHarnessCableGuid = "{ADAA1F8D-EB8D-4FF8-9C28-3DF99EA95D97}";
    public const string ISchHarnessCableDataGuid = "{22624C66-9FBF-4154-A3C3-B3E17B2251CC}";
    /// <summary>
    /// ISCHHarnessDocumentInterface uses an uppercase SCH prefix, while ISchHarnessDocument,
    /// declared earlier in this run, uses mixed case. They are separate entries with different
    /// values.
    /// </summary>
    public const string ISCHHarnessDocumentInterfaceGuid = "{7566E306-62BB-4179-B5E3-BC1BDBA72259}";
    public const string IPartChoice5Guid = "{024DAD99-BC5B-4108-AB66-2B334F470FAE}";
    /// <summary>
    /// The can-change part choices entries come as result, data, list and list result forms. Each
    /// form is a separate constant, so a handler for all of them must name each one.
    /// </summary>
    public const string ICanChangePartChoicesResultGuid = "{DBB877BA-DDBA-4CED-A7FC-34ADE7D0EC00}";
    public const string ICanChangeComponentPartChoicesDataGuid = "{8AC570D3-1157-4FE5-B34E-98170A2121B7}";
    public const string ICanChangeComponentPartChoicesListGuid = "{3BE35832-9E25-43A4-ABF1-37373A86BEA0}";
    public const string ICanChangeComponentPartChoicesListResultGuid = "{99CAAF12-7689-4354-A07C-248014F6EFEE}";
    /// <summary>
    /// The part choices client entries and IPartChoice2ExtListResult close this supply-related part
    /// of the file. IPartChoicesClient and IPartChoicesClientResult have separate values.
    /// </summary>
    public const string IPartCatalog2Ext2Guid = "{F828D1B0-A4C6-4553-B895-2C1F340C071A}";
    public const string IPartChoicesClientResultGuid = "{FCF5B385-1E13-4F2C-AA6F-D696F7E6B4DF}";
    public const string IPartChoiceComponentIDGuid = "{EBDF24D9-B0BC-4B86-8BC7-C466A3ED34A6}";
    public const string IPartChoiceComponentIDListGuid = "{B54D1348-A87C-46B8-B3F8-A6CDE8C9F0D0}";
    public const string IPartChoice2ExtListResultGuid = "{D188B977-89C9-446C-8C9F-586AF272015A}";
    public const string IPartChoicesClientGuid = "{EE6CBBED-9FE7-4969-97EA-C8ED76F7DE25}";
    /// <summary>
    /// The IGeometry run covers the base operation, pen, brush and font info, and a series of
    /// IGeometryOperation names for shapes, strings, clip and transform pushes, and group start. It
    /// ends with the operation list and exporter. Each entry has its own literal.
    /// </summary>
    public const string IGeometryOperationGuid = "{7C0509EF-5A3E-4730-A930-0AC5009F014A}";
    public const string IGeometryPenInfoGuid = "{AB5468AE-1C8E-4534-B4DB-754E56B81D1C}";
    public const string IGeometryBrushInfoGuid = "{A3F520BD-468D-4332-866F-8A206B078244}";
    public const string IGeometryFontInfoGuid = "{9007563E-6A9A-491E-9D85-5BBAA993C362}";
    public const string IGeometryOperationArcGuid = "{4137924B-2EB0-4051-923D-1ACEFDC4F3AB}";
    public const string IGeometryOperationEllipseGuid = "{C89A2FD8-89B0-4BF8-84FC-23B02C363B7D}";
    public const string IGeometryOperationImageGuid = "{6FBD986F-2E8E-47F0-963C-6E02AB9DA249}";
    public const string IGeometryOperationLinesGuid = "{47C96EF6-03A5-4136-A35E-A920B18CCA92}";
    public const string IGeometryOperationPolygonsGuid = "{85969D62-1619-4396-A25A-7FF21DC367EB}";
    public const string IGeometryOperationRoundedRectangleGuid = "{DC4CC46A-D5DC-4381-B6EA-97C9B15B7563}";
    public const string IGeometryOperationStringGuid = "{698B159D-9466-41DA-82DB-AA566041F0D6}";
    public const string IGeometryOperationPushClipGuid = "{8879B9D6-E29C-4E11-9CA0-005A2ABAE6E0}";
    public const string IGeometryOperationPushTransformGuid = "{540825AC-3FC4-4448-BD29-0831FCF35413}";
    public const string IGeometryOperationBeginGroupGuid = "{104F483D-EBE2-4368-9ABB-6D38D2FC5C41}";
    public const string IGeometryOperationListGuid = "{14B93168-4AE9-488A-9F50-EF362A07EDCB}";
    public const string IGeometryExporterGuid = "{51A36B3C-45E4-49DC-9965-D17DC632ACF7}";
    /// <summary>
    /// The harness wire break, custom connector, cavity parts owner and image parameter entries are
    /// declared after the geometry run, apart from the other ISch and ISchHarness names.
    /// </summary>
    public const string ISchHarnessWireBreakGuid = "{EA80F60E-4DD1-4E36-A0DB-71F72D0A1858}";
    public const string ISchCustomConnectorGuid = "{0C4FB8D0-7CEE-49FD-B1EA-3DB90B48B4BC}";
    public const string ISchHarnessCavityPartsOwnerGuid = "{AA2F8E5F-796D-4D24-9AB5-CB1C18C2E405}";
    public const string ISchImageParameterGuid = "{D3AFFB25-D8B9-47A1-8A57-80ABF5F791B9}";
    public const string IPartChoice6Guid = "{A53CAC5F-787C-430F-974A-C74A30F47917}";
    /// <summary>
    /// ISchDocument2 is declared here, far from ISchDocument, and holds a different value from it.
    /// </summary>
    public const string ISchDocument2Guid = "{CA46AE2E-7A65-40E3-AC0B-4D3152E74112}";
    /// <summary>
    /// The ISim model implementation, implementation file and metafile painter names are separate
    /// from the ISi entries declared earlier, and they have different values.
    /// </summary>
    public const string ISimModelImplementationDocumentGuid = "{D1D0469C-1FAF-4E28-84C9-B77387029EFD}";
    public const string ISimImplementationFileGuid = "{58AFF341-2DD0-4F7D-BA7C-191E0AFDBDE0}";
    public const string ISimModelMetafilePainterGuid = "{711D8D33-8DCD-4103-8994-E5ACFA9966B3}";
    /// <summary>
    /// The primitive, axis and wave entries each pair with a List entry. IAxis and IPlotAxis,
    /// declared further down, are separate names with separate values.
    /// </summary>
    public const string IPrimitiveGuid = "{F568C42C-1322-441F-926A-44798A2E2A64}";
    public const string IAxisGuid = "{DBC1D371-3D5D-4ECA-9D3A-14E3A7D99B7E}";
    public const string IWaveGuid = "{CA422AFA-4A3C-41EF-BAFE-47834E8C5DE1}";
    public const string IPrimitiveListGuid = "{E6E8398F-388E-4A85-B28C-7A94D012BF77}";
    public const string IWaveListGuid = "{361AA88A-3E57-44FB-B24B-1A89CD170605}";
    /// <summary>
    /// The ISDF document and graphical view entries start the chart run. It covers charts, plots,
    /// grid areas and lines, plotted waves, axes, legends, titles, cursors and options, and each
    /// name is a separate constant.
    /// </summary>
    public const string ISDFDocumentGuid = "{225AB9D4-EDC0-43DD-BCB6-5FB1FDF2405B}";
    public const string ISDFGraphicalViewGuid = "{5556EB81-C3C2-4178-B7B3-487D1DC1C2BC}";
    public const string IChartCollectionGuid = "{C799F541-5042-40C3-A73C-45A212D78A38}";
    public const string IPainterGuid = "{2127F999-C18E-4EDA-BD94-FBD32C77DAA9}";
    public const string IChartGuid = "{2147CEF6-17D3-4207-B1FD-7F98B6E03FD8}";
    public const string IPlotGuid = "{FBBE2A61-D3C8-44EE-AC9B-69C5F9B1315E}";
    public const string IGridAreaGuid = "{7A2F6EAC-41BE-42BD-B156-457208A8B2A7}";
    public const string IGridLinesGuid = "{5D27306D-B0FA-4B8E-AA04-85214B69286C}";
    public const string IPlottedWaveGuid = "{919ACDF3-55E7-4ECC-A61F-8740491BCCCC}";
    public const string IPlotAxisGuid = "{68108CAE-81C8-4C42-BC7D-847BA1D8AAB9}";
    /// <summary>
    /// IXAxis and IPlotAxis are separate entries. IPlotTitle and IChartTitle also hold different
    /// values.
    /// </summary>
    public const string IXAxisGuid = "{311607A6-A416-45EB-B1CD-5398B0177473}";
    public const string IWaveLegendGuid = "{BCA9CEF5-6C96-410E-88A8-561D27E532FE}";
    public const string IScrollArrowGuid = "{1322C86C-410E-4C3A-8DD2-9B58D99FF799}";
    public const string IPlottedWaveListGuid = "{54B34CA8-A96B-4971-A3AE-65BB2B2A5C50}";
    public const string IPlotTitleGuid = "{AA747E49-BFBD-45C3-9855-0F674E0B0365}";
    public const string ISelectionButtonGuid = "{96EF20EC-5E91-45A5-9BEF-2D95ED4DD1D0}";
    /// <summary>
    /// IMeasurementCursorData and IMeasurementCursor form a data and object pair with distinct
    /// values, following the same pattern as the harness Data entries.
    /// </summary>
    public const string IMeasurementCursorDataGuid = "{B719F1B1-DBC5-4B79-B05F-8D9BB5D0BBF3}";
    public const string IMeasurementCursorGuid = "{E796E1AD-66F4-4807-8C35-DC308B3D817C}";
    public const string IDocumentOptionsGuid = "{F3F62290-ED22-4F05-9BB3-BF32C0B511D2}";
    public const string IChartOptionsGuid = "{6EDE269C-AF76-4D3D-B8D0-3A038A355C97}";
    public const string IChartTitleGuid = "{6F892CFC-DD98-46DF-AD93-7862F25214D2}";
    /// <summary>
    /// The source wave, wave label, view manager and navigator entries are followed by list forms
    /// for charts, plots and axes. IChartList, IPlotList and IAxisList are separate from
    /// IChartCollection and from each other.
    /// </summary>
    public const string ISourceWaveGuid = "{6E9E645E-6C91-4E08-B752-6515AF229B67}";
    public const string ISourceWaveListGuid = "{B95FF50D-BB89-4C84-9215-69226108C0F6}";
    public const string IWaveLabelGuid = "{482502A7-009F-43A1-9E4A-00904D0AA8DE}";
    public const string IViewManagerGuid = "{504C1048-F076-433B-BD5D-782429E9CCA0}";
    public const string ISDFNavigatorViewInterfaceGuid = "{008497A5-60EB-493B-A0B2-EA032DCCF603}";
    public const string IChartListGuid = "{874A1B12-96F2-4D3F-B935-F4956207ABE2}";
    public const string IPlotListGuid = "{131595A3-0D58-47BA-AAED-8C1BCE091CA4}";
    public const string IAxisListGuid = "{93D2669F-1151-4F5C-9972-53C27032DE85}";
    /// <summary>
    /// The sim view document, painter view and sim support preference and server module entries are
    /// grouped here. ISimSupportServerModule and ISignalIntegrityServerModule, declared earlier,
    /// have different values.
    /// </summary>
    public const string ISimViewDocumentGuid = "{C2CED3B9-249D-489E-9290-B32FA0CB3CC6}";
    public const string IBasicSimModelPainterViewGuid = "{91C88B1D-5805-47D5-A160-887E1B4EA4CA}";
    public const string ISimSupportPreferencesGuid = "{0BADA2F9-E589-4C23-BDC8-7F713849F0E0}";
    public const string ISimSupportServerModuleGuid = "{AB9C9048-8A4F-4612-BD92-70D99D72305B}";
    /// <summary>
    /// The final run covers sim objects, profiles, probe profile data and probes, each with a
    /// manager entry where the name has one. ISimProbe here and ISchProbe, declared earlier, are
    /// separate entries with separate values.
    /// </summary>
    public const string ISimObjectGuid = "{63A4E2F6-103A-4673-A26B-19D0C942570C}";
    public const string ISimProfileGuid = "{86F18AC6-0CE6-4488-B868-37A5A8511729}";
    public const string ISimProfileManagerGuid = "{3B725272-2144-4EF5-98E8-2CEB74A3314F}";
    public const string ISimProbeProfileDataGuid = "{D53310A9-04CE-4A6E-BCC3-56685A9A0822}";
    public const string ISimProbeGuid = "{7D91AA8E-6136-47CD-BCD2-49E1B8E68B43}";
    public const string ISimProbeManagerGuid = "{C7648EAC-302A-4893-8936-EE511DE99626}";
}

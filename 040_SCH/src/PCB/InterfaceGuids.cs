/*
 * Holds a flat table of public string constants, each pairing a name that ends in Guid with a GUID
 * literal written in braced registry form. The class has only these constants, with no methods and
 * no initialization, so there is no shared state and no call order to keep. Callers read the
 * fields by name, and because they are const the compiler copies each value into the code that
 * uses it. Nothing here checks the format, letter case or uniqueness of the literals, and the
 * entries are grouped only by their order in the source.
 */
namespace PCB;

/// <summary>
/// Static and made only of const members, so it cannot be instantiated and holds nothing at run
/// time. No list or dictionary spans the entries. Code that needs all of them must reflect over the
/// public static fields, keep those whose FieldInfo.IsLiteral is true, and read each value with
/// GetRawConstantValue. Reflection does not promise to return fields in source order, so any
/// order-based logic must sort the names itself.
/// </summary>
public static class InterfaceGuids
{
    /// <summary>
    /// Worked layout: "{C7FBFF9D-365F-43E5-8A08-F1B1430FB47A}" is braces around hyphen-separated
    /// groups of 8, 4, 4, 4 and 12 hex digits. That makes 32 digits, or 128 bits, and 38 characters
    /// in all. Guid.Parse and the Guid(string) constructor accept this braced form. Being const, a
    /// changed value reaches another assembly only after that assembly is rebuilt, because it keeps
    /// its own copy of the literal.
    /// </summary>
    public const string IPCBLayerIteratorGuid = "{C7FBFF9D-365F-43E5-8A08-F1B1430FB47A}";
    public const string IPCBPrimitiveGuid = "{FCBF4527-C49F-4E82-815C-FE4D45DB88E3}";
    public const string IPCBGroupGuid = "{4CBAA5E0-972B-4FC0-B963-0E151B22E73C}";
    public const string IPCBPolygonGuid = "{6E712769-399A-4D6A-89BF-622CD3BF0435}";
    public const string IPCBAbstractIteratorGuid = "{77830EF0-EF6B-486B-B8F9-0F9D18BE8EC5}";
    public const string IPCBRectangularPrimitiveGuid = "{FC4D708A-E3D6-43AA-93FF-5D0DE7D9BD90}";
    public const string IPCBAbstractOptionsGuid = "{63AC13A7-2C5C-4081-9588-DAA0C98135F5}";
    public const string IPCBRuleGuid = "{3157B6E1-5212-4BE9-AF01-013E7DA372E2}";
    public const string IPCBModelPropertiesBaseGuid = "{2561CBDE-29C9-44FA-91D2-8A606D5220B9}";
    public const string IPCBContourMakerGuid = "{E17D79DB-D00E-457A-933E-24461E73CB51}";
    public const string IPCBLayerObjectGuid = "{F23AB027-2E1D-49C3-BFC6-8FBA03944656}";
    public const string IPCBObjectClassGuid = "{8E5DBB54-F3B8-4F63-9C6B-365BEE07B62F}";
    public const string IPCBObjectClassBaseGuid = "{5CA213A2-AF3F-4ACD-9A5B-7E976B7122B8}";
    public const string IPCBDifferentialPairsRoutingRuleGuid = "{80F9A031-24B8-4171-B488-D7AEE5B7DF1C}";
    public const string IPCBPadGuid = "{5F55EFB5-AC7E-487A-95B1-6E1BEBA0C11F}";
    public const string IPCBRegionGuid = "{DEA6A4C5-4002-4E91-B9C8-B997A0F46207}";
    public const string IPCBDimensionGuid = "{3D2ECBF5-94DA-495C-8DAD-005BE95203A4}";
    public const string IPCBLinearDimensionGuid = "{4461565C-6AF0-42A0-8DED-25DFDFFF00E9}";
    public const string IPCBRadialDimensionGuid = "{CADDCB7F-EB42-422C-8042-8AB8B7D59279}";
    public const string IPCBLayerSetGuid = "{FDEB86B7-224D-4616-800C-D661E169A09E}";
    public const string IPCBLayerListIteratorGuid = "{991E38D3-41E7-4863-AA41-1E3B7E361ABE}";
    public const string IPCBLayerUtilsGuid = "{0E8E1613-961F-41A7-A33E-99EA3EC7367B}";
    public const string IPCBLayerSetUtilsGuid = "{BBD6146A-A3DE-4117-8898-878461EF3010}";
    public const string IPCBFactoryGuid = "{CE97E555-1985-47E0-9A34-BB2C5B176DE1}";
    public const string IPCBBoardGuid = "{84201336-AE2C-4300-9318-C75F4FD5DE3D}";
    public const string IPCBLayerStackGuid = "{5D253893-E569-414B-9FCD-853E8B25006C}";
    public const string IPCBInternalPlaneGuid = "{3412645A-729D-45CF-BABE-86CB4D736107}";
    public const string IPCBMechanicalLayerPairsGuid = "{33B82476-70FE-4604-A473-AAC8D20B65E0}";
    public const string IPCBGroupIteratorGuid = "{96B6A793-90BF-4036-95B1-D9FC96C783A1}";
    public const string IPCBContourGuid = "{42B817CE-E566-4F2B-8CEC-BDC631E9FD67}";
    public const string IPCBGeometricPolygonGuid = "{91C15602-8DB1-4BCD-88D7-03202751ABFC}";
    public const string IPCBBoardOutlineGuid = "{5C5830E7-6413-4F9C-81D9-B5A282D86A2F}";
    public const string IPCBSheetGuid = "{03F3B7A6-9209-469D-91E5-F5334623DD08}";
    public const string IPCBBoardLayerSetGuid = "{E586579B-2412-4CDE-8C7A-65548ED63505}";
    public const string IPCBBoardLayerSetManagerGuid = "{4A429001-58D6-4E5E-A8E1-4D7CD042FD70}";
    public const string IPCBOutputOptionsGuid = "{45AC1679-CBFD-4A4C-B4C9-A12790D9C02D}";
    public const string IPCBECOOptionsGuid = "{162CF6F5-F99F-47C5-8E43-2F565AE4BF99}";
    public const string IPCBGerberOptionsGuid = "{5E072E39-EAE6-4674-BCE5-42AD6A1B49AA}";
    public const string IPCBPrinterOptionsGuid = "{64DB591F-B18B-4CB3-B0D3-9C61C7DE5974}";
    public const string IPCBAdvancedPlacerOptionsGuid = "{34E7C25B-2D87-465E-9D6C-E570E8161671}";
    public const string IPCBDrillLayerPairGuid = "{937FB5DD-05B2-4644-919E-C7F8870D9B74}";
    public const string IPCBViolationGuid = "{FCB93D45-663D-42F6-9835-B498ED4B4896}";
    public const string IPCBNetGuid = "{0AA5A07F-E67B-4623-AA0B-02DBE82E048A}";
    public const string IPCBDifferentialPairGuid = "{9600882E-3E1F-4BA3-82A7-94D96B49730C}";
    public const string IPCBBoardIteratorGuid = "{44CB3F23-0DEE-42E7-AD0C-13F2C878FD25}";
    public const string IPCBSpatialIteratorGuid = "{619884CB-5BEE-4FB8-AC93-67D9D22605DA}";
    public const string IPCBTextGuid = "{9F818911-03C3-40D9-99ED-19DE8F0863D4}";
    /// <summary>
    /// IPCBAxisGuid ends in 0C73F8, and IPCBComponentPainterViewGuid further down ends in 0C73F7;
    /// every other digit of the two literals matches. A one-character slip while copying either
    /// value silently turns it into the other.
    /// </summary>
    public const string IPCBAxisGuid = "{F2CBDF3D-C835-4CBC-9277-F8720D0C73F8}";
    public const string IPCBComponentGuid = "{1974B49C-ED73-484A-B498-EC9A94833087}";
    public const string IPCBPrimitiveCounterGuid = "{2DD215F2-0A60-4E05-A648-20FE13BDB7D4}";
    public const string IPCBGraphicalViewGuid = "{15D704A6-98D5-4444-A846-A2286FE421C5}";
    public const string IPCBLayerObjectIteratorGuid = "{5F69D870-11D9-4912-AE7D-A1F8A61C830C}";
    public const string IPCB3DKeyFrameGuid = "{DF880A84-42E0-40DF-93AD-E73B7B080939}";
    public const string IPCB3DKeyFrameIteratorGuid = "{66A33D25-A6D6-4305-9966-E012839647D7}";
    public const string IPCB3DMovieGuid = "{DD21E885-D091-4585-B8EE-DEA2056E244D}";
    public const string IPCB3DMovieIteratorGuid = "{DBDEAFB8-E9AD-4586-9DB9-AA2E3A614EAA}";
    public const string IPCB3DMovieManagerGuid = "{F89F58E8-63FC-4DE0-AB70-4720B0233C51}";
    public const string IPCBCoordinateGuid = "{94EE765D-188F-4924-BC69-3CD0752D198A}";
    public const string IPCBLibraryIteratorGuid = "{E5BF226E-8E2A-46A2-BBFC-89B62B9CF535}";
    /// <summary>
    /// IPCBEmbeddedBoardGuid and IPCBViewportGuid share every group except the last, which ends in
    /// 6459 here and 6460 there. Edit either literal with care.
    /// </summary>
    public const string IPCBEmbeddedBoardGuid = "{A864DA25-35E6-407B-A030-BAD15C1C6459}";
    public const string IPCBWideStringsGuid = "{2E95D4DE-8543-4A6E-A072-5B2636DA58E0}";
    public const string IPCBModelOptionsGuid = "{8C9524A8-7F4B-4ED6-84E9-4EBE33B3B3EA}";
    public const string IPCBSystemOptionsGuid = "{E67FDDA7-CCF9-457C-9061-7B79FB7DA1E0}";
    public const string IPCBInteractiveRoutingOptionsGuid = "{4E613AF2-C436-42A4-965E-6BC117FE892B}";
    public const string IPCBArcGuid = "{9FFD4D10-0639-41EA-8023-116C36A2BF17}";
    public const string IPCBTrackGuid = "{0C481AF6-283D-4D1C-B559-82C49DAA5EA3}";
    public const string IPCBFillGuid = "{E6178EE5-BFD8-4E69-8553-1227CBEDE803}";
    public const string IPCBViaGuid = "{D4DCD79A-4CD5-405D-B567-83C7E0E04F07}";
    public const string IPCBLibComponentGuid = "{D57A2339-B82E-43BE-9483-F34B8C928D15}";
    public const string IPCBLibraryGuid = "{5473B29F-421B-4F73-AF00-53C80A8BA096}";
    public const string IPCBLibraryLoaderSaverGuid = "{C7CFE854-3A71-4096-9BC7-7DB4549AABCA}";
    public const string IPCBLettersCacheGuid = "{E98E3ADB-D5E3-411B-990C-57C1713C3596}";
    public const string IPCBTTFontDataGuid = "{3F8D19C9-4ED0-48BD-BB57-34D402D53E4B}";
    public const string IPCBTTFontsCacheGuid = "{91EE3333-F5D4-46AE-B9CF-E8BFBD94BDD7}";
    public const string IPCBModelGuid = "{DC5D3173-1A18-40D0-88AD-F5A4A57A2E34}";
    public const string IPointListGuid = "{D48BD31C-6056-4DD8-8017-8C8CE179DB3C}";
    /// <summary>
    /// The group "4fa5" is written in lowercase, while most literals use uppercase hex. Guid.Parse
    /// ignores case, so parsed values still compare equal, but an ordinal string comparison does
    /// not. Example: Guid.Parse(IDoubleListGuid).ToString("B").ToUpperInvariant() gives
    /// "{6233D146-7E15-4FA5-A35A-F0F83F12DDB2}", which is not ordinally equal to this literal.
    /// </summary>
    public const string IDoubleListGuid = "{6233D146-7E15-4fa5-A35A-F0F83F12DDB2}";
    public const string ICardinalListGuid = "{661981BB-0FD2-40AC-B70A-B3974C4062CF}";
    public const string ISplineGuid = "{2065E9ED-7ADB-4BFC-9423-BEE1D616A2F3}";
    public const string IOccWrapperGuid = "{CDD829CF-9013-4D54-99E5-D2ED63B2ADDE}";
    public const string IPCB3DTransformationGuid = "{E26A59E2-3D97-4E33-9A9E-FC9913EEDB1F}";
    /// <summary>
    /// This literal also has one lowercase group, "4d2a". Guid.ToString("B") produces all-lowercase
    /// hex, so a string rebuilt from a parsed Guid matches neither this mixed-case literal nor the
    /// all-uppercase ones under ordinal comparison. Compare Guid values, or use
    /// StringComparison.OrdinalIgnoreCase.
    /// </summary>
    public const string IPCBSplitPlaneGuid = "{82C47BE7-7BB4-4d2a-9E85-BCDAE1C0A632}";
    public const string IPCBDrillTableGraphicIteratorGuid = "{3C53321A-0F9D-4C99-AF24-5C87CF34BD25}";
    public const string IPCBDrillTableGuid = "{5C46266E-3953-4F59-BDF3-44C7D6DBE7C0}";
    public const string IPCBSpecctraDSNFileGuid = "{E3A11D71-08EB-48A6-9345-FCEBF254EEFF}";
    public const string IPCBSpecialStringConverterGuid = "{81BD3F50-7D49-4835-968D-CC5E6D9D46A2}";
    public const string IPCBContourUtilitiesGuid = "{2B1D0604-EDD0-4628-BDAD-A43690E85E90}";
    public const string IPCBContourMaker2Guid = "{10D457E2-7572-46B7-891F-443D4DF7BE85}";
    public const string IPCBComponentPainterViewGuid = "{F2CBDF3D-C835-4CBC-9277-F8720D0C73F7}";
    public const string IPCBDocumentPainterListenerGuid = "{8B917390-A313-44F4-B1F0-50C869D9F4C4}";
    public const string IPCBDocumentPainterViewGuid = "{2D71D0B9-7D7F-40BC-90F2-33B41034A4F0}";
    public const string IPCBGroupComparisionResultGuid = "{D91AB1B0-5E03-4E1D-A102-3A51294B1FCC}";
    public const string IPCBPrimitiveComparatorGuid = "{94A8EFEE-9BA9-441B-84A9-FF7162EC71C0}";
    public const string IPCBServerInterfaceGuid = "{DE2AC306-06EC-4363-A78F-E6E8BBEF03E2}";
    public const string IPCBDesignRuleCheckerOptionsGuid = "{D85DCF05-FF4D-4795-90C7-2D15B31F185A}";
    public const string IPCBSpecctraRouterOptionsGuid = "{7C37270B-3551-40CF-A0F1-D6EE7F2E7331}";
    public const string IPCBOptionsListGuid = "{5EEFDA76-D395-4D33-AA42-FAE9A373253E}";
    public const string IPCBMechanicalLayerGuid = "{C23C218C-95EE-4B9A-B950-78FFD6978B9A}";
    /// <summary>
    /// IPCBObjectClass2Guid and IPCBObjectClass1Guid each carry a literal distinct from each other
    /// and from IPCBObjectClassGuid and IPCBObjectClassBaseGuid. A numbered name here is not an
    /// alias of its unnumbered one, and a value taken from one of them does not match the others.
    /// </summary>
    public const string IPCBObjectClass2Guid = "{4E0E21E4-F41B-4ED6-9032-7BCD04078F97}";
    public const string IPCBObjectClass1Guid = "{2B98ECFC-3BDD-4B29-85DC-67356A1BB18B}";
    /// <summary>
    /// A long run of rule and constraint names starts here. The entries are not sorted, so finding
    /// one means searching by name. A new entry can go anywhere, because nothing in the class
    /// depends on field position.
    /// </summary>
    public const string IPCBClearanceConstraintGuid = "{2D455AC5-0388-4723-BC5E-DEB9A53FAAC3}";
    public const string IPCBParallelSegmentConstraintGuid = "{C6EAD98E-B428-4A47-BA78-C28FE02609AD}";
    public const string IPCBMaxMinWidthConstraintGuid = "{1205B18E-827C-431C-ACE1-4F154E8AF5B5}";
    public const string IPCBMaxMinLengthConstraintGuid = "{997BF33D-207F-4457-B081-E8805D2A22D6}";
    public const string IPCBMatchedNetLengthsConstraintGuid = "{D1D3EF35-0D26-4E46-BB06-B83B040366C4}";
    public const string IPCBDaisyChainStubLengthConstraintGuid = "{4E18DA12-DAE2-4647-AC96-5387494E12FC}";
    public const string IPCBPowerPlaneConnectStyleRuleGuid = "{4FBB9EC8-3D4E-4973-952A-7DD9BAD70C6C}";
    public const string IPCBPolygonConnectStyleRuleGuid = "{2FE4A039-9579-4FD8-A64C-2034B51D64F5}";
    public const string IPCBRoutingTopologyRuleGuid = "{A4CA5755-5197-4D74-AC94-EEC6EF0F065D}";
    public const string IPCBRoutingPriorityRuleGuid = "{1725B240-32DE-4A48-8215-8A1AF139B05D}";
    public const string IPCBRoutingLayersRuleGuid = "{FCF35E64-1FF1-4390-8564-EDFE061EAE67}";
    public const string IPCBRoutingCornerStyleRuleGuid = "{179BAE37-6B2E-423F-B8DD-426A5C49B4DC}";
    public const string IPCBRoutingViaStyleRuleGuid = "{A9946BC1-767D-444B-A10E-A4A038829F99}";
    public const string IPCBPowerPlaneClearanceRuleGuid = "{AF8A6745-F891-4783-BAE7-274F4870029E}";
    public const string IPCBSolderMaskExpansionRuleGuid = "{D38E89B6-C961-4ACC-9D9C-F1E4C458F769}";
    public const string IPCBPasteMaskExpansionRuleGuid = "{8D56A392-40B1-45AD-97A7-DFCD83B93E23}";
    public const string IPCBShortCircuitConstraintGuid = "{756E572D-A1AF-4F32-AF9D-31F9284F7145}";
    public const string IPCBBrokenNetRuleGuid = "{BCEBFF25-56A8-46F2-AAC6-F5AE50537220}";
    public const string IPCBViasUnderSMDConstraintGuid = "{D657DFED-EEBA-44A0-82D2-AA9A9CE2D2DB}";
    public const string IPCBMaximumViaCountRuleGuid = "{F4ABAB7E-DBEE-4969-B72A-8A47C520EE0C}";
    public const string IPCBMinimumAnnularRingGuid = "{9B0F56BB-8463-4C49-AD71-36BF95CC866A}";
    public const string IPCBAcuteAngleGuid = "{9B014327-7688-44FA-BA0A-C04F93DE6155}";
    public const string IPCBConfinementConstraintGuid = "{0CBB0DFC-5FEC-47FC-B204-1F460C8BE720}";
    public const string IPCBComponentClearanceConstraintGuid = "{CCE500DD-2AD5-428D-99AB-60B273251956}";
    public const string IPCBComponentRotationsRuleGuid = "{99523B87-AE53-4F95-83C0-C52034ED6B62}";
    public const string IPCBPermittedLayersRuleGuid = "{3A0D80F0-0EB7-48D3-94A3-D4FD7DF6653C}";
    public const string IPCBSignalStimulusGuid = "{2A7C596E-BAE5-4FC7-B8DF-1C44FE9D265F}";
    public const string IPCBMaxOvershootFallGuid = "{3C8B496B-4AA0-4BF8-9E8A-C45DDDD46684}";
    public const string IPCBMaxOvershootRiseGuid = "{FC5A02CB-D4F8-42FA-B86C-E1E8CCC33788}";
    public const string IPCBMaxUndershootFallGuid = "{1C09A148-878E-49F5-98DB-9DE45B37486A}";
    public const string IPCBMaxUndershootRiseGuid = "{6B978586-E7F5-4C8E-B36A-F2F289F510B1}";
    public const string IPCBRuleMaxMinImpedanceGuid = "{3D7EB58B-CCDB-4C55-9210-FFFFDBCE0227}";
    public const string IPCBRuleMinSignalTopValueGuid = "{A5934168-E560-4C05-A2AE-16720085801D}";
    public const string IPCBRuleMaxSignalBaseValueGuid = "{DA365589-7733-4B91-BE37-9CCF5F854E8E}";
    public const string IPCBRuleFlightTimeRisingEdgeGuid = "{E9EE92F6-213F-41B9-B34C-736D4A48667C}";
    public const string IPCBRuleFlightTimeFallingEdgeGuid = "{9621EAA9-FE8C-4149-82CD-97728B6189E3}";
    public const string IPCBRuleMaxSlopeRisingEdgeGuid = "{2B5AA7EA-E066-4E8D-B025-E67ADAE87CAA}";
    public const string IPCBRuleMaxSlopeFallingEdgeGuid = "{419F0CB2-AE29-4E9C-A677-846DA345B6B0}";
    public const string IPCBNetsToIgnoreRuleGuid = "{A47573B3-1443-48D3-AE9A-2F1FFBF7F6D6}";
    /// <summary>
    /// This holds the same literal as IPCBSMDPADEntryConstraintGuid. The two names compare equal
    /// both as strings and as parsed Guid values, so a lookup from value back to name cannot tell
    /// them apart.
    /// </summary>
    public const string IPCBSMDToCornerConstraintGuid = "{29456AF0-ACCD-4FD0-A22E-B621A6076419}";
    public const string IPCBRuleSupplyNetsGuid = "{5C8AE0F5-9F83-442F-A86A-88324A0106B9}";
    public const string IPCBMaxMinHoleSizeConstraintGuid = "{3B2471D3-15B7-4925-BD2A-195D3D958C27}";
    public const string IPCBTestPointStyleRuleGuid = "{F4890C7A-0D36-4856-8BDA-A634BE48573B}";
    public const string IPCBTestPointUsageGuid = "{C41756B8-C540-4387-AFE3-EDB94BC28FD7}";
    public const string IPCBUnConnectedPinRuleGuid = "{E01B337F-4308-4D1A-82EE-86664290EB37}";
    public const string IPCBSMDToPlaneConstraintGuid = "{7B4C886B-0E61-44EC-BCCE-ED408EF6680E}";
    public const string IPCBSMDNeckDownConstraintGuid = "{6A9D0901-A5FD-4840-BC6D-31BD16EC02EB}";
    public const string IPCBLayerPairsRuleGuid = "{D98569D9-6FAF-4AEB-928E-943CE19ABC0A}";
    public const string IPCBFanoutControlRuleGuid = "{9586B81E-E026-4DF0-975A-EC649EF8A218}";
    public const string IPCBMaxMinHeightConstraintGuid = "{C548CB5D-C67D-4053-865F-550AED1836B5}";
    /// <summary>
    /// IPCBDifferentialPairsRoutingRule2Guid has its own literal, different from
    /// IPCBDifferentialPairsRoutingRuleGuid, so the two cannot be used in place of each other when
    /// matching values.
    /// </summary>
    public const string IPCBDifferentialPairsRoutingRule2Guid = "{EA3AD3C7-F9D0-46DD-A3DD-75675A7B842A}";
    public const string IPCBHoleToHoleClearanceRuleGuid = "{758B8371-7A71-4305-A201-45B5C8EBF3E3}";
    public const string IPCBMinimumSolderMaskSliverRuleGuid = "{BCEB6FA5-94E2-4B49-9543-63F746807B83}";
    public const string IPCBSilkToSolderMaskClearanceRuleGuid = "{36D10D10-EF35-40F9-90D9-45676FBC778A}";
    public const string IPCBSilkToSilkClearanceRuleGuid = "{4B9E756E-B755-43AE-9364-D30AA5D077A4}";
    public const string IPCBCheckNetAntennaeRuleGuid = "{DB5A3504-C74A-4CC9-82D3-2A08F3D3C23E}";
    /// <summary>
    /// IPCBPad2Guid, IPCBPad3Guid and IPCBPad4Guid each hold a literal separate from IPCBPadGuid
    /// and from one another, giving four different values for the four pad names.
    /// </summary>
    public const string IPCBPad2Guid = "{88372CDC-8DD3-4B4A-AE92-CCE5356BB71D}";
    public const string IPCBConnectionGuid = "{C9E31552-6F28-41A3-B942-0CAF96C5F897}";
    public const string IPCBEmbeddedGuid = "{1BEF60A3-FDCA-47CE-9F78-91B63470DFDD}";
    public const string IPCBDrillTableIteratorGuid = "{65CB9E25-A07B-49FC-821F-247EC92A0FDD}";
    public const string IPCBSplitPlaneRegionGuid = "{9812F876-C979-4E79-B845-84668342D5D9}";
    public const string IPCBRegionShapeGuid = "{83C6AE49-74B8-4122-97D7-7474F9A1A700}";
    public const string IPCBModelPropertiesExtrudedGuid = "{33742F22-A65B-4ADC-BF6B-A3345F75E2AA}";
    public const string IPCBModelPropertiesCylinderGuid = "{1A11B648-7315-452C-9976-8725943FB411}";
    public const string IPCBModelPropertiesSphereGuid = "{F378ECA3-EE51-4F41-A626-640A0DF82D7C}";
    public const string IPCBComponentBodyGuid = "{1CFE316F-70BC-42E3-961E-456C8B03CAE0}";
    public const string IPCBAngularDimensionGuid = "{7648EB99-25BC-4F2B-938A-E2351D691FE2}";
    public const string IPCBLeaderDimensionGuid = "{9F603BAE-89C6-4D3D-B2D5-0168B113B974}";
    public const string IPCBDatumDimensionGuid = "{DC3A6A77-CBD2-455C-9CC2-782E377FD873}";
    public const string IPCBBaselineDimensionGuid = "{AA826B6B-7576-4107-83BB-B1AE68CAD5CE}";
    public const string IPCBCenterDimensionGuid = "{2B7CFC46-2376-48C2-BE9E-A0860F021B72}";
    public const string IPCBOriginalDimensionGuid = "{32A31CAB-9AAE-4681-9FAF-5598575F7384}";
    public const string IPCBLinearDiameterDimensionGuid = "{4B003B2D-F8D5-4CF2-A7B0-1B72276CA08C}";
    public const string IPCBRadialDiameterDimensionGuid = "{E159D1FB-BDA8-4AD7-9E16-DED01A407BE3}";
    public const string IPCBFromToGuid = "{2C079373-C9D7-4E07-89A3-60AD3C3E7202}";
    /// <summary>
    /// From here a run of names without the IPCB prefix follows: importer, log, layer-mapping and
    /// wizard entries. They use the same braced literal form and live in the same class, so nothing
    /// in the type separates them from the PCB entries.
    /// </summary>
    public const string IImporterObjectGuid = "{5C654005-350E-49B0-81B8-651DA269B159}";
    public const string IImporterControllerGuid = "{F0ED52A1-FBF5-4710-80FB-BCA592EBE30D}";
    public const string IHandlerStatusGuid = "{B1E21CD0-5DE9-4365-993A-A5DB346FDBA1}";
    public const string ILayerMappingGuid = "{47A72D37-B3DE-4A77-B6D4-FF9D72899231}";
    public const string ILayerMapGuid = "{66643CB6-673F-49C4-8A00-7F9250172569}";
    public const string ILogReportOptionGuid = "{5A2E66F9-DD93-416D-ABCB-97F563BD8F0F}";
    public const string ILogReportGuid = "{C60E0904-5C13-45B6-90FC-49942D74D27F}";
    public const string ILogSectionGuid = "{E217DF20-1018-46DE-BB46-0A3D8DE03C56}";
    public const string IWizardPageObserverGuid = "{5DFFBEB7-5EEB-4FE6-A0EA-308E1723EB75}";
    public const string IImporterFileGuid = "{9CCB8A29-7AAE-4B6B-AE4A-FD817E002AAF}";
    public const string IImporterControllerOrcadCISGuid = "{730B42A1-0DC1-4FF5-B068-124DD3118F6A}";
    public const string IImporterManagerServerInterfaceGuid = "{F8AD6BA3-5C7C-45ED-AB16-E5981175AB1B}";
    /// <summary>
    /// IPCBPrimitive2Guid does not share digits with IPCBPrimitiveGuid. Pick the constant by its
    /// exact name, and do not assume that related names have related values.
    /// </summary>
    public const string IPCBPrimitive2Guid = "{2A1F1642-4D24-47F2-AF1A-AB7B267F4CB0}";
    public const string IPCBMaskHelperGuid = "{2C863DB7-67BC-487D-8BB3-057B7F2329B3}";
    public const string IPCBViewportGuid = "{A864DA25-35E6-407B-A030-BAD15C1C6460}";
    public const string IPCBStrokeArrayGuid = "{A8DFD416-A8ED-4B87-A2A5-6B71A176A153}";
    public const string IPCBLayerStackBaseGuid = "{2B38C7EF-7A92-4000-BCAC-A386E1ED2411}";
    public const string IPCBPhysicalLayerGuid = "{802F9B9C-136D-49DF-A716-3C6F1BDEC9BC}";
    public const string IPCBElectricalLayerGuid = "{93EB99F1-A0DE-4745-98FF-CC0EBB962392}";
    public const string IPCBDielectricLayerGuid = "{22CD5756-65CD-41CB-96F1-0289DF5DE3BC}";
    public const string IPCBSolderMaskLayerGuid = "{A32E943F-4A17-4C2A-A2CB-D2DB9F5F13BA}";
    public const string IPCBMasterLayerStackGuid = "{32700BA6-A06C-4F8D-AED0-79ECFE66C1CF}";
    public const string IPCBBoardRegionGuid = "{342ED991-2EB6-479E-83AF-706CD4F2A261}";
    public const string IPCBSignalLayerGuid = "{D896DC9A-8F33-4D47-9252-C9DAA6006147}";
    public const string IPCBOverlayLayerGuid = "{23447843-0C7D-4B7A-99F9-62E62948BD06}";
    public const string IPCBPasteMaskLayerGuid = "{DA93F73B-98E2-48B8-8B25-26C9E9082A6D}";
    public const string IPCBBendingLineGuid = "{40F15CB2-185A-443A-991A-DE027FCD9834}";
    public const string IPCBDielectricObjectGuid = "{A7E0F697-790D-424E-9A67-CDC140D31917}";
    /// <summary>
    /// The V7 names IPCBLayerObjectV7Guid, IPCBInternalPlaneV7Guid and IPCBLayerStackV7Guid each
    /// hold a literal distinct from the unsuffixed IPCBLayerObjectGuid, IPCBInternalPlaneGuid and
    /// IPCBLayerStackGuid.
    /// </summary>
    public const string IPCBLayerObjectV7Guid = "{51ACB0E4-61AC-4DFD-AB00-808AE3A8C4D4}";
    public const string IPCBInternalPlaneV7Guid = "{B9FE717C-6463-4DB6-97C8-5C5C58A85CA9}";
    public const string IPCBLayerStackV7Guid = "{72C21AAF-03C8-4383-BBEE-D3F1D294FA04}";
    /// <summary>
    /// This holds the same literal as IPCBSMDToCornerConstraintGuid. Because both are const with
    /// one value, using the two as case labels in one switch fails to compile with a duplicate case
    /// label. Adding both as keys to one Dictionary throws on the second Add. Code that needs to
    /// tell them apart cannot do so from the value alone.
    /// </summary>
    public const string IPCBSMDPADEntryConstraintGuid = "{29456AF0-ACCD-4FD0-A22E-B621A6076419}";
    public const string IPCBLiveHandleContainerGuid = "{4D610EC9-399B-487C-AD01-AEEA5C3061D2}";
    public const string IPCBAccordinGraphicIteratorGuid = "{11444212-2E63-4D6D-904B-71DC1746374F}";
    public const string IPCBAccordionGuid = "{CA18F5E3-3DA1-4608-9042-EC1AB243EEA8}";
    public const string IPCBPinPairGuid = "{24EA3C2B-9A59-4E9C-A108-7FDD1AD6BE27}";
    public const string IPCBPinPairsManagerGuid = "{9A1C7AE6-4D12-458F-ACAD-CB26B36F749C}";
    public const string IInterfaceListExGuid = "{FDB39D70-65B9-4995-9436-6084ACA05DB3}";
    public const string IPCBPinPairTiePointGuid = "{7BC113C7-1D9D-4AB7-ACF3-3A0B775DE9FA}";
    public const string IPCBMultilineTextGuid = "{AC5464BF-B54C-4D22-96CE-A07D36EEB355}";
    public const string IPCB3DBaseShapeGuid = "{9D977EFF-E2B8-45FD-BE30-939BA0997EFB}";
    public const string IPCB3TorvoTraMeshGuid = "{A0CDFCF7-188F-4576-A87A-676831EF128F}";
    public const string IPCB3DShapeCollectionGuid = "{75CBFF06-354B-4CEA-AA1D-9355AC7843B1}";
    public const string IPCBMeshFaceIteratorGuid = "{84AA1583-6984-4488-86A6-3C6886CEDDA3}";
    public const string IPCBMeshPartGuid = "{C000AAB9-4C4D-4914-88C8-538E3BD984AE}";
    public const string IPCBMeshPartIteratorGuid = "{89172781-4B72-4E29-901A-6A5374664E34}";
    public const string IPCBModelPropertiesGenericGuid = "{91155A8A-A0B3-4584-87A2-7900CCC599EE}";
    public const string IPCBShapeEdgeGuid = "{CB16E631-5E26-47D2-8C81-B4CC05EAB211}";
    public const string IPCBShapeEdgeLineGuid = "{D300247D-A67A-4908-8909-F27AC40287C6}";
    public const string IPCBShapeEdgeEllipseGuid = "{5878F3B2-9C5A-4DBC-9C77-140587BB5D13}";
    public const string IPCBShapeEdgeParabolaGuid = "{044DAC63-91D9-487B-9428-100C7E9ADC65}";
    public const string IPCBShapeEdgeBSplineGuid = "{FB53B62F-D750-44D9-8B8B-31376743BB99}";
    public const string IPCBRegionShape2Guid = "{ABDD7F91-0577-49C8-93C1-721B39DCED1E}";
    public const string IPCBShapeEdgeCircleGuid = "{8FEFE551-262B-44D3-BE4E-30B671F70BC6}";
    public const string IPCBModifiedPolygonRuleGuid = "{416E5B1E-89E6-41B3-97F1-BC446F21BD35}";
    public const string IPCBBoard3DModelExporterGuid = "{5EA4B2BC-D613-42EE-9FFD-988C47B7746E}";
    public const string IPCBColorIDGuid = "{750C09D6-E4BA-484F-926C-839124A92273}";
    public const string IPCBCopperPolygonGuid = "{5F430BE3-B4AE-4666-B385-B9207B3783FD}";
    public const string IPCBGeometryLayerDataGuid = "{87E3036C-164C-4702-B5E7-C8521B81AE3C}";
    public const string IPCBGeometryItemGuid = "{EA57CBA8-9FE9-4B50-983B-FD99261E28BE}";
    public const string IPCBGeometryItemsGuid = "{83D585FF-21D1-4E36-BB6F-6746461281A9}";
    public const string IPCBGeometryMakerGuid = "{8867550E-1092-40BE-81D4-968B8BD51C37}";
    public const string IPCBPadViaTemplateGuid = "{45811313-CD0E-423D-B1DD-E619D3E59AF7}";
    public const string IPCBPadViaTemplateLinkGuid = "{B68A7335-9DCB-42F2-ACC6-E67D18D9D293}";
    public const string IPCBPadViaLibraryGuid = "{2E6A7DB4-8237-4BAC-9E5D-5E2AEB9CB514}";
    public const string IPCBPadTemplateGuid = "{1005D875-FB71-4E97-A168-327B1D871EDB}";
    public const string IPCBViaTemplateGuid = "{55FB7A7F-3AAA-4227-94A1-BB03A305DA6A}";
    public const string IPCBLayerStackupDocumentPainterViewGuid = "{0AA3E2C8-563C-4547-9B8E-DFEC4A707E74}";
    public const string IPCBBackDrillingGuid = "{696FCB09-F765-4E62-8CA1-3B44C4EA92DB}";
    public const string IPCBBoardRoutingOptionsGuid = "{94C123E5-20D8-4932-9D75-B6BC99799944}";
    public const string IPCBBoardOutlineClearanceConstraintGuid = "{763F71B0-CC2C-457B-96C0-38A0385D0CF0}";
    public const string IPCBParameterAttributesGuid = "{9273934D-955B-417F-9049-6E3C20AE7476}";
    public const string IPCBParameterGuid = "{3DB7920A-0B0D-47E2-B982-6C3EDFB6476A}";
    public const string IPCBParameterListGuid = "{2B850413-8DBD-4525-8C02-01887AAC71F0}";
    public const string IPCBPrimitiveParametersGuid = "{6EFF3E4A-F2F2-47D3-A8E0-33711E45573D}";
    public const string IPCBParametersFactoryGuid = "{378159E2-3996-4F2A-B849-13AA16BD84E4}";
    public const string IPCBKeepoutRestrictionsGuid = "{82630347-52BE-4B07-8CDD-FCF14D10BE5D}";
    public const string IPCBPadViaLibraryManagerGuid = "{2AE28FC6-A160-4C10-AAF2-866F957EB7E8}";
    public const string IPCBPadViaLibraryDocumentGuid = "{4124D12A-34FC-4A93-981A-772284BDEB56}";
    public const string IPCB3DShapeGuid = "{DC9568DB-054D-479F-903C-ADE9916671EC}";
    public const string IPCB3DShapeExplorerGuid = "{DBC5293B-9B61-42CA-8563-91BCF0856228}";
    public const string IPCB3DFaceGuid = "{4E42303E-7174-499F-9AA3-4E0E72240F8E}";
    public const string IPCB3DEdgeGuid = "{929BB935-44BD-4187-B515-761439295AE6}";
    public const string IPCB3DVertexGuid = "{B1BA766C-2E7A-4785-AD59-4EFC834688BB}";
    public const string IPCB3DShapeToolGuid = "{4717A5E2-9999-48C7-950D-4B29A9D569A2}";
    public const string IPCB3DStringListGuid = "{5B94B363-5AB6-40E2-87C6-3CFEC53CF3C9}";
    /// <summary>
    /// IOCCDocumentGuid and IOccWrapperGuid spell the same letters in different case. C#
    /// identifiers are case-sensitive, so each must be written exactly as declared.
    /// </summary>
    public const string IOCCDocumentGuid = "{ECDF5666-835C-49FC-A5F8-29659AE6D72D}";
    public const string IPCB3DGeomToolGuid = "{43B98C74-F2E0-4C25-815A-82EF76BDABBB}";
    public const string IPCBAutoTestSupportGuid = "{1D056C3C-A8A7-4D59-9715-FB5EDF846FAC}";
    public const string IPCBPrimPrimGuid = "{F79D37C5-3D31-4A40-9730-FA8C401DCF6F}";
    public const string IPCBBoardExGuid = "{AF9B7AA2-3290-463A-A02C-0A1EB9E791F0}";
    public const string IPCBCopperBodyShapeGuid = "{CF191D1B-6247-4042-95B9-DCF498C79763}";
    public const string IPCBCopperBodyGuid = "{59D338B4-C1D2-476C-88B3-5104DD7C528B}";
    public const string IPCBCopperBodyListGuid = "{A10DDFEE-A63B-4FFA-B409-4CB6D2D7C4A1}";
    public const string IPCBPolygonThermalReliefGuid = "{33B7C5A1-B5E8-4046-B5A1-E72152A791E2}";
    public const string IPrintedElectronicsGuid = "{F07FFCB6-C217-4418-B493-AE808980E313}";
    public const string IPCBPrintedElectronicsGuid = "{20DCB238-2A55-4336-AA09-687BE991E242}";
    public const string ILayerStackDocumentGuid = "{8763FCB2-1785-4278-BF92-DA8110B0410D}";
    public const string ILayerStackManagerGuid = "{76BFADC9-C063-4198-8D33-6A799E978255}";
    public const string IPCBShapesGuid = "{6189F703-980D-472A-B1EA-60151FD7101C}";
    public const string IPCBPolyRegShapesClipResultGuid = "{6DD25716-5D67-4768-B804-24CF12DBAE92}";
    /// <summary>
    /// IPCBMasterLayerStack2Guid differs from IPCBMasterLayerStackGuid, and IPCBLayerObject2Guid
    /// differs from both IPCBLayerObjectGuid and IPCBLayerObjectV7Guid. That gives three distinct
    /// layer-object literals.
    /// </summary>
    public const string IPCBMasterLayerStack2Guid = "{536F00B0-2BF6-4A88-B298-9C3BA4099CEE}";
    public const string IPCBViaManagerGuid = "{DCDED032-3147-49DD-94E4-AE899044EDC9}";
    public const string IPCBLayerObject2Guid = "{EFE3399C-91A1-4F1E-8BD2-4FDDE914D243}";
    public const string IPCBSplitBoardRegionLineGuid = "{64EAD760-9B2C-4D47-A919-E98CBB346E4A}";
    /// <summary>
    /// IPCBBoardExGuid, IPCBBoardEx2Guid and IPCBBoardEx3Guid are three different literals, and
    /// none of them equals IPCBBoardGuid.
    /// </summary>
    public const string IPCBBoardEx2Guid = "{B98F0060-105E-4F03-A2F5-5A9169EC83B4}";
    public const string IPCBElectricalLayer2Guid = "{2945447D-F305-467B-8716-6F35E660D6FB}";
    public const string IPCBImpedanceProfileGuid = "{FAD3A44C-B3BD-48DC-9625-6C2694EF4448}";
    public const string IPCBTraceImpedanceGuid = "{B43E7671-1A3D-4712-A498-DB4092120398}";
    public const string IPCBShapeValidationResultGuid = "{AC1B35DE-AB95-4CB3-BE46-9FA48AA07304}";
    public const string IPCBAreaCalculationGuid = "{762B1784-4500-4B5F-96D0-0FD7AC32B362}";
    public const string IPCBAreaCalculationBoardGuid = "{D561B5DB-E5C5-4AD8-A294-5BFD665998C1}";
    /// <summary>
    /// The ILsmSdk names come first as single items and then as Collection forms. Each Collection
    /// name has a literal of its own, not derived from the single item's digits. For example,
    /// ILsmSdkLayerGuid starts 69EAEB21, while ILsmSdkLayerCollectionGuid starts 9256FD98.
    /// </summary>
    public const string ILsmSdkLayerGuid = "{69EAEB21-B5F5-420D-BC51-6475378F9889}";
    public const string ILsmSdkViaSpanGuid = "{7F321E87-9B5C-44DB-B6F9-306AB27B03BD}";
    public const string ILsmSdkDrillSpanGuid = "{C369B638-0506-4539-BC63-1C2C05727D98}";
    public const string ILsmSdkLayerCollectionGuid = "{9256FD98-610A-4EE0-8B77-08AAE818905D}";
    public const string ILsmSdkViaSpanCollectionGuid = "{ADCB7FD4-E77C-4734-9581-AC646291A0E0}";
    public const string ILsmSdkDrillSpanCollectionGuid = "{CA18CF67-5C22-4E52-920D-51A3E531AFC8}";
    public const string ILsmSdkLayerStackGuid = "{79DDD23D-43DB-4FA0-ADC5-0A190EFF63EE}";
    public const string ILsmSdkImpedanceProfileGuid = "{6C19AB67-DC8A-4C4E-A486-F6DC475E3A4B}";
    public const string ILsmSdkTransmissionLineGuid = "{9342C530-F95E-42C5-B734-803B01312363}";
    public const string ILsmSdkLayerStackCollectionGuid = "{54BC2E90-B567-456A-B2D7-8B4AD83D0921}";
    public const string ILsmSdkImpedanceProfileCollectionGuid = "{BC39A33F-A444-4E67-AB0B-40A9FC493178}";
    public const string ILsmSdkTransmissionLineCollectionGuid = "{5EDEC761-C292-4668-917E-62D998C502EA}";
    public const string ILsmSdkStackupGuid = "{82E5374B-8411-4915-9DDA-8D0C63B651B7}";
    public const string ILayerStackServerDocumentHelperGuid = "{7C4F514A-4F08-46DB-AFC6-5C8DFBA3395E}";
    public const string IPCBManufacturingInfoLayerDataGuid = "{C1FA2CDB-D113-4BEC-8850-0EB2D6174182}";
    public const string IPCBManufacturingInfoLayerStackGuid = "{D469A27B-1F57-422C-AD95-0C12FF40C2F8}";
    public const string IPCBManufacturingInfoClearanceGuid = "{0CDFA94F-7A76-41A4-B694-C20F2FFAE8D1}";
    public const string IPCBManufacturingInfoClearanceOnLayerGuid = "{00577DA3-EAF0-4754-85E4-0617F1957EDE}";
    public const string IPCBManufacturingInfoSilkGuid = "{5E2AE839-3B2C-47BA-89BB-EA01E556FA6F}";
    public const string IPCBManufacturingInfoHolesGuid = "{846673F8-CD85-405D-BC07-9756AB7CD73B}";
    public const string IPCBManufacturingInfoBoardGuid = "{2B43E43D-A0D6-4671-ACC6-F14E545ED622}";
    public const string IPCBManufacturingInfoAssemblyGuid = "{35ACF1DA-B324-46E0-AFE6-48E9E83D06F7}";
    public const string IPCBManufacturingInfoGuid = "{7F0E8F1B-C36B-4564-A8C9-F617F103AEE9}";
    public const string IPCBAsyncProgressCallbackGuid = "{2C6A936B-AD31-43C3-B30D-436752D0EC22}";
    public const string IPCBAsyncCompleteCallbackGuid = "{E14F7478-F1F4-47DB-A272-19010635AC43}";
    public const string IPCBAsyncTaskGuid = "{F681EE0E-D821-4832-99D7-8FD17831DC2A}";
    public const string IPCBManufacturingInfoProviderGuid = "{B8359AE0-0934-4364-AEBD-F8B4C305AF43}";
    public const string IPCBManufacturingViolationGuid = "{9CBDFFA4-E5EC-4EED-B3C0-3FBF049DC5E7}";
    public const string IPCBManufacturingViolationReportGuid = "{1CAC86BC-BBE5-4C73-B2C4-200FB13A956F}";
    public const string IPCBManufactruingRuleListGuid = "{3B9AB956-D32E-4C4A-9EFC-61F9EAA0240A}";
    public const string IPCBManufacturingDRCProviderGuid = "{7E2A4C0C-E96A-4ECE-82F2-5DC4750267FF}";
    public const string IPCBXLibManufacturingViolationGuid = "{6358EE3C-0B61-4DB6-AE61-559D268822DC}";
    public const string IPCBXLibManufacturingViolationCoordValueGuid = "{6BEA316B-DC69-4708-A63C-250212B4058B}";
    public const string IPCBXLibManufacturingViolationStringValueGuid = "{6A64F22A-0DD0-48CC-863D-7ED35091F5A8}";
    public const string IPCBXLibManufacturingViolationSingleLayerGuid = "{E8F26EA7-9D20-45F0-BED4-3588E58942FF}";
    public const string IPCBXLibManufacturingViolationSinglePrimitiveGuid = "{EDAD3C8D-5E4D-4A8D-A96C-C06CABE711C0}";
    public const string IPCBXLibManufacturingViolationTwoPointsGuid = "{50189E80-D676-47DC-8F9C-FCCC3068D4D7}";
    public const string IPCBXLibManufacturingViolationReportGuid = "{A6A1A7CC-8056-4EE9-983E-9C4FD63D2E64}";
    public const string IPCBXLibManufacturingDRCProviderGuid = "{F0DB504D-DF48-4B8E-82B4-BC0BDE2377CD}";
    /// <summary>
    /// IPCBNet2Guid differs from IPCBNetGuid, and IPCBElectricalLayer2Guid above differs from
    /// IPCBElectricalLayerGuid. A value read for one of these names never matches its unnumbered
    /// counterpart.
    /// </summary>
    public const string IPCBNet2Guid = "{555DEBC0-26FE-4CFB-A853-5879BD928D04}";
    public const string IPCBRegionShapeUtilsGuid = "{3AA8735E-A8F1-4FA2-9597-57AB7BD98A72}";
    public const string IPCBPlacementGuideGuid = "{51A7D36E-4A4F-4C67-9EA9-00DDFE2F9945}";
    public const string IPCBPlacementGridGuid = "{0CF8FBBA-1CAC-49CD-B45C-806811BFD897}";
    public const string IPCBRealPlacementGuideGuid = "{70FD5048-4015-47CC-ABD1-269CE1B68F54}";
    public const string IPCBPlacementIteratorGuid = "{C9985E18-2418-4B4C-88CE-308860E543F6}";
    public const string IPCBGridManagerGuid = "{8F3B8889-1B65-42D7-A6AC-C368FE5B8EB2}";
    public const string IPCBCartesianGridGuid = "{C1C9C246-8BB0-4333-B7E0-FD1C017263C7}";
    public const string IPCBPolarGridGuid = "{95AB072E-019B-42F9-B8FC-CB71A5E16196}";
    public const string IPCBPlacementGuideLineGuid = "{139AAE11-F1C1-420B-995F-4D3C33A54AC0}";
    public const string IPCBPlacementGuideSnapPointGuid = "{B200215F-C0DC-4C73-92AD-D0C3225004D6}";
    public const string IPCBPlacementGridIteratorGuid = "{1F6FB123-66D8-4D40-8102-1F511894F483}";
    public const string IPCBRealPlacementGuideIteratorGuid = "{C5E840A8-0188-42B2-A34F-C93F00E29099}";
    public const string IPCBGridManagerPcbLibGuid = "{5DD6CBCF-8BA8-4BB6-9567-640992B06A68}";
    public const string IPCBBoardRegionsManagerGuid = "{6DFD6881-0654-4923-B44F-1C65D9A36150}";
    public const string IPCBSplitBoardRegionWithArcsGuid = "{8852DF4B-C9BA-411E-9ACF-361AB37C825C}";
    public const string IPCBPad3Guid = "{C59A2AF1-21D3-4F6F-810D-62F6B6632BB1}";
    public const string IPCBLayerObjectIteratorLayerUsageGuid = "{FFE0DCEB-C6F6-42E6-B339-B97C33443B45}";
    public const string IPCBExpressionManagerGuid = "{0015B8BA-1CFE-4672-BDDB-6FC2ECED0216}";
    public const string IPCBDesignVariantGuid = "{2EB24540-55EE-4C8F-B799-E3617646A2A1}";
    public const string IPCBFullComponentGuid = "{EA837236-916E-42DF-B39B-71D8A715ADA9}";
    /// <summary>
    /// IPCBFullComponentListGuid and IPCBFullComponentsGuid differ in name only by their last word,
    /// yet they are separate constants with unrelated literals. Both also differ from
    /// IPCBFullComponentGuid.
    /// </summary>
    public const string IPCBFullComponentListGuid = "{F6B6553D-2148-4773-8BDF-F7823C491F96}";
    public const string IPCBFullComponentsGuid = "{52CF157C-BD9E-4674-B694-CCAB4322F24C}";
    public const string IPCBViaStructureGuid = "{E385EF69-7662-4E6C-8ACB-CAE4F516F579}";
    public const string IPCBViaStructureFeatureGuid = "{88F0DC43-779A-4916-806E-6477A646D17F}";
    public const string IPCBViaStructureManagerGuid = "{FB984CA6-6A51-4E26-9D88-43F7837654CC}";
    public const string IPCBCounterHoleParamsGuid = "{D22EC1D7-F5F2-4C2B-AE24-05AE11D7C2E7}";
    public const string IPCBViaStructureSupportGuid = "{84AB8D85-E40B-4413-8FF9-8A3C209C437F}";
    public const string IPCBMeshColorListGuid = "{50BD75BF-EBA9-4DA3-ABEC-90885BB5AFCE}";
    public const string IPCBMeshVertexListGuid = "{1D19F2BA-A698-49D0-93C7-69329B5929FF}";
    public const string IPCBMeshTriangleListGuid = "{DD75371B-EE25-4B25-B346-A3BD204AC3BB}";
    public const string IPCBMeshItemGuid = "{243BCA41-148A-4781-91BC-020530B74A9A}";
    public const string IPCBMeshItemListGuid = "{6D872099-F122-4913-8135-C572BF147F48}";
    public const string IPCBMeshObjectGuid = "{9EF9AAB2-9137-4078-A9E2-5A52BB73CC0D}";
    public const string IPCBPrimitiveListGuid = "{4AC3FC9B-AEEF-45AD-A3F6-79EFC0E1A951}";
    public const string IPCBSharedUnionGuid = "{DA01661B-0487-4010-B54F-135BBDCC76FD}";
    public const string IPCBPrimitiveGroupsGuid = "{03F95CCB-9309-48D3-B1F4-45135EF02B1F}";
    public const string IPCBConnectivityGraphGuid = "{5C7786DB-06F3-4EAB-9FFA-5046F5DBB3D2}";
    public const string IPCBSingleLayerModeGuid = "{BAAF121E-DE95-4F9F-8247-96445B039334}";
    public const string IPCBCounterHoleDiameterOnDepthListGuid = "{1730F53F-377F-464F-BBCC-F40E70183417}";
    public const string IPCBCounterHoleParamsListGuid = "{9EE83789-6F77-4C63-A36F-A6C668A53151}";
    public const string IPCBCounterHoleParamsPresetGuid = "{1500B652-052E-4F5D-A886-0A1C15AEBE6D}";
    public const string IPCBCounterHoleParamsPresetListGuid = "{1E2A0622-65F3-4F76-B4E2-14B9503746E9}";
    public const string IPCBCounterHoleFactoryGuid = "{E5AA24A0-AEB0-43EA-B645-5631D6E0AD52}";
    public const string IPCBCustomShapeInfoGuid = "{ADD6C659-02EC-433B-AF35-2E51C8EC0530}";
    public const string IPCBPad4Guid = "{6E7EF75F-A843-4A4F-9EDC-7C7ADC1CEC9C}";
    public const string IPCBCustomPadShapeGuid = "{FF554F62-0E5D-4A79-8AB0-676D666D6C44}";
    public const string IPCBStackObjectGuid = "{5E1CF6BD-6481-4039-86C4-5323131A9EB6}";
    /// <summary>
    /// IPCBSpatialIterator2Guid and IPCBRegion2Guid each have literals apart from
    /// IPCBSpatialIteratorGuid and IPCBRegionGuid.
    /// </summary>
    public const string IPCBSpatialIterator2Guid = "{CF3C1F64-0CDC-4563-A77E-E664483E7BA9}";
    /// <summary>
    /// The table has no IPCBText2Guid. The only other text names are IPCBTextGuid and
    /// IPCBMultilineTextGuid, so a number in a name does not mean that lower-numbered entries exist
    /// here.
    /// </summary>
    public const string IPCBText3Guid = "{C2D32D05-39C8-4712-965A-683E41D431C0}";
    public const string IPCBRegion2Guid = "{8EB65243-7340-4F59-9A82-328CE7249B69}";
    /// <summary>
    /// IPCBDesignVariantsGuid and IPCBDesignVariantGuid differ only by the plural, and their
    /// literals are unrelated. Choose the exact name when matching.
    /// </summary>
    public const string IPCBDesignVariantsGuid = "{9E4E6451-9E99-434F-B512-170F0D44A2CF}";
    public const string IPCBBoardEx3Guid = "{64F6215B-C4AE-4511-AB16-7ADB3DF8693C}";
    public const string IImporterControllerConstUniqIdSupportGuid = "{4448E2BA-FD22-4205-AB81-90914EF173F3}";
    /// <summary>
    /// ILsmSdkLayer2Guid and ILsmSdkStackup2Guid each differ from ILsmSdkLayerGuid and
    /// ILsmSdkStackupGuid.
    /// </summary>
    public const string ILsmSdkLayer2Guid = "{996EA043-94F0-44B2-A061-6760F1CD88FE}";
    public const string ILsmSdkStackup2Guid = "{711B0720-9D03-4789-B8B0-6340E8197DF2}";
    public const string IDrillPairInfoGuid = "{57B73DC2-43B4-4CD1-9A33-DE25DB1BEA13}";
    public const string ILayerInfoGuid = "{A4569D73-884E-4CD8-AD97-187C7F250017}";
    public const string ILayerStackInfoGuid = "{DA2C5BBC-DDDF-43AD-A859-24F79194F6C3}";
    public const string ILayerStackFeatureInfoGuid = "{DF0A61C4-C01C-4FEF-A105-09C2A0F4C0C7}";
    public const string ILayerStackProviderGuid = "{2E4F049A-A1F7-4BC2-A14B-EE09876261CE}";
    public const string IPCBWirebondGuid = "{5A3D64A8-0D29-4AE4-9DC1-88D3012815DB}";
    public const string IPCBCustomShapeRectParametersGuid = "{89226F3B-7C63-4756-B86B-631A11DBA444}";
    public const string IPCBCustomShapeDonutParametersGuid = "{F336905A-3C6E-483F-872D-D1E28077DC1C}";
    public const string IPCBPadTemplateStackDataGuid = "{D59406AA-005A-49A1-8162-11F71AB96AA3}";
    public const string IPCBViaTemplateStackDataGuid = "{41AAB001-A093-4C49-B383-F9CF04F1DEAD}";
    public const string IPCBSilkscreenClipperSettingsGuid = "{6ADF2A11-D22A-4EB7-A0CD-6F5726F7E6B7}";
    public const string IPCBPolygonalShapeGuid = "{F714A0C4-1A66-4EF3-9BC8-EC2EE40C3ECD}";
    public const string IPCBPolygonalShapesWithHolesGuid = "{7189F1F8-876C-47B1-8378-8C378574F6DA}";
    /// <summary>
    /// ISafeInterfaceListGuid and IInterfaceListExGuid are separate constants with different
    /// literals, although both names contain InterfaceList.
    /// </summary>
    public const string ISafeInterfaceListGuid = "{7C114595-30F9-46EB-96D7-6194112EA06A}";
    /// <summary>
    /// This is the last entry. Before adding another, search the table for the new literal so it
    /// does not repeat an existing value, as the two SMD constraint names already share one.
    /// </summary>
    public const string IPCBArcContourUtilitiesGuid = "{DB8B050D-2ED7-4DEC-B821-DD023AFE17DA}";
}

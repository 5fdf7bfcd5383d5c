/*
 * Gives typed results for interface members that hand back untyped values. Getters either cast a
 * returned object to an interface with `as`, or cast a returned int to an enum. Setters and
 * methods that take objects do the reverse: they turn an enum into an int, or widen a typed
 * interface argument to object. They then call the interface's own member of the same name.
 * Because the converted argument no longer matches the typed extension's signature, the call binds
 * to the untyped member. The call does not come back to the extension. None of these wrappers adds
 * checks, caching or state of its own.
 */
using System;

namespace EDP;

#pragma warning disable CS0108

/// <summary>
/// Typed access to INet's collections and attributes. Indexed getters pass argIndex through
/// unchanged, with no bounds check here. Each `as` cast gives null when the returned object is null
/// or does not implement the target interface, so callers must test for null instead of catching a
/// cast exception.
/// </summary>
public static class INetHelper
{
    public static INetItem DM_AllNetItems(this INet netIntf, int argIndex) => netIntf.Internal_DM_AllNetItems(argIndex) as INetItem;
    public static INetItem DM_RemovedNetItems(this INet netIntf, int argIndex) => netIntf.Internal_DM_RemovedNetItems(argIndex) as INetItem;
    public static INetItem DM_Directives(this INet netIntf, int argIndex) => netIntf.Internal_DM_Directives(argIndex) as INetItem;
    public static INetItem DM_Pins(this INet netIntf, int argIndex) => netIntf.Internal_DM_Pins(argIndex) as INetItem;
    public static INetItem DM_PowerObjects(this INet netIntf, int argIndex) => netIntf.Internal_DM_PowerObjects(argIndex) as INetItem;
    public static INetItem DM_Ports(this INet netIntf, int argIndex) => netIntf.Internal_DM_Ports(argIndex) as INetItem;
    /// <summary>
    /// Unlike its neighbours, this casts to ICrossSheet rather than INetItem. An element that
    /// implements only INetItem comes back as null here.
    /// </summary>
    public static ICrossSheet DM_CrossSheetConnectors(this INet netIntf, int argIndex) => netIntf.Internal_DM_CrossSheetConnectors(argIndex) as ICrossSheet;
    public static INetItem DM_NetLabels(this INet netIntf, int argIndex) => netIntf.Internal_DM_NetLabels(argIndex) as INetItem;
    public static INetItem DM_SheetEntrys(this INet netIntf, int argIndex) => netIntf.Internal_DM_SheetEntrys(argIndex) as INetItem;
    /// <summary>
    /// The element is cast to ILine, so anything in this list that is not a line yields null rather
    /// than an exception.
    /// </summary>
    public static ILine DM_Lines(this INet netIntf, int argIndex) => netIntf.Internal_DM_Lines(argIndex) as ILine;
    /// <summary>
    /// Sub-wires are typed as INet themselves. The result can be fed back into these same
    /// extensions, for example DM_SubWires(0).DM_Pins(0), with a null check between the two calls.
    /// </summary>
    public static INet DM_SubWires(this INet netIntf, int argIndex) => netIntf.Internal_DM_SubWires(argIndex) as INet;
    /// <summary>
    /// A direct enum cast does not check the range. An int that matches no declared TPinElectrical
    /// member still converts and comes back as an undefined enum value.
    /// </summary>
    public static TPinElectrical DM_Electric(this INet netIntf) => (TPinElectrical)netIntf.Internal_DM_Electric();
    public static TNetScope DM_Scope(this INet netIntf) => (TNetScope)netIntf.Internal_DM_Scope();
    public static TBusKind DM_BusKind(this INet netIntf) => (TBusKind)netIntf.Internal_DM_BusKind();
    /// <summary>
    /// The enum is turned into a plain int. An int variable cannot convert back to TPinElectrical
    /// by itself, so the call below can only bind to a member that takes an int. It cannot re-enter
    /// this extension.
    /// </summary>
    public static int DM_CountOfElectricalType(this INet netIntf, TPinElectrical argElectric)
    {
        int i = (int)argElectric;
        return netIntf.DM_CountOfElectricalType(i);
    }
    /// <summary>
    /// Returns the parent as INet. If the returned object is null or is not an INet, the result is
    /// null.
    /// </summary>
    public static INet DM_BusSectionParent(this INet netIntf) => netIntf.Internal_DM_BusSectionParent() as INet;
    public static INetItem DM_RemovedHarnessEntries(this INet netIntf, int argIndex) => netIntf.Internal_DM_RemovedHarnessEntries(argIndex) as INetItem;
}

/// <summary>
/// Typed access to a sheet symbol's entries and child sheets by index. A failed cast returns null.
/// </summary>
public static class ISheetSymbolHelper
{
    public static INetItem DM_SheetEntries(this ISheetSymbol sheetsymbolIntf, int argIndex) => sheetsymbolIntf.Internal_DM_SheetEntries(argIndex) as INetItem;
    /// <summary>
    /// Child sheets are typed as IDocument. The index is forwarded as given.
    /// </summary>
    public static IDocument DM_ChildSheet(this ISheetSymbol sheetsymbolIntf, int argIndex) => sheetsymbolIntf.Internal_DM_ChildSheet(argIndex) as IDocument;
}

/// <summary>
/// Typed results for a component implementation. The part is cast to IPart, and the per-datafile
/// identifier kind is cast to an enum.
/// </summary>
public static class IComponentImplementationHelper
{
    public static IPart DM_Part(this IComponentImplementation componentimplementationIntf) => componentimplementationIntf.Internal_DM_Part() as IPart;
    /// <summary>
    /// argIndex selects the datafile. The returned int is cast to TLibIdentifierKind without
    /// validation.
    /// </summary>
    public static TLibIdentifierKind DM_DatafileLibIdentifierKind(this IComponentImplementation componentimplementationIntf, int argIndex) => (TLibIdentifierKind)componentimplementationIntf.Internal_DM_DatafileLibIdentifierKind(argIndex);
}

/// <summary>
/// Indexed, typed access to a component's sub-parts and physical components.
/// </summary>
public static class IComponentHelper
{
    public static IPart DM_SubParts(this IComponent componentIntf, int argIndex) => componentIntf.Internal_DM_SubParts(argIndex) as IPart;
    /// <summary>
    /// The physical components come back typed as IComponent. Each one can be passed straight back
    /// into these same helpers.
    /// </summary>
    public static IComponent DM_PhysicalComponents(this IComponent componentIntf, int argIndex) => componentIntf.Internal_DM_PhysicalComponents(argIndex) as IComponent;
}

/// <summary>
/// Typed access to a component variation. It covers the variant it belongs to, its kind, its
/// parameter variations and the alternate-part details. The setter and the methods that take
/// objects use the int and object conversions described above.
/// </summary>
public static class IComponentVariationHelper
{
    public static IProjectVariant DM_ProjectVariant(this IComponentVariation componentvariationIntf) => componentvariationIntf.Internal_DM_ProjectVariant() as IProjectVariant;
    public static TVariationKind DM_VariationKind(this IComponentVariation componentvariationIntf) => (TVariationKind)componentvariationIntf.Internal_DM_VariationKind();
    public static IParameterVariation DM_Variations(this IComponentVariation componentvariationIntf, int argIndex) => componentvariationIntf.Internal_DM_Variations(argIndex) as IParameterVariation;
    /// <summary>
    /// Converts TVariationKind to its underlying int. The int overload is the only one the call
    /// below can bind to.
    /// </summary>
    public static void DM_SetVariationKind(this IComponentVariation componentvariationIntf, TVariationKind argValue)
    {
        int i = (int)argValue;
        componentvariationIntf.DM_SetVariationKind(i);
    }
    public static IParameterVariation DM_AddParameterVariation(this IComponentVariation componentvariationIntf) => componentvariationIntf.Internal_DM_AddParameterVariation() as IParameterVariation;
    /// <summary>
    /// Looks up a parameter variation by name. The string goes through unchanged, and a result that
    /// is not an IParameterVariation becomes null.
    /// </summary>
    public static IParameterVariation DM_FindParameterVariation(this IComponentVariation componentvariationIntf, string argName) => componentvariationIntf.Internal_DM_FindParameterVariation(argName) as IParameterVariation;
    /// <summary>
    /// The component is held in an object variable so the call selects the member that takes
    /// object. The null-forgiving operator only silences nullability warnings: a null component is
    /// still forwarded as null.
    /// </summary>
    public static string DM_CalculatedAlternatePart(this IComponentVariation componentvariationIntf, IComponent argComponent)
    {
        object? i = argComponent;
        return componentvariationIntf.DM_CalculatedAlternatePart(i!);
    }
    public static IComponentLibraryLink DM_AlternateLibraryLink(this IComponentVariation componentvariationIntf) => componentvariationIntf.Internal_DM_AlternateLibraryLink() as IComponentLibraryLink;
}

public static class IParameterVariationHelper
{
    /// <summary>
    /// Both arguments are widened to object in one declaration and passed in the same order,
    /// component first and then variation. The string result is returned as-is.
    /// </summary>
    public static string DM_CalculatedValue(this IParameterVariation parametervariationIntf, IComponent argComponent, IComponentVariation argComponentVariation)
    {
        object? i = argComponent, j = argComponentVariation;
        return parametervariationIntf.DM_CalculatedValue(i!, j!);
    }
}

public static class ISearchPathHelper
{
    /// <summary>
    /// Returns the owning project as IProject. The result is null when the returned object does not
    /// implement it.
    /// </summary>
    public static IProject DM_Project(this ISearchPath searchpathIntf) => searchpathIntf.Internal_DM_Project() as IProject;
}

public static class IConstraintGroupHelper
{
    public static IConstraint DM_Constraints(this IConstraintGroup constraintgroupIntf, int argIndex) => constraintgroupIntf.Internal_DM_Constraints(argIndex) as IConstraint;
}

public static class IPredefinedOutputHelper
{
    /// <summary>
    /// Reads an int and casts it to TOutputCategory. It takes no value and sets nothing, whatever
    /// its name suggests.
    /// </summary>
    public static TOutputCategory DM_SetCategory(this IPredefinedOutput predefinedoutputIntf) => (TOutputCategory)predefinedoutputIntf.Internal_DM_SetCategory();
}

public static class IOutputerHelper
{
    /// <summary>
    /// Casts the outputer's predefined output to IPredefinedOutput.
    /// </summary>
    public static IPredefinedOutput DM_PredefinedOutput(this IOutputer outputerIntf) => outputerIntf.Internal_DM_PredefinedOutput() as IPredefinedOutput;
}

/// <summary>
/// Four indexed lists of components, split into matched and unmatched, source and target. Each
/// entry is cast to IComponent, and non-components become null.
/// </summary>
public static class IComponentMappingsHelper
{
    public static IComponent DM_UnmatchedSourceComponent(this IComponentMappings componentmappingsIntf, int argIndex) => componentmappingsIntf.Internal_DM_UnmatchedSourceComponent(argIndex) as IComponent;
    public static IComponent DM_UnmatchedTargetComponent(this IComponentMappings componentmappingsIntf, int argIndex) => componentmappingsIntf.Internal_DM_UnmatchedTargetComponent(argIndex) as IComponent;
    public static IComponent DM_MatchedSourceComponent(this IComponentMappings componentmappingsIntf, int argIndex) => componentmappingsIntf.Internal_DM_MatchedSourceComponent(argIndex) as IComponent;
    public static IComponent DM_MatchedTargetComponent(this IComponentMappings componentmappingsIntf, int argIndex) => componentmappingsIntf.Internal_DM_MatchedTargetComponent(argIndex) as IComponent;
}

public static class IViolationHelper
{
    public static TErrorKind DM_ErrorKind(this IViolation violationIntf) => (TErrorKind)violationIntf.Internal_DM_ErrorKind();
    /// <summary>
    /// The level is typed with DXP.TErrorLevel, an enum from the DXP namespace, not one from this
    /// namespace. Like the other enum getters, it converts without a range check.
    /// </summary>
    public static DXP.TErrorLevel DM_ErrorLevel(this IViolation violationIntf) => (DXP.TErrorLevel)violationIntf.Internal_DM_ErrorLevel();
    public static TCompilationStage DM_CompilationStage(this IViolation violationIntf) => (TCompilationStage)violationIntf.Internal_DM_CompilationStage();
    /// <summary>
    /// Widening the related object to object makes the call bind to the untyped
    /// DM_AddRelatedObject. The objects added this way can be read back by index through
    /// DM_RelatedObjects.
    /// </summary>
    public static void DM_AddRelatedObject(this IViolation violationIntf, IDMObject argnObject)
    {
        object? i = argnObject;
        violationIntf.DM_AddRelatedObject(i!);
    }
    public static IDMObject DM_RelatedObjects(this IViolation violationIntf, int argIndex) => violationIntf.Internal_DM_RelatedObjects(argIndex) as IDMObject;
    /// <summary>
    /// The two connection codes are read by separate members but cast to the same TConnectionCode
    /// enum.
    /// </summary>
    public static TConnectionCode DM_ConnectionCode1(this IViolation violationIntf) => (TConnectionCode)violationIntf.Internal_DM_ConnectionCode1();
    public static TConnectionCode DM_ConnectionCode2(this IViolation violationIntf) => (TConnectionCode)violationIntf.Internal_DM_ConnectionCode2();
}

public static class IDocumentStructureHelper
{
    /// <summary>
    /// Resolves a path string to a nested structure. It returns null when the result is not an
    /// IDocumentStructure.
    /// </summary>
    public static IDocumentStructure DM_GetDocStructureForPath(this IDocumentStructure documentstructureIntf, string argPath) => documentstructureIntf.Internal_DM_GetDocStructureForPath(argPath) as IDocumentStructure;
    /// <summary>
    /// The sub-structures are themselves IDocumentStructure, so a tree can be walked by calling
    /// this helper on each result.
    /// </summary>
    public static IDocumentStructure DM_GetLogicalSubStructure(this IDocumentStructure documentstructureIntf, int argIndex) => documentstructureIntf.Internal_DM_GetLogicalSubStructure(argIndex) as IDocumentStructure;
    public static IDocument DM_GetDocument(this IDocumentStructure documentstructureIntf) => documentstructureIntf.Internal_DM_GetDocument() as IDocument;
    public static IDocument DM_GetSourceDocument(this IDocumentStructure documentstructureIntf, int argIndex) => documentstructureIntf.Internal_DM_GetSourceDocument(argIndex) as IDocument;
}

/// <summary>
/// Mirrors INetHelper for buses. Wires and sections are typed as INet, and scope, electrical type
/// and bus kind use the same enum casts as on INet.
/// </summary>
public static class IBusHelper
{
    public static INet DM_Wires(this IBus busIntf, int argIndex) => busIntf.Internal_DM_Wires(argIndex) as INet;
    public static INet DM_Sections(this IBus busIntf, int argIndex) => busIntf.Internal_DM_Sections(argIndex) as INet;
    public static TNetScope DM_Scope(this IBus busIntf) => (TNetScope)busIntf.Internal_DM_Scope();
    public static TPinElectrical DM_Electric(this IBus busIntf) => (TPinElectrical)busIntf.Internal_DM_Electric();
    public static TBusKind DM_BusKind(this IBus busIntf) => (TBusKind)busIntf.Internal_DM_BusKind();
}

public static class IDifferentialPairHelper
{
    /// <summary>
    /// The positive and negative nets are read separately. Each is cast to INet on its own, so
    /// either one can be null independently.
    /// </summary>
    public static INet DM_PositiveNet(this IDifferentialPair differentialpairIntf) => differentialpairIntf.Internal_DM_PositiveNet() as INet;
    public static INet DM_NegativeNet(this IDifferentialPair differentialpairIntf) => differentialpairIntf.Internal_DM_NegativeNet() as INet;
}

/// <summary>
/// Indexed, typed access to a sub-net's contents. The node lists are split by kind: pins, power
/// objects, ports, net labels, sheet entries and cross-sheet connectors. Every one is cast to
/// ISignalNode.
/// </summary>
public static class ISubNetHelper
{
    public static ILine DM_Lines(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_Lines(argIndex) as ILine;
    public static ISignalLink DM_SignalLinks(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_SignalLinks(argIndex) as ISignalLink;
    public static ISignal DM_Signals(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_Signals(argIndex) as ISignal;
    public static ISignalNode DM_Nodes(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_Nodes(argIndex) as ISignalNode;
    public static ISignalNode DM_PinNodes(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_PinNodes(argIndex) as ISignalNode;
    public static ISignalNode DM_PowerObjectNodes(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_PowerObjectNodes(argIndex) as ISignalNode;
    public static ISignalNode DM_PortNodes(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_PortNodes(argIndex) as ISignalNode;
    public static ISignalNode DM_NetLabelNodes(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_NetLabelNodes(argIndex) as ISignalNode;
    public static ISignalNode DM_SheetEntryNodes(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_SheetEntryNodes(argIndex) as ISignalNode;
    public static ISignalNode DM_CrossSheetNodes(this ISubNet subnetIntf, int argIndex) => subnetIntf.Internal_DM_CrossSheetNodes(argIndex) as ISignalNode;
    /// <summary>
    /// Goes back up from a sub-net to its INet, giving null if the cast fails.
    /// </summary>
    public static INet DM_Net(this ISubNet subnetIntf) => subnetIntf.Internal_DM_Net() as INet;
}

/// <summary>
/// Each link has a driver side and a target side. Each side is exposed both as a node and as a
/// signal, and each is cast separately.
/// </summary>
public static class ISignalLinkHelper
{
    public static ISignalNode DM_DriverNode(this ISignalLink signallinkIntf) => signallinkIntf.Internal_DM_DriverNode() as ISignalNode;
    public static ISignalNode DM_TargetNode(this ISignalLink signallinkIntf) => signallinkIntf.Internal_DM_TargetNode() as ISignalNode;
    public static ISignal DM_DriverSignal(this ISignalLink signallinkIntf) => signallinkIntf.Internal_DM_DriverSignal() as ISignal;
    public static ISignal DM_TargetSignal(this ISignalLink signallinkIntf) => signallinkIntf.Internal_DM_TargetSignal() as ISignal;
}

public static class ISignalHelper
{
    public static ISignalNode DM_Namers(this ISignal signalIntf, int argIndex) => signalIntf.Internal_DM_Namers(argIndex) as ISignalNode;
    public static ISubNet DM_SubNets(this ISignal signalIntf, int argIndex) => signalIntf.Internal_DM_SubNets(argIndex) as ISubNet;
    public static ISignalLink DM_DriverLinks(this ISignal signalIntf, int argIndex) => signalIntf.Internal_DM_DriverLinks(argIndex) as ISignalLink;
    public static ISignalLink DM_TargetLinks(this ISignal signalIntf, int argIndex) => signalIntf.Internal_DM_TargetLinks(argIndex) as ISignalLink;
    /// <summary>
    /// Takes the bit number first and the index within that bit second. Both are forwarded in that
    /// order, and the result is cast to ISignalNode.
    /// </summary>
    public static ISignalNode DM_DriverBits(this ISignal signalIntf, int argBitNo, int argIndex) => signalIntf.Internal_DM_DriverBits(argBitNo, argIndex) as ISignalNode;
    public static ISignalNode DM_TargetBits(this ISignal signalIntf, int argBitNo, int argIndex) => signalIntf.Internal_DM_TargetBits(argBitNo, argIndex) as ISignalNode;
    public static TBusKind DM_BusKind(this ISignal signalIntf) => (TBusKind)signalIntf.Internal_DM_BusKind();
    public static ISignalNode DM_PrimaryNode(this ISignal signalIntf) => signalIntf.Internal_DM_PrimaryNode() as ISignalNode;
    public static ISignalNode DM_PowerNode(this ISignal signalIntf) => signalIntf.Internal_DM_PowerNode() as ISignalNode;
}

/// <summary>
/// Typed access to an instance's part, its sheet symbol, and its ports by index.
/// </summary>
public static class IInstanceHelper
{
    public static IPart DM_Part(this IInstance instanceIntf) => instanceIntf.Internal_DM_Part() as IPart;
    public static ISheetSymbol DM_SheetSymbol(this IInstance instanceIntf) => instanceIntf.Internal_DM_SheetSymbol() as ISheetSymbol;
    public static IInstancePort DM_Ports(this IInstance instanceIntf, int argIndex) => instanceIntf.Internal_DM_Ports(argIndex) as IInstancePort;
}

public static class ISignalManagerHelper
{
    public static ISubNet DM_SubNets(this ISignalManager signalmanagerIntf, int argIndex) => signalmanagerIntf.Internal_DM_SubNets(argIndex) as ISubNet;
    public static IInstance DM_Instances(this ISignalManager signalmanagerIntf, int argIndex) => signalmanagerIntf.Internal_DM_Instances(argIndex) as IInstance;
    /// <summary>
    /// Entries from the instance-kinds list are also cast to IInstance. Anything that is not an
    /// IInstance becomes null.
    /// </summary>
    public static IInstance DM_InstanceKinds(this ISignalManager signalmanagerIntf, int argIndex) => signalmanagerIntf.Internal_DM_InstanceKinds(argIndex) as IInstance;
    public static ISignal DM_Signals(this ISignalManager signalmanagerIntf, int argIndex) => signalmanagerIntf.Internal_DM_Signals(argIndex) as ISignal;
    public static IEntityPort DM_EntityPorts(this ISignalManager signalmanagerIntf, int argIndex) => signalmanagerIntf.Internal_DM_EntityPorts(argIndex) as IEntityPort;
}

/// <summary>
/// Typed, indexed access to the sheet symbols, lines and net items that a blanket covers.
/// </summary>
public static class IBlanketHelper
{
    public static ISheetSymbol DM_SheetSymbols(this IBlanket blanketIntf, int argIndex) => blanketIntf.Internal_DM_SheetSymbols(argIndex) as ISheetSymbol;
    public static ILine DM_Lines(this IBlanket blanketIntf, int argIndex) => blanketIntf.Internal_DM_Lines(argIndex) as ILine;
    public static INetItem DM_NetItems(this IBlanket blanketIntf, int argIndex) => blanketIntf.Internal_DM_NetItems(argIndex) as INetItem;
}

public static class IChangeManagerHelper
{
    /// <summary>
    /// Marked Obsolete, so callers get a warning but the call still runs. The project is widened to
    /// object and passed to the untyped member.
    /// </summary>
    [Obsolete]
    public static void DM_SetProject1(this IChangeManager changemanagerIntf, IProject argProject)
    {
        object? i = argProject;
        changemanagerIntf.DM_SetProject1(i!);
    }
    [Obsolete]
    public static void DM_SetProject2(this IChangeManager changemanagerIntf, IProject argProject)
    {
        object? i = argProject;
        changemanagerIntf.DM_SetProject2(i!);
    }
    /// <summary>
    /// Also Obsolete. Three typed arguments are widened to object, while the three pin-number and
    /// net strings go through unchanged, in their original order.
    /// </summary>
    [Obsolete]
    public static void DM_CreateECO_SwapPin(this IChangeManager changemanagerIntf, IDocument argTargetDocument, IComponent argTargetComponent, INetItem argTargetPin, string argNewPinNumber, string argOldPinNet, string argNewPinNet)
    {
        object? i = argTargetDocument, j = argTargetComponent, q = argTargetPin;
        changemanagerIntf.DM_CreateECO_SwapPin(i!, j!, q!, argNewPinNumber, argOldPinNet, argNewPinNet);
    }
}

public static class IVariantOptionHelper
{
    public static TVariantGraphics DM_SCHGraphics(this IVariantOption variantoptionIntf) => (TVariantGraphics)variantoptionIntf.Internal_DM_SCHGraphics();
    /// <summary>
    /// The colour is returned as the raw int from the interface. It is not cast, unlike the
    /// TVariantGraphics values next to it.
    /// </summary>
    public static int DM_SCHTextColor(this IVariantOption variantoptionIntf) => variantoptionIntf.Internal_DM_SCHTextColor();
    public static TVariantGraphics DM_PCBGraphics(this IVariantOption variantoptionIntf) => (TVariantGraphics)variantoptionIntf.Internal_DM_PCBGraphics();
    public static int DM_PCBGraphicsColor(this IVariantOption variantoptionIntf) => variantoptionIntf.Internal_DM_PCBGraphicsColor();
    public static int DM_PCBTextColor(this IVariantOption variantoptionIntf) => variantoptionIntf.Internal_DM_PCBTextColor();
    public static int DM_SCHParamColor(this IVariantOption variantoptionIntf) => variantoptionIntf.Internal_DM_SCHParamColor();
}

/// <summary>
/// Typed preferences access. It provides enum getters and setters for file ownership warnings and
/// template source, plus two set-valued getters built by DXP.SetHelper.
/// </summary>
public static class IWorkspacePreferencesHelper
{
    public static DXP.TFileOwnershipWarningLevel GetFileOwnership_WarningLevelOpen(this IWorkspacePreferences workspacepreferencesIntf) => (DXP.TFileOwnershipWarningLevel)workspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelOpen();
    public static DXP.TFileOwnershipWarningLevel GetFileOwnership_WarningLevelSave(this IWorkspacePreferences workspacepreferencesIntf) => (DXP.TFileOwnershipWarningLevel)workspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelSave();
    /// <summary>
    /// The raw value from Internal_GetHighlightMethodSet goes to DXP.SetHelper.GetEnumSet together
    /// with the literal shown. The result is wrapped in a new THighlightMethodSet, so each call
    /// builds a fresh set object.
    /// </summary>
    public static THighlightMethodSet GetHighlightMethodSet(this IWorkspacePreferences workspacepreferencesIntf) => new THighlightMethodSet(DXP.SetHelper<THighlightMethod>.GetEnumSet(workspacepreferencesIntf.Internal_GetHighlightMethodSet(), 8));
    /// <summary>
    /// Same pattern as the highlight set, but with TWorkspaceObjectId, its own literal and a
    /// TWorkspaceObjectIdSet wrapper.
    /// </summary>
    public static TWorkspaceObjectIdSet GetObjectsToDisplay(this IWorkspacePreferences workspacepreferencesIntf) => new TWorkspaceObjectIdSet(DXP.SetHelper<TWorkspaceObjectId>.GetEnumSet(workspacepreferencesIntf.Internal_GetObjectsToDisplay(), 195));
    public static TCrossSelectZoomOption GetCrossSelectZoomOption(this IWorkspacePreferences workspacepreferencesIntf) => (TCrossSelectZoomOption)workspacepreferencesIntf.Internal_GetCrossSelectZoomOption();
    /// <summary>
    /// The open-time and save-time warning levels are set through separate members. Each converts
    /// the DXP enum to an int before calling.
    /// </summary>
    public static void SetFileOwnership_WarningLevelOpen(this IWorkspacePreferences workspacepreferencesIntf, DXP.TFileOwnershipWarningLevel argValue)
    {
        int i = (int)argValue;
        workspacepreferencesIntf.SetFileOwnership_WarningLevelOpen(i);
    }
    public static void SetFileOwnership_WarningLevelSave(this IWorkspacePreferences workspacepreferencesIntf, DXP.TFileOwnershipWarningLevel argValue)
    {
        int i = (int)argValue;
        workspacepreferencesIntf.SetFileOwnership_WarningLevelSave(i);
    }
    public static IVariantOption GetVariantOption(this IWorkspacePreferences workspacepreferencesIntf) => workspacepreferencesIntf.Internal_GetVariantOption() as IVariantOption;
    public static TTemplateSource GetTemplateSource(this IWorkspacePreferences workspacepreferencesIntf) => (TTemplateSource)workspacepreferencesIntf.Internal_GetTemplateSource();
    /// <summary>
    /// Converts TTemplateSource to an int, so the call binds to the int-taking SetTemplateSource.
    /// GetTemplateSource reads the value back with the reverse cast.
    /// </summary>
    public static void SetTemplateSource(this IWorkspacePreferences workspacepreferencesIntf, TTemplateSource argValue)
    {
        int i = (int)argValue;
        workspacepreferencesIntf.SetTemplateSource(i);
    }
}

public static class IHarnessDefinitionListHelper
{
    /// <summary>
    /// Harness definitions can be fetched by position or by type string. Both lookups cast to
    /// IHarnessDefinition and give null on a mismatch.
    /// </summary>
    public static IHarnessDefinition DM_GetState_HarnessDefinition_ByIndex(this IHarnessDefinitionList harnessdefinitionlistIntf, int argIndex) => harnessdefinitionlistIntf.Internal_DM_GetState_HarnessDefinition_ByIndex(argIndex) as IHarnessDefinition;
    public static IHarnessDefinition DM_GetState_HarnessDefinition_ByType(this IHarnessDefinitionList harnessdefinitionlistIntf, string argType) => harnessdefinitionlistIntf.Internal_DM_GetState_HarnessDefinition_ByType(argType) as IHarnessDefinition;
}

public static class IReleaseViewDocumentHelper
{
    /// <summary>
    /// Casts the release view's manager to IConfigurationReleaseManager.
    /// </summary>
    public static IConfigurationReleaseManager DM_ConfigurationReleaseManager(this IReleaseViewDocument releaseviewdocumentIntf) => releaseviewdocumentIntf.Internal_DM_ConfigurationReleaseManager() as IConfigurationReleaseManager;
}

public static class IWSM_OutputJobDocumentHelper
{
    /// <summary>
    /// Outputers and output media are listed separately by index. GetState_MediumOutputer gives the
    /// outputers belonging to one medium.
    /// </summary>
    public static IOutputer GetState_Outputer(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf, int argIndex) => wsm_outputjobdocumentIntf.Internal_GetState_Outputer(argIndex) as IOutputer;
    public static IOutputMedium GetState_OutputMedium(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf, int argIndex) => wsm_outputjobdocumentIntf.Internal_GetState_OutputMedium(argIndex) as IOutputMedium;
    /// <summary>
    /// The medium is widened to object, and argi is forwarded as the index within that medium. The
    /// returned object is then cast to IOutputer.
    /// </summary>
    public static IOutputer GetState_MediumOutputer(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf, IOutputMedium argOutputMedium, int argi)
    {
        object? i = argOutputMedium;
        return wsm_outputjobdocumentIntf.Internal_GetState_MediumOutputer(i!, argi) as IOutputer;
    }
    /// <summary>
    /// Takes the medium in the same widened form as GetState_MediumOutputer. It returns the
    /// interface's int count unchanged.
    /// </summary>
    public static int GetState_MediumOutputersCount(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf, IOutputMedium argOutputMedium)
    {
        object? i = argOutputMedium;
        return wsm_outputjobdocumentIntf.GetState_MediumOutputersCount(i!);
    }
    /// <summary>
    /// The three name strings are forwarded in order: category, predefined output, outputer name.
    /// The new object is cast to IOutputer, or null if that fails.
    /// </summary>
    public static IOutputer CreateOutputer(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf, string argOutputCategoryName, string argPredefinedOutputName, string argOutputerName) => wsm_outputjobdocumentIntf.Internal_CreateOutputer(argOutputCategoryName, argPredefinedOutputName, argOutputerName) as IOutputer;
    /// <summary>
    /// Returns the bool from the untyped member without interpreting it. The outputer is widened to
    /// object first.
    /// </summary>
    public static bool BeginModifyOutputer(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf, IOutputer argOutputer)
    {
        object? i = argOutputer;
        return wsm_outputjobdocumentIntf.BeginModifyOutputer(i!);
    }
    public static TOutputJobVariantScope GetState_VariantScope(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf) => (TOutputJobVariantScope)wsm_outputjobdocumentIntf.Internal_GetState_VariantScope();
    /// <summary>
    /// Converts TOutputJobVariantScope to an int. GetState_VariantScope above reads it back with
    /// the reverse cast.
    /// </summary>
    public static void SetState_VariantScope(this IWSM_OutputJobDocument wsm_outputjobdocumentIntf, TOutputJobVariantScope argValue)
    {
        int i = (int)argValue;
        wsm_outputjobdocumentIntf.SetState_VariantScope(i);
    }
}

public static class IReleaseManagerHelper
{
    /// <summary>
    /// Widens the project to object and returns the base-path string unchanged.
    /// </summary>
    public static string GetAllReleasesBasePath(this IReleaseManager releasemanagerIntf, IProject argProject)
    {
        object? i = argProject;
        return releasemanagerIntf.GetAllReleasesBasePath(i!);
    }
    public static IBaseConfiguration CurrentBaseConfiguration(this IReleaseManager releasemanagerIntf) => releasemanagerIntf.Internal_CurrentBaseConfiguration() as IBaseConfiguration;
}

public static class IVaultConfigurationReleaseManagerHelper
{
    /// <summary>
    /// Reloads from a configuration object. Both the project and the configuration are widened to
    /// object.
    /// </summary>
    public static void DM_Reload(this IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, IProject argProject, IVaultConfiguration argConfiguration)
    {
        object? i = argProject, j = argConfiguration;
        vaultconfigurationreleasemanagerIntf.DM_Reload(i!, j!);
    }
    /// <summary>
    /// This overload takes the configuration as a name string. Only the project needs widening.
    /// </summary>
    public static void DM_Reload_1(this IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, IProject argProject, string argConfigurationName)
    {
        object? i = argProject;
        vaultconfigurationreleasemanagerIntf.DM_Reload_1(i!, argConfigurationName);
    }
    public static IProject DM_CurrentProject(this IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf) => vaultconfigurationreleasemanagerIntf.Internal_DM_CurrentProject() as IProject;
    /// <summary>
    /// Both file-name lists are widened to object. The int status is returned without
    /// interpretation or conversion to an enum.
    /// </summary>
    public static int DM_VCSProjectStatus(this IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, DXP.IVcsFileNames argFilesToCommit, DXP.IVcsFileNames argFilesToUpdate)
    {
        object? i = argFilesToCommit, j = argFilesToUpdate;
        return vaultconfigurationreleasemanagerIntf.DM_VCSProjectStatus(i!, j!);
    }
    public static void DM_VCSShowDialog(this IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, DXP.IVcsFileNames argFilesToCommit, DXP.IVcsFileNames argFilesToUpdate)
    {
        object? i = argFilesToCommit, j = argFilesToUpdate;
        vaultconfigurationreleasemanagerIntf.DM_VCSShowDialog(i!, j!);
    }
    /// <summary>
    /// Casts the current vault to DXP.IEDMS_Vault, a type from the DXP namespace. Any other object
    /// comes back as null.
    /// </summary>
    public static DXP.IEDMS_Vault DM_VaultGetCurrent(this IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf) => vaultconfigurationreleasemanagerIntf.Internal_DM_VaultGetCurrent() as DXP.IEDMS_Vault;
}

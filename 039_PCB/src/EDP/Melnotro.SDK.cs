/*
 * Adds typed extension methods to the EDP interfaces, each forwarding to a loosely typed member of
 * the same interface and converting values on the way in or out. Most getters call an Internal_
 * member that returns object or int. An object is narrowed with as, which gives null instead of
 * throwing when the result is null or of another type. An int is cast to an enum without checking
 * that the number is a declared member. Setters and methods that take interface arguments do the
 * reverse: they cast enums to int or widen references to object, then call the interface's own
 * member. No class keeps state, and each method makes exactly one forwarded call.
 */
namespace EDP
{
    /// <summary>
    /// Typed access to a net. The indexed accessors return one element per call from the net's item
    /// lists. The scalar accessors turn integer codes into TPinElectrical, TNetScope and TBusKind
    /// values.
    /// </summary>
    public static class INetHelper
    {
        /// <summary>
        /// The index reaches Internal_DM_AllNetItems unchanged and is not bounds-checked here. A
        /// null result, or one that is not an INetItem, comes back as null, so callers should test
        /// it before use.
        /// </summary>
        public static EDP.INetItem DM_AllNetItems(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_AllNetItems(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Follows the same pattern as DM_AllNetItems, but reads the removed-items list through its
        /// own Internal_ member.
        /// </summary>
        public static EDP.INetItem DM_RemovedNetItems(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_RemovedNetItems(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Forwards the index and narrows to INetItem, so directives are handled through the same
        /// item interface as pins and ports.
        /// </summary>
        public static EDP.INetItem DM_Directives(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_Directives(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Narrows to INetItem, the same type as the other item lists. The Internal_ member called
        /// is the only difference.
        /// </summary>
        public static EDP.INetItem DM_Pins(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_Pins(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Narrows to INetItem like the other item lists; only the Internal_ member differs.
        /// </summary>
        public static EDP.INetItem DM_PowerObjects(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_PowerObjects(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Narrows to INetItem like the other item lists; only the Internal_ member differs.
        /// </summary>
        public static EDP.INetItem DM_Ports(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_Ports(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Unlike its neighbours, this accessor narrows to ICrossSheet. An object is returned only
        /// if it implements that interface; otherwise the caller gets null.
        /// </summary>
        public static EDP.ICrossSheet DM_CrossSheetConnectors(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_CrossSheetConnectors(argIndex);
            return boxedResult as EDP.ICrossSheet;
        }
        /// <summary>
        /// Narrows to INetItem like the other item lists; only the Internal_ member differs.
        /// </summary>
        public static EDP.INetItem DM_NetLabels(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_NetLabels(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Narrows to INetItem like the other item lists; only the Internal_ member differs.
        /// </summary>
        public static EDP.INetItem DM_SheetEntrys(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_SheetEntrys(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Narrows to ILine rather than INetItem. A result of any other type therefore comes back
        /// as null.
        /// </summary>
        public static EDP.ILine DM_Lines(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_Lines(argIndex);
            return boxedResult as EDP.ILine;
        }
        /// <summary>
        /// Returns INet, so a sub-wire can be passed straight back into the methods of this class.
        /// </summary>
        public static EDP.INet DM_SubWires(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_SubWires(argIndex);
            return boxedResult as EDP.INet;
        }
        /// <summary>
        /// A plain cast reinterprets the integer. If Internal_DM_Electric returns 3, the result is
        /// the TPinElectrical value numbered 3, whether or not that enum declares such a member.
        /// </summary>
        public static EDP.TPinElectrical DM_Electric(this EDP.INet netIntf)
        {
            int boxedResult = netIntf.Internal_DM_Electric();
            EDP.TPinElectrical enumResult = (EDP.TPinElectrical)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Same unchecked integer-to-enum cast as DM_Electric, but into TNetScope.
        /// </summary>
        public static EDP.TNetScope DM_Scope(this EDP.INet netIntf)
        {
            int boxedResult = netIntf.Internal_DM_Scope();
            EDP.TNetScope enumResult = (EDP.TNetScope)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Same unchecked integer-to-enum cast as DM_Electric, but into TBusKind.
        /// </summary>
        public static EDP.TBusKind DM_BusKind(this EDP.INet netIntf)
        {
            int boxedResult = netIntf.Internal_DM_BusKind();
            EDP.TBusKind enumResult = (EDP.TBusKind)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Casting to int sends the inner call to the net's own int-taking member. An int does not
        /// convert implicitly to TPinElectrical, so this extension cannot be picked again. The
        /// returned count is passed through unchanged.
        /// </summary>
        public static int DM_CountOfElectricalType(this EDP.INet netIntf, EDP.TPinElectrical argElectric)
        {
            int argElectricAsInteger = (int)argElectric;
            int result = netIntf.DM_CountOfElectricalType(argElectricAsInteger);
            return result;
        }
        /// <summary>
        /// Takes no index and yields a single parent net, or null when the result is not an INet.
        /// </summary>
        public static EDP.INet DM_BusSectionParent(this EDP.INet netIntf)
        {
            object boxedResult = netIntf.Internal_DM_BusSectionParent();
            return boxedResult as EDP.INet;
        }
        /// <summary>
        /// Indexed like the other item lists; the index and the as-narrowing work the same way.
        /// </summary>
        public static EDP.INetItem DM_RemovedHarnessEntries(this EDP.INet netIntf, int argIndex)
        {
            object boxedResult = netIntf.Internal_DM_RemovedHarnessEntries(argIndex);
            return boxedResult as EDP.INetItem;
        }
    }
    
    /// <summary>
    /// Typed access to a sheet symbol's entries and child documents, both by index.
    /// </summary>
    public static class ISheetSymbolHelper
    {
        /// <summary>
        /// Forwards the index and narrows to INetItem. Entries therefore share the item interface
        /// used by nets.
        /// </summary>
        public static EDP.INetItem DM_SheetEntries(this EDP.ISheetSymbol sheetsymbolIntf, int argIndex)
        {
            object boxedResult = sheetsymbolIntf.Internal_DM_SheetEntries(argIndex);
            return boxedResult as EDP.INetItem;
        }
        /// <summary>
        /// Returns a single IDocument, but still takes an index, which goes straight to
        /// Internal_DM_ChildSheet.
        /// </summary>
        public static EDP.IDocument DM_ChildSheet(this EDP.ISheetSymbol sheetsymbolIntf, int argIndex)
        {
            object boxedResult = sheetsymbolIntf.Internal_DM_ChildSheet(argIndex);
            return boxedResult as EDP.IDocument;
        }
    }
    
    /// <summary>
    /// Typed access to a component implementation's part and its library identifier kinds.
    /// </summary>
    public static class IComponentImplementationHelper
    {
        /// <summary>
        /// Takes no index and returns the part, or null when the result is not an IPart.
        /// </summary>
        public static EDP.IPart DM_Part(this EDP.IComponentImplementation componentimplementationIntf)
        {
            object boxedResult = componentimplementationIntf.Internal_DM_Part();
            return boxedResult as EDP.IPart;
        }

        /// <summary>
        /// Combines the two conversions used in this file: the index is forwarded unchanged, and
        /// the returned integer is cast to TLibIdentifierKind without a range check.
        /// </summary>
        public static EDP.TLibIdentifierKind DM_DatafileLibIdentifierKind(this EDP.IComponentImplementation componentimplementationIntf, int argIndex)
        {
            int boxedResult = componentimplementationIntf.Internal_DM_DatafileLibIdentifierKind(argIndex);
            EDP.TLibIdentifierKind enumResult = (EDP.TLibIdentifierKind)boxedResult;
            return enumResult;
        }
    }
    
    /// <summary>
    /// Indexed access to a component's sub-parts and physical components.
    /// </summary>
    public static class IComponentHelper
    {
        public static EDP.IPart DM_SubParts(this EDP.IComponent componentIntf, int argIndex)
        {
            object boxedResult = componentIntf.Internal_DM_SubParts(argIndex);
            return boxedResult as EDP.IPart;
        }
        /// <summary>
        /// Returns IComponent, so the result can be fed back into DM_SubParts or
        /// DM_PhysicalComponents.
        /// </summary>
        public static EDP.IComponent DM_PhysicalComponents(this EDP.IComponent componentIntf, int argIndex)
        {
            object boxedResult = componentIntf.Internal_DM_PhysicalComponents(argIndex);
            return boxedResult as EDP.IComponent;
        }
    }
    
    /// <summary>
    /// Reads and edits a component variation. It covers its kind in both directions, parameter
    /// variations found by index, by name or newly added, and string results computed for a given
    /// component.
    /// </summary>
    public static class IComponentVariationHelper
    {
        public static EDP.IProjectVariant DM_ProjectVariant(this EDP.IComponentVariation componentvariationIntf)
        {
            object boxedResult = componentvariationIntf.Internal_DM_ProjectVariant();
            return boxedResult as EDP.IProjectVariant;
        }
        /// <summary>
        /// Pairs with DM_SetVariationKind. The setter casts to int and this getter casts back, so a
        /// kind round-trips with its numeric value intact.
        /// </summary>
        public static EDP.TVariationKind DM_VariationKind(this EDP.IComponentVariation componentvariationIntf)
        {
            int boxedResult = componentvariationIntf.Internal_DM_VariationKind();
            EDP.TVariationKind enumResult = (EDP.TVariationKind)boxedResult;
            return enumResult;
        }

        public static EDP.IParameterVariation DM_Variations(this EDP.IComponentVariation componentvariationIntf, int argIndex)
        {
            object boxedResult = componentvariationIntf.Internal_DM_Variations(argIndex);
            return boxedResult as EDP.IParameterVariation;
        }
        /// <summary>
        /// The cast to int makes the inner call resolve to the interface's own int-taking member.
        /// An int has no implicit conversion to TVariationKind, so this extension is not called
        /// again.
        /// </summary>
        public static void DM_SetVariationKind(this EDP.IComponentVariation componentvariationIntf, EDP.TVariationKind argValue)
        {
            int argValueAsInteger = (int)argValue;
            componentvariationIntf.DM_SetVariationKind(argValueAsInteger);
        }
        /// <summary>
        /// Whatever Internal_DM_AddParameterVariation returns is narrowed with as. A null result is
        /// handed back rather than treated as a failure here.
        /// </summary>
        public static EDP.IParameterVariation DM_AddParameterVariation(this EDP.IComponentVariation componentvariationIntf)
        {
            object boxedResult = componentvariationIntf.Internal_DM_AddParameterVariation();
            return boxedResult as EDP.IParameterVariation;
        }
        /// <summary>
        /// The name is forwarded exactly as given, with no trimming or null check. The lookup
        /// result is narrowed to IParameterVariation.
        /// </summary>
        public static EDP.IParameterVariation DM_FindParameterVariation(this EDP.IComponentVariation componentvariationIntf, string argName)
        {
            object boxedResult = componentvariationIntf.Internal_DM_FindParameterVariation(argName);
            return boxedResult as EDP.IParameterVariation;
        }
        /// <summary>
        /// The component reference is widened to object to match the interface member. It is a
        /// reference conversion, so the same instance is passed. The string result is returned
        /// unchanged.
        /// </summary>
        public static string DM_CalculatedAlternatePart(this EDP.IComponentVariation componentvariationIntf, EDP.IComponent argComponent)
        {
            object argComponentAsValueType = argComponent;
            string result = componentvariationIntf.DM_CalculatedAlternatePart(argComponentAsValueType);
            return result;
        }
        /// <summary>
        /// Takes no index and narrows the single result to IComponentLibraryLink.
        /// </summary>
        public static EDP.IComponentLibraryLink DM_AlternateLibraryLink(this EDP.IComponentVariation componentvariationIntf)
        {
            object boxedResult = componentvariationIntf.Internal_DM_AlternateLibraryLink();
            return boxedResult as EDP.IComponentLibraryLink;
        }
    }
    
    /// <summary>
    /// Adds one typed overload for computing a parameter variation's value.
    /// </summary>
    public static class IParameterVariationHelper
    {
        /// <summary>
        /// Both references are widened to object and passed in order, component first, then
        /// component variation. Swapping them would still compile but would send the wrong object
        /// to each parameter.
        /// </summary>
        public static string DM_CalculatedValue(this EDP.IParameterVariation parametervariationIntf, EDP.IComponent argComponent, EDP.IComponentVariation argComponentVariation)
        {
            object argComponentAsValueType = argComponent;
            object argComponentVariationAsValueType = argComponentVariation;
            string result = parametervariationIntf.DM_CalculatedValue(argComponentAsValueType, argComponentVariationAsValueType);
            return result;
        }
    }
    
    /// <summary>
    /// Lets a search path report its owning project as an IProject.
    /// </summary>
    public static class ISearchPathHelper
    {
        public static EDP.IProject DM_Project(this EDP.ISearchPath searchpathIntf)
        {
            object boxedResult = searchpathIntf.Internal_DM_Project();
            return boxedResult as EDP.IProject;
        }
    }
    
    /// <summary>
    /// Indexed access to the constraints of a constraint group.
    /// </summary>
    public static class IConstraintGroupHelper
    {
        public static EDP.IConstraint DM_Constraints(this EDP.IConstraintGroup constraintgroupIntf, int argIndex)
        {
            object boxedResult = constraintgroupIntf.Internal_DM_Constraints(argIndex);
            return boxedResult as EDP.IConstraint;
        }
    }
    
    /// <summary>
    /// Typed access to a predefined output's category.
    /// </summary>
    public static class IPredefinedOutputHelper
    {
        /// <summary>
        /// Takes no value to store. It returns the integer from Internal_DM_SetCategory cast to
        /// TOutputCategory, unchecked like the other enum getters.
        /// </summary>
        public static EDP.TOutputCategory DM_SetCategory(this EDP.IPredefinedOutput predefinedoutputIntf)
        {
            int boxedResult = predefinedoutputIntf.Internal_DM_SetCategory();
            EDP.TOutputCategory enumResult = (EDP.TOutputCategory)boxedResult;
            return enumResult;
        }
    }
    
    /// <summary>
    /// Lets an outputer report its predefined output as an IPredefinedOutput.
    /// </summary>
    public static class IOutputerHelper
    {
        public static EDP.IPredefinedOutput DM_PredefinedOutput(this EDP.IOutputer outputerIntf)
        {
            object boxedResult = outputerIntf.Internal_DM_PredefinedOutput();
            return boxedResult as EDP.IPredefinedOutput;
        }
    }
    
    /// <summary>
    /// Four indexed accessors, one for each combination of matched or unmatched with source or
    /// target. Each reads its own list through a separate Internal_ member.
    /// </summary>
    public static class IComponentMappingsHelper
    {
        /// <summary>
        /// Forwards the index and narrows to IComponent. Nothing here relates an index in this list
        /// to an index in the target lists.
        /// </summary>
        public static EDP.IComponent DM_UnmatchedSourceComponent(this EDP.IComponentMappings componentmappingsIntf, int argIndex)
        {
            object boxedResult = componentmappingsIntf.Internal_DM_UnmatchedSourceComponent(argIndex);
            return boxedResult as EDP.IComponent;
        }
        public static EDP.IComponent DM_UnmatchedTargetComponent(this EDP.IComponentMappings componentmappingsIntf, int argIndex)
        {
            object boxedResult = componentmappingsIntf.Internal_DM_UnmatchedTargetComponent(argIndex);
            return boxedResult as EDP.IComponent;
        }
        /// <summary>
        /// Same conversion as the unmatched accessors, but reading the matched-source list.
        /// </summary>
        public static EDP.IComponent DM_MatchedSourceComponent(this EDP.IComponentMappings componentmappingsIntf, int argIndex)
        {
            object boxedResult = componentmappingsIntf.Internal_DM_MatchedSourceComponent(argIndex);
            return boxedResult as EDP.IComponent;
        }
        public static EDP.IComponent DM_MatchedTargetComponent(this EDP.IComponentMappings componentmappingsIntf, int argIndex)
        {
            object boxedResult = componentmappingsIntf.Internal_DM_MatchedTargetComponent(argIndex);
            return boxedResult as EDP.IComponent;
        }
    }
    
    /// <summary>
    /// Typed access to a violation: three enum properties, its related objects in both directions,
    /// and two connection codes.
    /// </summary>
    public static class IViolationHelper
    {
        /// <summary>
        /// Unchecked integer cast into EDP.TErrorKind.
        /// </summary>
        public static EDP.TErrorKind DM_ErrorKind(this EDP.IViolation violationIntf)
        {
            int boxedResult = violationIntf.Internal_DM_ErrorKind();
            EDP.TErrorKind enumResult = (EDP.TErrorKind)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// The cast targets DXP.TErrorLevel, unlike the EDP enums used by the other getters in this
        /// class.
        /// </summary>
        public static DXP.TErrorLevel DM_ErrorLevel(this EDP.IViolation violationIntf)
        {
            int boxedResult = violationIntf.Internal_DM_ErrorLevel();
            DXP.TErrorLevel enumResult = (DXP.TErrorLevel)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Unchecked integer cast into TCompilationStage.
        /// </summary>
        public static EDP.TCompilationStage DM_CompilationStage(this EDP.IViolation violationIntf)
        {
            int boxedResult = violationIntf.Internal_DM_CompilationStage();
            EDP.TCompilationStage enumResult = (EDP.TCompilationStage)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Widens the object reference to object before calling the interface's own member. Objects
        /// added here are presumably what DM_RelatedObjects reads back.
        /// </summary>
        public static void DM_AddRelatedObject(this EDP.IViolation violationIntf, EDP.IDMObject argnObject)
        {
            object argnObjectAsValueType = argnObject;
            violationIntf.DM_AddRelatedObject(argnObjectAsValueType);
        }
        /// <summary>
        /// Narrows to IDMObject, the same type DM_AddRelatedObject accepts.
        /// </summary>
        public static EDP.IDMObject DM_RelatedObjects(this EDP.IViolation violationIntf, int argIndex)
        {
            object boxedResult = violationIntf.Internal_DM_RelatedObjects(argIndex);
            return boxedResult as EDP.IDMObject;
        }
        /// <summary>
        /// DM_ConnectionCode1 and DM_ConnectionCode2 read separate Internal_ members but cast to
        /// the same TConnectionCode enum.
        /// </summary>
        public static EDP.TConnectionCode DM_ConnectionCode1(this EDP.IViolation violationIntf)
        {
            int boxedResult = violationIntf.Internal_DM_ConnectionCode1();
            EDP.TConnectionCode enumResult = (EDP.TConnectionCode)boxedResult;
            return enumResult;
        }
        public static EDP.TConnectionCode DM_ConnectionCode2(this EDP.IViolation violationIntf)
        {
            int boxedResult = violationIntf.Internal_DM_ConnectionCode2();
            EDP.TConnectionCode enumResult = (EDP.TConnectionCode)boxedResult;
            return enumResult;
        }
    }
    
    /// <summary>
    /// Navigates a document structure by path or by index, and reads its own and its source
    /// documents.
    /// </summary>
    public static class IDocumentStructureHelper
    {
        /// <summary>
        /// The path string is forwarded as given, and the result is narrowed to IDocumentStructure.
        /// </summary>
        public static EDP.IDocumentStructure DM_GetDocStructureForPath(this EDP.IDocumentStructure documentstructureIntf, string argPath)
        {
            object boxedResult = documentstructureIntf.Internal_DM_GetDocStructureForPath(argPath);
            return boxedResult as EDP.IDocumentStructure;
        }
        /// <summary>
        /// Returns the same interface type, so a structure tree can be walked by calling this again
        /// on each result.
        /// </summary>
        public static EDP.IDocumentStructure DM_GetLogicalSubStructure(this EDP.IDocumentStructure documentstructureIntf, int argIndex)
        {
            object boxedResult = documentstructureIntf.Internal_DM_GetLogicalSubStructure(argIndex);
            return boxedResult as EDP.IDocumentStructure;
        }
        /// <summary>
        /// Takes no index; this is the structure's own document, as opposed to the indexed source
        /// documents below.
        /// </summary>
        public static EDP.IDocument DM_GetDocument(this EDP.IDocumentStructure documentstructureIntf)
        {
            object boxedResult = documentstructureIntf.Internal_DM_GetDocument();
            return boxedResult as EDP.IDocument;
        }
        /// <summary>
        /// Indexed counterpart to DM_GetDocument, narrowing each result to IDocument.
        /// </summary>
        public static EDP.IDocument DM_GetSourceDocument(this EDP.IDocumentStructure documentstructureIntf, int argIndex)
        {
            object boxedResult = documentstructureIntf.Internal_DM_GetSourceDocument(argIndex);
            return boxedResult as EDP.IDocument;
        }
    }
    
    /// <summary>
    /// Bus accessors. The scalar ones share names with INetHelper, and C# picks between them by the
    /// receiver's static type, IBus or INet.
    /// </summary>
    public static class IBusHelper
    {
        /// <summary>
        /// Returns INet, so each wire can be used with the INetHelper methods.
        /// </summary>
        public static EDP.INet DM_Wires(this EDP.IBus busIntf, int argIndex)
        {
            object boxedResult = busIntf.Internal_DM_Wires(argIndex);
            return boxedResult as EDP.INet;
        }
        /// <summary>
        /// Also returns INet, read through Internal_DM_Sections instead of Internal_DM_Wires.
        /// </summary>
        public static EDP.INet DM_Sections(this EDP.IBus busIntf, int argIndex)
        {
            object boxedResult = busIntf.Internal_DM_Sections(argIndex);
            return boxedResult as EDP.INet;
        }

        /// <summary>
        /// Same unchecked cast into TNetScope as the INet version, but reading from the bus.
        /// </summary>
        public static EDP.TNetScope DM_Scope(this EDP.IBus busIntf)
        {
            int boxedResult = busIntf.Internal_DM_Scope();
            EDP.TNetScope enumResult = (EDP.TNetScope)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Same unchecked cast into TPinElectrical as the INet version, but reading from the bus.
        /// </summary>
        public static EDP.TPinElectrical DM_Electric(this EDP.IBus busIntf)
        {
            int boxedResult = busIntf.Internal_DM_Electric();
            EDP.TPinElectrical enumResult = (EDP.TPinElectrical)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Same unchecked cast into TBusKind as the INet version, but reading from the bus.
        /// </summary>
        public static EDP.TBusKind DM_BusKind(this EDP.IBus busIntf)
        {
            int boxedResult = busIntf.Internal_DM_BusKind();
            EDP.TBusKind enumResult = (EDP.TBusKind)boxedResult;
            return enumResult;
        }
    }
    
    /// <summary>
    /// Breaks a sub-net into lines, signal links, signals and several node lists, all read by
    /// index. DM_Net leads back up to the owning INet.
    /// </summary>
    public static class ISubNetHelper
    {
        /// <summary>
        /// Narrows to ILine like the net and blanket versions, but reads from the sub-net.
        /// </summary>
        public static EDP.ILine DM_Lines(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_Lines(argIndex);
            return boxedResult as EDP.ILine;
        }
        /// <summary>
        /// Narrows each link to ISignalLink, whose helper exposes driver and target ends.
        /// </summary>
        public static EDP.ISignalLink DM_SignalLinks(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_SignalLinks(argIndex);
            return boxedResult as EDP.ISignalLink;
        }
        public static EDP.ISignal DM_Signals(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_Signals(argIndex);
            return boxedResult as EDP.ISignal;
        }
        /// <summary>
        /// DM_Nodes and the more specific node accessors below all narrow to ISignalNode. They
        /// differ only in which Internal_ member they call.
        /// </summary>
        public static EDP.ISignalNode DM_Nodes(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_Nodes(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_PinNodes(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_PinNodes(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_PowerObjectNodes(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_PowerObjectNodes(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_PortNodes(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_PortNodes(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_NetLabelNodes(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_NetLabelNodes(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_SheetEntryNodes(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_SheetEntryNodes(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_CrossSheetNodes(this EDP.ISubNet subnetIntf, int argIndex)
        {
            object boxedResult = subnetIntf.Internal_DM_CrossSheetNodes(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        /// <summary>
        /// Takes no index and returns the owning net, or null when the result is not an INet.
        /// </summary>
        public static EDP.INet DM_Net(this EDP.ISubNet subnetIntf)
        {
            object boxedResult = subnetIntf.Internal_DM_Net();
            return boxedResult as EDP.INet;
        }
    }
    
    /// <summary>
    /// Gives each signal link its driver and target ends, both as a node and as a signal.
    /// </summary>
    public static class ISignalLinkHelper
    {
        /// <summary>
        /// Narrows to ISignalNode. DM_TargetNode is the matching call for the other end.
        /// </summary>
        public static EDP.ISignalNode DM_DriverNode(this EDP.ISignalLink signallinkIntf)
        {
            object boxedResult = signallinkIntf.Internal_DM_DriverNode();
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_TargetNode(this EDP.ISignalLink signallinkIntf)
        {
            object boxedResult = signallinkIntf.Internal_DM_TargetNode();
            return boxedResult as EDP.ISignalNode;
        }
        /// <summary>
        /// Narrows to ISignal. DM_TargetSignal is the matching call for the other end.
        /// </summary>
        public static EDP.ISignal DM_DriverSignal(this EDP.ISignalLink signallinkIntf)
        {
            object boxedResult = signallinkIntf.Internal_DM_DriverSignal();
            return boxedResult as EDP.ISignal;
        }
        public static EDP.ISignal DM_TargetSignal(this EDP.ISignalLink signallinkIntf)
        {
            object boxedResult = signallinkIntf.Internal_DM_TargetSignal();
            return boxedResult as EDP.ISignal;
        }
    }
    
    /// <summary>
    /// Signal accessors for its naming nodes, sub-nets, links, per-bit nodes, bus kind, and primary
    /// and power nodes.
    /// </summary>
    public static class ISignalHelper
    {
        public static EDP.ISignalNode DM_Namers(this EDP.ISignal signalIntf, int argIndex)
        {
            object boxedResult = signalIntf.Internal_DM_Namers(argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISubNet DM_SubNets(this EDP.ISignal signalIntf, int argIndex)
        {
            object boxedResult = signalIntf.Internal_DM_SubNets(argIndex);
            return boxedResult as EDP.ISubNet;
        }
        /// <summary>
        /// DM_DriverLinks and DM_TargetLinks both return ISignalLink; they read separate lists.
        /// </summary>
        public static EDP.ISignalLink DM_DriverLinks(this EDP.ISignal signalIntf, int argIndex)
        {
            object boxedResult = signalIntf.Internal_DM_DriverLinks(argIndex);
            return boxedResult as EDP.ISignalLink;
        }
        public static EDP.ISignalLink DM_TargetLinks(this EDP.ISignal signalIntf, int argIndex)
        {
            object boxedResult = signalIntf.Internal_DM_TargetLinks(argIndex);
            return boxedResult as EDP.ISignalLink;
        }
        /// <summary>
        /// Both integers are forwarded in order, bit number first, then index. Swapping them would
        /// compile but read a different element.
        /// </summary>
        public static EDP.ISignalNode DM_DriverBits(this EDP.ISignal signalIntf, int argBitNo, int argIndex)
        {
            object boxedResult = signalIntf.Internal_DM_DriverBits(argBitNo, argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        /// <summary>
        /// Same two-integer order as DM_DriverBits, reading the target side.
        /// </summary>
        public static EDP.ISignalNode DM_TargetBits(this EDP.ISignal signalIntf, int argBitNo, int argIndex)
        {
            object boxedResult = signalIntf.Internal_DM_TargetBits(argBitNo, argIndex);
            return boxedResult as EDP.ISignalNode;
        }
        /// <summary>
        /// Unchecked integer cast into TBusKind, as in the net and bus helpers.
        /// </summary>
        public static EDP.TBusKind DM_BusKind(this EDP.ISignal signalIntf)
        {
            int boxedResult = signalIntf.Internal_DM_BusKind();
            EDP.TBusKind enumResult = (EDP.TBusKind)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// Takes no index and narrows the single result to ISignalNode. DM_PowerNode works the same
        /// way.
        /// </summary>
        public static EDP.ISignalNode DM_PrimaryNode(this EDP.ISignal signalIntf)
        {
            object boxedResult = signalIntf.Internal_DM_PrimaryNode();
            return boxedResult as EDP.ISignalNode;
        }
        public static EDP.ISignalNode DM_PowerNode(this EDP.ISignal signalIntf)
        {
            object boxedResult = signalIntf.Internal_DM_PowerNode();
            return boxedResult as EDP.ISignalNode;
        }
    }
    
    /// <summary>
    /// Typed access to an instance's part, sheet symbol and ports.
    /// </summary>
    public static class IInstanceHelper
    {
        public static EDP.IPart DM_Part(this EDP.IInstance instanceIntf)
        {
            object boxedResult = instanceIntf.Internal_DM_Part();
            return boxedResult as EDP.IPart;
        }
        public static EDP.ISheetSymbol DM_SheetSymbol(this EDP.IInstance instanceIntf)
        {
            object boxedResult = instanceIntf.Internal_DM_SheetSymbol();
            return boxedResult as EDP.ISheetSymbol;
        }
        /// <summary>
        /// Narrows to IInstancePort, not to the INetItem that INet.DM_Ports returns.
        /// </summary>
        public static EDP.IInstancePort DM_Ports(this EDP.IInstance instanceIntf, int argIndex)
        {
            object boxedResult = instanceIntf.Internal_DM_Ports(argIndex);
            return boxedResult as EDP.IInstancePort;
        }
    }
    
    /// <summary>
    /// Indexed access to a signal manager's sub-nets, instances, instance kinds, signals and entity
    /// ports.
    /// </summary>
    public static class ISignalManagerHelper
    {
        public static EDP.ISubNet DM_SubNets(this EDP.ISignalManager signalmanagerIntf, int argIndex)
        {
            object boxedResult = signalmanagerIntf.Internal_DM_SubNets(argIndex);
            return boxedResult as EDP.ISubNet;
        }
        public static EDP.IInstance DM_Instances(this EDP.ISignalManager signalmanagerIntf, int argIndex)
        {
            object boxedResult = signalmanagerIntf.Internal_DM_Instances(argIndex);
            return boxedResult as EDP.IInstance;
        }
        /// <summary>
        /// Narrows to IInstance just as DM_Instances does, but reads a separate list.
        /// </summary>
        public static EDP.IInstance DM_InstanceKinds(this EDP.ISignalManager signalmanagerIntf, int argIndex)
        {
            object boxedResult = signalmanagerIntf.Internal_DM_InstanceKinds(argIndex);
            return boxedResult as EDP.IInstance;
        }
        public static EDP.ISignal DM_Signals(this EDP.ISignalManager signalmanagerIntf, int argIndex)
        {
            object boxedResult = signalmanagerIntf.Internal_DM_Signals(argIndex);
            return boxedResult as EDP.ISignal;
        }
        /// <summary>
        /// Narrows each result to IEntityPort.
        /// </summary>
        public static EDP.IEntityPort DM_EntityPorts(this EDP.ISignalManager signalmanagerIntf, int argIndex)
        {
            object boxedResult = signalmanagerIntf.Internal_DM_EntityPorts(argIndex);
            return boxedResult as EDP.IEntityPort;
        }
    }
    
    /// <summary>
    /// Indexed access to a blanket's sheet symbols, lines and net items.
    /// </summary>
    public static class IBlanketHelper
    {
        public static EDP.ISheetSymbol DM_SheetSymbols(this EDP.IBlanket blanketIntf, int argIndex)
        {
            object boxedResult = blanketIntf.Internal_DM_SheetSymbols(argIndex);
            return boxedResult as EDP.ISheetSymbol;
        }
        public static EDP.ILine DM_Lines(this EDP.IBlanket blanketIntf, int argIndex)
        {
            object boxedResult = blanketIntf.Internal_DM_Lines(argIndex);
            return boxedResult as EDP.ILine;
        }
        public static EDP.INetItem DM_NetItems(this EDP.IBlanket blanketIntf, int argIndex)
        {
            object boxedResult = blanketIntf.Internal_DM_NetItems(argIndex);
            return boxedResult as EDP.INetItem;
        }
    }
    
    /// <summary>
    /// Typed overloads for setting the change manager's two projects and creating a pin-swap change
    /// order.
    /// </summary>
    public static class IChangeManagerHelper
    {
        /// <summary>
        /// DM_SetProject1 and DM_SetProject2 each widen the project to object and call a separate
        /// interface member. Passing the same project to both is not prevented here.
        /// </summary>
        public static void DM_SetProject1(this EDP.IChangeManager changemanagerIntf, EDP.IProject argProject)
        {
            object argProjectAsValueType = argProject;
            changemanagerIntf.DM_SetProject1(argProjectAsValueType);
        }
        public static void DM_SetProject2(this EDP.IChangeManager changemanagerIntf, EDP.IProject argProject)
        {
            object argProjectAsValueType = argProject;
            changemanagerIntf.DM_SetProject2(argProjectAsValueType);
        }
        /// <summary>
        /// The three references are widened to object. All six arguments are then forwarded by
        /// position: document, component, pin, new pin number, old pin net, new pin net. The three
        /// strings share a type, so swapping them compiles silently.
        /// </summary>
        public static void DM_CreateECO_SwapPin(this EDP.IChangeManager changemanagerIntf, EDP.IDocument argTargetDocument, EDP.IComponent argTargetComponent, EDP.INetItem argTargetPin, string argNewPinNumber, string argOldPinNet, string argNewPinNet)
        {
            object argTargetDocumentAsValueType = argTargetDocument;
            object argTargetComponentAsValueType = argTargetComponent;
            object argTargetPinAsValueType = argTargetPin;
            changemanagerIntf.DM_CreateECO_SwapPin(argTargetDocumentAsValueType, argTargetComponentAsValueType, argTargetPinAsValueType, argNewPinNumber, argOldPinNet, argNewPinNet);
        }
    }
    
    /// <summary>
    /// Variant display options: two graphics settings cast to TVariantGraphics, and four colour
    /// values passed through as plain integers.
    /// </summary>
    public static class IVariantOptionHelper
    {
        public static EDP.TVariantGraphics DM_SCHGraphics(this EDP.IVariantOption variantoptionIntf)
        {
            int boxedResult = variantoptionIntf.Internal_DM_SCHGraphics();
            EDP.TVariantGraphics enumResult = (EDP.TVariantGraphics)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// No conversion is made; the integer from the interface is returned as is. The other
        /// colour getters behave the same way.
        /// </summary>
        public static int DM_SCHTextColor(this EDP.IVariantOption variantoptionIntf)
        {
            int result = variantoptionIntf.Internal_DM_SCHTextColor();
            return result;
        }
        /// <summary>
        /// Unchecked integer cast into TVariantGraphics, matching DM_SCHGraphics.
        /// </summary>
        public static EDP.TVariantGraphics DM_PCBGraphics(this EDP.IVariantOption variantoptionIntf)
        {
            int boxedResult = variantoptionIntf.Internal_DM_PCBGraphics();
            EDP.TVariantGraphics enumResult = (EDP.TVariantGraphics)boxedResult;
            return enumResult;
        }
        public static int DM_PCBGraphicsColor(this EDP.IVariantOption variantoptionIntf)
        {
            int result = variantoptionIntf.Internal_DM_PCBGraphicsColor();
            return result;
        }
        public static int DM_PCBTextColor(this EDP.IVariantOption variantoptionIntf)
        {
            int result = variantoptionIntf.Internal_DM_PCBTextColor();
            return result;
        }
        public static int DM_SCHParamColor(this EDP.IVariantOption variantoptionIntf)
        {
            int result = variantoptionIntf.Internal_DM_SCHParamColor();
            return result;
        }
    }
    
    /// <summary>
    /// Typed access to workspace preferences: ownership warning levels in both directions, enum
    /// sets built from transport sets, and option sub-objects.
    /// </summary>
    public static class IWorkspacePreferencesHelper
    {
        /// <summary>
        /// Casts to DXP.TFileOwnershipWarningLevel. The Save variant below reads a separate member
        /// and uses the same cast.
        /// </summary>
        public static DXP.TFileOwnershipWarningLevel GetFileOwnership_WarningLevelOpen(this EDP.IWorkspacePreferences workspacepreferencesIntf)
        {
            int boxedResult = workspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelOpen();
            DXP.TFileOwnershipWarningLevel enumResult = (DXP.TFileOwnershipWarningLevel)boxedResult;
            return enumResult;
        }
        public static DXP.TFileOwnershipWarningLevel GetFileOwnership_WarningLevelSave(this EDP.IWorkspacePreferences workspacepreferencesIntf)
        {
            int boxedResult = workspacepreferencesIntf.Internal_GetFileOwnership_WarningLevelSave();
            DXP.TFileOwnershipWarningLevel enumResult = (DXP.TFileOwnershipWarningLevel)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// The transport set is converted by DXP.SetHelper&lt;THighlightMethod&gt;.GetEnumSet with
        /// 8 as its second argument. The result is wrapped in a THighlightMethodSet constructed
        /// anew on each call.
        /// </summary>
        public static EDP.THighlightMethodSet GetHighlightMethodSet(this EDP.IWorkspacePreferences workspacepreferencesIntf)
        {
            DXP.ITransportSet boxedResult = workspacepreferencesIntf.Internal_GetHighlightMethodSet();
            return new EDP.THighlightMethodSet(DXP.SetHelper<EDP.THighlightMethod>.GetEnumSet(boxedResult, 8));
        }
        /// <summary>
        /// Same conversion as GetHighlightMethodSet, but for TWorkspaceObjectId and with 129 as the
        /// second argument instead of 8.
        /// </summary>
        public static EDP.TWorkspaceObjectIdSet GetObjectsToDisplay(this EDP.IWorkspacePreferences workspacepreferencesIntf)
        {
            DXP.ITransportSet boxedResult = workspacepreferencesIntf.Internal_GetObjectsToDisplay();
            return new EDP.TWorkspaceObjectIdSet(DXP.SetHelper<EDP.TWorkspaceObjectId>.GetEnumSet(boxedResult, 129));
        }
        public static EDP.TCrossSelectZoomOption GetCrossSelectZoomOption(this EDP.IWorkspacePreferences workspacepreferencesIntf)
        {
            int boxedResult = workspacepreferencesIntf.Internal_GetCrossSelectZoomOption();
            EDP.TCrossSelectZoomOption enumResult = (EDP.TCrossSelectZoomOption)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// The cast to int routes the call to the interface's own int-taking setter rather than
        /// back into this extension. It pairs with the Open getter above.
        /// </summary>
        public static void SetFileOwnership_WarningLevelOpen(this EDP.IWorkspacePreferences workspacepreferencesIntf, DXP.TFileOwnershipWarningLevel argValue)
        {
            int argValueAsInteger = (int)argValue;
            workspacepreferencesIntf.SetFileOwnership_WarningLevelOpen(argValueAsInteger);
        }
        /// <summary>
        /// Same int routing as the Open setter, for the Save warning level.
        /// </summary>
        public static void SetFileOwnership_WarningLevelSave(this EDP.IWorkspacePreferences workspacepreferencesIntf, DXP.TFileOwnershipWarningLevel argValue)
        {
            int argValueAsInteger = (int)argValue;
            workspacepreferencesIntf.SetFileOwnership_WarningLevelSave(argValueAsInteger);
        }

        /// <summary>
        /// Returns an IVariantOption, which IVariantOptionHelper above extends, or null when the
        /// result is of another type.
        /// </summary>
        public static EDP.IVariantOption GetVariantOption(this EDP.IWorkspacePreferences workspacepreferencesIntf)
        {
            object boxedResult = workspacepreferencesIntf.Internal_GetVariantOption();
            return boxedResult as EDP.IVariantOption;
        }
        public static EDP.IMouseConfigurationOptions GetMouseConfigurationOptions(this EDP.IWorkspacePreferences workspacepreferencesIntf)
        {
            object boxedResult = workspacepreferencesIntf.Internal_GetMouseConfigurationOptions();
            return boxedResult as EDP.IMouseConfigurationOptions;
        }
    }
    
    /// <summary>
    /// Looks up harness definitions by index or by type name.
    /// </summary>
    public static class IHarnessDefinitionListHelper
    {
        public static EDP.IHarnessDefinition DM_GetState_HarnessDefinition_ByIndex(this EDP.IHarnessDefinitionList harnessdefinitionlistIntf, int argIndex)
        {
            object boxedResult = harnessdefinitionlistIntf.Internal_DM_GetState_HarnessDefinition_ByIndex(argIndex);
            return boxedResult as EDP.IHarnessDefinition;
        }
        /// <summary>
        /// The type string is forwarded as given, and the result is narrowed to IHarnessDefinition.
        /// </summary>
        public static EDP.IHarnessDefinition DM_GetState_HarnessDefinition_ByType(this EDP.IHarnessDefinitionList harnessdefinitionlistIntf, string argType)
        {
            object boxedResult = harnessdefinitionlistIntf.Internal_DM_GetState_HarnessDefinition_ByType(argType);
            return boxedResult as EDP.IHarnessDefinition;
        }
    }
    
    /// <summary>
    /// Lets a release view document report its configuration release manager.
    /// </summary>
    public static class IReleaseViewDocumentHelper
    {
        public static EDP.IConfigurationReleaseManager DM_ConfigurationReleaseManager(this EDP.IReleaseViewDocument releaseviewdocumentIntf)
        {
            object boxedResult = releaseviewdocumentIntf.Internal_DM_ConfigurationReleaseManager();
            return boxedResult as EDP.IConfigurationReleaseManager;
        }
    }
    
    /// <summary>
    /// Typed access to an output job's outputers and media, creation and modification of outputers,
    /// and its variant scope.
    /// </summary>
    public static class IWSM_OutputJobDocumentHelper
    {
        public static EDP.IOutputer GetState_Outputer(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf, int argIndex)
        {
            object boxedResult = wsm_outputjobdocumentIntf.Internal_GetState_Outputer(argIndex);
            return boxedResult as EDP.IOutputer;
        }
        public static EDP.IOutputMedium GetState_OutputMedium(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf, int argIndex)
        {
            object boxedResult = wsm_outputjobdocumentIntf.Internal_GetState_OutputMedium(argIndex);
            return boxedResult as EDP.IOutputMedium;
        }
        /// <summary>
        /// The medium is widened to object, and argi is forwarded after it.
        /// </summary>
        public static EDP.IOutputer GetState_MediumOutputer(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf, EDP.IOutputMedium argOutputMedium, int argi)
        {
            object argOutputMediumAsValueType = argOutputMedium;
            object boxedResult = wsm_outputjobdocumentIntf.Internal_GetState_MediumOutputer(argOutputMediumAsValueType, argi);
            return boxedResult as EDP.IOutputer;
        }
        /// <summary>
        /// Pairs with GetState_MediumOutputer. It widens the same medium reference to object and
        /// returns the interface's count unchanged.
        /// </summary>
        public static int GetState_MediumOutputersCount(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf, EDP.IOutputMedium argOutputMedium)
        {
            object argOutputMediumAsValueType = argOutputMedium;
            int result = wsm_outputjobdocumentIntf.GetState_MediumOutputersCount(argOutputMediumAsValueType);
            return result;
        }
        /// <summary>
        /// The three strings are forwarded by position: category name, predefined output name, then
        /// outputer name. The created outputer is narrowed to IOutputer.
        /// </summary>
        public static EDP.IOutputer CreateOutputer(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf, string argOutputCategoryName, string argPredefinedOutputName, string argOutputerName)
        {
            object boxedResult = wsm_outputjobdocumentIntf.Internal_CreateOutputer(argOutputCategoryName, argPredefinedOutputName, argOutputerName);
            return boxedResult as EDP.IOutputer;
        }
        /// <summary>
        /// The outputer is widened to object, and the interface's boolean is returned unchanged.
        /// </summary>
        public static bool BeginModifyOutputer(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf, EDP.IOutputer argOutputer)
        {
            object argOutputerAsValueType = argOutputer;
            bool result = wsm_outputjobdocumentIntf.BeginModifyOutputer(argOutputerAsValueType);
            return result;
        }
        /// <summary>
        /// Pairs with SetState_VariantScope: an unchecked cast out, and an int cast in.
        /// </summary>
        public static EDP.TOutputJobVariantScope GetState_VariantScope(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf)
        {
            int boxedResult = wsm_outputjobdocumentIntf.Internal_GetState_VariantScope();
            EDP.TOutputJobVariantScope enumResult = (EDP.TOutputJobVariantScope)boxedResult;
            return enumResult;
        }
        /// <summary>
        /// The cast to int routes the call to the interface's own int-taking setter rather than
        /// back into this extension.
        /// </summary>
        public static void SetState_VariantScope(this EDP.IWSM_OutputJobDocument wsm_outputjobdocumentIntf, EDP.TOutputJobVariantScope argValue)
        {
            int argValueAsInteger = (int)argValue;
            wsm_outputjobdocumentIntf.SetState_VariantScope(argValueAsInteger);
        }
    }
    
    /// <summary>
    /// Typed overloads for a release manager's base path per project and its current base
    /// configuration.
    /// </summary>
    public static class IReleaseManagerHelper
    {
        /// <summary>
        /// The project is widened to object, and the path string is returned as produced by the
        /// interface.
        /// </summary>
        public static string GetAllReleasesBasePath(this EDP.IReleaseManager releasemanagerIntf, EDP.IProject argProject)
        {
            object argProjectAsValueType = argProject;
            string result = releasemanagerIntf.GetAllReleasesBasePath(argProjectAsValueType);
            return result;
        }
        /// <summary>
        /// Takes no argument and narrows the result to IBaseConfiguration.
        /// </summary>
        public static EDP.IBaseConfiguration CurrentBaseConfiguration(this EDP.IReleaseManager releasemanagerIntf)
        {
            object boxedResult = releasemanagerIntf.Internal_CurrentBaseConfiguration();
            return boxedResult as EDP.IBaseConfiguration;
        }
    }
    
    /// <summary>
    /// Vault configuration release manager: reloading, the current project, version-control status
    /// and dialog, and the current vault.
    /// </summary>
    public static class IVaultConfigurationReleaseManagerHelper
    {
        /// <summary>
        /// Reloads from a configuration object. DM_Reload_1 below does the same from a
        /// configuration name.
        /// </summary>
        public static void DM_Reload(this EDP.IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, EDP.IProject argProject, EDP.IVaultConfiguration argConfiguration)
        {
            object argProjectAsValueType = argProject;
            object argConfigurationAsValueType = argConfiguration;
            vaultconfigurationreleasemanagerIntf.DM_Reload(argProjectAsValueType, argConfigurationAsValueType);
        }
        /// <summary>
        /// The project is widened to object, and the configuration name is forwarded as given.
        /// </summary>
        public static void DM_Reload_1(this EDP.IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, EDP.IProject argProject, string argConfigurationName)
        {
            object argProjectAsValueType = argProject;
            vaultconfigurationreleasemanagerIntf.DM_Reload_1(argProjectAsValueType, argConfigurationName);
        }
        public static EDP.IProject DM_CurrentProject(this EDP.IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf)
        {
            object boxedResult = vaultconfigurationreleasemanagerIntf.Internal_DM_CurrentProject();
            return boxedResult as EDP.IProject;
        }
        /// <summary>
        /// Both file-name lists are widened to object and passed in order, commit list first, then
        /// update list. The integer status is returned unchanged.
        /// </summary>
        public static int DM_VCSProjectStatus(this EDP.IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, DXP.IVcsFileNames argFilesToCommit, DXP.IVcsFileNames argFilesToUpdate)
        {
            object argFilesToCommitAsValueType = argFilesToCommit;
            object argFilesToUpdateAsValueType = argFilesToUpdate;
            int result = vaultconfigurationreleasemanagerIntf.DM_VCSProjectStatus(argFilesToCommitAsValueType, argFilesToUpdateAsValueType);
            return result;
        }
        /// <summary>
        /// Uses the same argument order as DM_VCSProjectStatus and returns nothing.
        /// </summary>
        public static void DM_VCSShowDialog(this EDP.IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf, DXP.IVcsFileNames argFilesToCommit, DXP.IVcsFileNames argFilesToUpdate)
        {
            object argFilesToCommitAsValueType = argFilesToCommit;
            object argFilesToUpdateAsValueType = argFilesToUpdate;
            vaultconfigurationreleasemanagerIntf.DM_VCSShowDialog(argFilesToCommitAsValueType, argFilesToUpdateAsValueType);
        }
        /// <summary>
        /// Narrows to DXP.IEDMS_Vault, so any other result comes back as null.
        /// </summary>
        public static DXP.IEDMS_Vault DM_VaultGetCurrent(this EDP.IVaultConfigurationReleaseManager vaultconfigurationreleasemanagerIntf)
        {
            object boxedResult = vaultconfigurationreleasemanagerIntf.Internal_DM_VaultGetCurrent();
            return boxedResult as DXP.IEDMS_Vault;
        }
    }
}

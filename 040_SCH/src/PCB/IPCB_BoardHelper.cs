/*
 * Typed extension methods over IPCB_Board, whose own members exchange loosely typed values: plain
 * ints for enums, object for interface arguments and results, IV7_Layer for layers, and
 * DXP.ITransportSet for set arguments. Each wrapper converts its typed arguments down to those
 * forms and calls the board member of the same name, or its Internal_ counterpart when the result
 * needs converting. It then turns the result back into a typed value by an enum cast, an `as`
 * cast, or by wrapping it in a new V7_LayerBase or CoordRect. The class holds no state, so the
 * wrappers do not depend on each other.
 */
using System;

namespace PCB;

public static class IPCB_BoardHelper
{
    /// <summary>
    /// The raw integer from the board is cast straight to TUnit; an enum cast does not check its
    /// value, so an integer with no named TUnit member comes back as an unnamed TUnit value rather
    /// than throwing.
    /// </summary>
    public static TUnit GetState_DisplayUnit(this IPCB_Board pcb_boardIntf)
    {
        return (TUnit)(pcb_boardIntf.Internal_GetState_DisplayUnit());
    }

    public static TV6_Layer GetState_CurrentLayer(this IPCB_Board pcb_boardIntf)
    {
        return (TV6_Layer)(pcb_boardIntf.Internal_GetState_CurrentLayer());
    }

    /// <summary>
    /// A new V7_LayerBase is built around the board's layer on each call; if the board returns null
    /// or an object that is not an IV7_Layer, the `as` cast hands null to that constructor.
    /// </summary>
    public static V7_LayerBase GetState_CurrentLayerV7(this IPCB_Board pcb_boardIntf)
    {
        return new V7_LayerBase(pcb_boardIntf.Internal_GetState_CurrentLayerV7() as IV7_Layer);
    }

    public static IPCB_LayerStack GetState_LayerStack(this IPCB_Board pcb_boardIntf)
    {
        // The `as` cast yields null instead of throwing when the board returns null or an object
        // that does not implement IPCB_LayerStack, and every getter here that ends in `as` behaves
        // the same way, so callers see null rather than an exception.
        return pcb_boardIntf.Internal_GetState_LayerStack() as IPCB_LayerStack;
    }

    public static IPCB_MechanicalLayerPairs GetState_MechanicalPairs(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_MechanicalPairs() as IPCB_MechanicalLayerPairs;
    }

    public static uint GetState_LayerColor(this IPCB_Board pcb_boardIntf, TV6_Layer argL)
    {
        // Converting to int makes the call bind to the board's own int-taking GetState_LayerColor
        // instead of this TV6_Layer overload; the colour comes back unchanged as a uint.
        int layerAsInt = (int)argL;
        return pcb_boardIntf.GetState_LayerColor(layerAsInt);
    }

    public static IPCB_BoardOutline GetState_BoardOutline(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_BoardOutline() as IPCB_BoardOutline;
    }

    public static IPCB_Sheet GetState_PCBSheet(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_PCBSheet() as IPCB_Sheet;
    }

    public static IPCB_BoardLayerSetManager GetState_BoardLayerSetManager(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_BoardLayerSetManager() as IPCB_BoardLayerSetManager;
    }

    public static TUnit GetState_SnapGridUnit(this IPCB_Board pcb_boardIntf)
    {
        return (TUnit)(pcb_boardIntf.Internal_GetState_SnapGridUnit());
    }

    public static TUnit GetState_BigVisibleGridUnit(this IPCB_Board pcb_boardIntf)
    {
        return (TUnit)(pcb_boardIntf.Internal_GetState_BigVisibleGridUnit());
    }

    public static TUnit GetState_VisibleGridUnit(this IPCB_Board pcb_boardIntf)
    {
        return (TUnit)(pcb_boardIntf.Internal_GetState_VisibleGridUnit());
    }

    public static IPCB_OutputOptions GetState_OutputOptions(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_OutputOptions() as IPCB_OutputOptions;
    }

    public static IPCB_ECOOptions GetState_ECOOptions(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_ECOOptions() as IPCB_ECOOptions;
    }

    public static IPCB_GerberOptions GetState_GerberOptions(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_GerberOptions() as IPCB_GerberOptions;
    }

    public static IPCB_PrinterOptions GetState_PrinterOptions(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_PrinterOptions() as IPCB_PrinterOptions;
    }

    public static IPCB_AdvancedPlacerOptions GetState_PlacerOptions(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_PlacerOptions() as IPCB_AdvancedPlacerOptions;
    }

    public static bool GetState_LayerIsDisplayed(this IPCB_Board pcb_boardIntf, V7_LayerBase argL)
    {
        // V7_LayerBase converts implicitly to IV7_Layer in this assignment, and the board member
        // is called with that interface form; the same conversion is used by every wrapper here
        // that takes a V7_LayerBase.
        IV7_Layer aArgLayer = argL;
        return pcb_boardIntf.GetState_LayerIsDisplayed(aArgLayer);
    }

    public static bool GetState_LayerIsUsed(this IPCB_Board pcb_boardIntf, V7_LayerBase argL)
    {
        IV7_Layer aArgLayer = argL;
        return pcb_boardIntf.GetState_LayerIsUsed(aArgLayer);
    }

    public static string GetState_InternalPlaneNetName(this IPCB_Board pcb_boardIntf, V7_LayerBase argL)
    {
        IV7_Layer aArgLayer = argL;
        return pcb_boardIntf.GetState_InternalPlaneNetName(aArgLayer);
    }

    /// <summary>
    /// argI goes to the board unchanged; no range check is made here, so an index outside the
    /// board's pairs is handled, or not, by the board.
    /// </summary>
    public static IPCB_DrillLayerPair GetState_LayerPair(this IPCB_Board pcb_boardIntf, int argI)
    {
        return pcb_boardIntf.Internal_GetState_LayerPair(argI) as IPCB_DrillLayerPair;
    }

    /// <summary>
    /// The attribute makes the compiler warn at every call site. Both layers travel as raw
    /// TV6_Layer integers, unlike GetState_LayerPairByPairEx, which takes V7 layers and a drill
    /// pair type.
    /// </summary>
    [Obsolete]
    public static IPCB_DrillLayerPair GetState_LayerPairByPair(this IPCB_Board pcb_boardIntf, TV6_Layer argLowLay, TV6_Layer argHighLay)
    {
        int lowLayAsInt = (int)argLowLay;
        int highLayAsInt = (int)argHighLay;
        return pcb_boardIntf.Internal_GetState_LayerPairByPair(lowLayAsInt, highLayAsInt) as IPCB_DrillLayerPair;
    }

    public static TDesignatorDisplayMode GetState_DesignatorDisplayMode(this IPCB_Board pcb_boardIntf)
    {
        return (TDesignatorDisplayMode)(pcb_boardIntf.Internal_GetState_DesignatorDisplayMode());
    }

    /// <summary>
    /// argI is forwarded unchecked as an index, and the board's object is narrowed to
    /// IPCB_Primitive with `as`.
    /// </summary>
    public static IPCB_Primitive GetState_SelectecObject(this IPCB_Board pcb_boardIntf, int argI)
    {
        return pcb_boardIntf.Internal_GetState_SelectecObject(argI) as IPCB_Primitive;
    }

    public static bool RuleNameUnique(this IPCB_Board pcb_boardIntf, IPCB_Rule argRule, string argName)
    {
        // Upcasting the rule to object matches the board member's untyped parameter; the
        // uniqueness test itself, including how null rules or empty names are treated, happens
        // inside the board.
        object aArgRule = argRule;
        return pcb_boardIntf.RuleNameUnique(aArgRule, argName);
    }

    public static bool NetNameIsUnique(this IPCB_Board pcb_boardIntf, IPCB_Net argNet, string argName)
    {
        object aArgNet = argNet;
        return pcb_boardIntf.NetNameIsUnique(aArgNet, argName);
    }

    /// <summary>
    /// Same upcast-and-forward pattern as RuleNameUnique, for a differential pair and its proposed
    /// name.
    /// </summary>
    public static bool DifferentialPairNameIsUnique(this IPCB_Board pcb_boardIntf, IPCB_DifferentialPair argDifferentialPair,
                          string argName)
    {
        object aArgDifferentialPair = argDifferentialPair;
        return pcb_boardIntf.DifferentialPairNameIsUnique(aArgDifferentialPair, argName);
    }

    public static bool ClassNameIsUnique(this IPCB_Board pcb_boardIntf, IPCB_ObjectClass argObjectClass, string argName)
    {
        object aArgObjectClass = argObjectClass;
        return pcb_boardIntf.ClassNameIsUnique(aArgObjectClass, argName);
    }

    /// <summary>
    /// Counterpart of GetState_CurrentLayerV7: the wrapper is handed back to the board in its
    /// IV7_Layer form.
    /// </summary>
    public static void SetState_CurrentLayerV7(this IPCB_Board pcb_boardIntf, V7_LayerBase argValue)
    {
        IV7_Layer aArgValue = argValue;
        pcb_boardIntf.SetState_CurrentLayerV7(aArgValue);
    }

    public static void SetState_LayerIsDisplayed(this IPCB_Board pcb_boardIntf, V7_LayerBase argL, bool argB)
    {
        IV7_Layer aArgLayer = argL;
        pcb_boardIntf.SetState_LayerIsDisplayed(aArgLayer, argB);
    }

    public static void SetState_LayerIsUsed(this IPCB_Board pcb_boardIntf, V7_LayerBase argL, bool argB)
    {
        IV7_Layer aArgLayer = argL;
        pcb_boardIntf.SetState_LayerIsUsed(aArgLayer, argB);
    }

    public static void SetState_InternalPlaneNetName(this IPCB_Board pcb_boardIntf, V7_LayerBase argL, string argNetName)
    {
        IV7_Layer aArgLayer = argL;
        pcb_boardIntf.SetState_InternalPlaneNetName(aArgLayer, argNetName);
    }

    /// <summary>
    /// The cast carries TUnit's numeric value, so the board receives whatever integer each TUnit
    /// member is declared with; the three grid-unit setters below convert the same way.
    /// </summary>
    public static void SetState_DisplayUnit(this IPCB_Board pcb_boardIntf, TUnit argValue)
    {
        int aArgValue = (int)argValue;
        pcb_boardIntf.SetState_DisplayUnit(aArgValue);
    }

    public static void SetState_SnapGridUnit(this IPCB_Board pcb_boardIntf, TUnit argValue)
    {
        int aArgValue = (int)argValue;
        pcb_boardIntf.SetState_SnapGridUnit(aArgValue);
    }

    public static void SetState_BigVisibleGridUnit(this IPCB_Board pcb_boardIntf, TUnit argValue)
    {
        int aArgValue = (int)argValue;
        pcb_boardIntf.SetState_BigVisibleGridUnit(aArgValue);
    }

    public static void SetState_VisibleGridUnit(this IPCB_Board pcb_boardIntf, TUnit argValue)
    {
        int aArgValue = (int)argValue;
        pcb_boardIntf.SetState_VisibleGridUnit(aArgValue);
    }

    public static void SetState_DesignatorDisplayMode(this IPCB_Board pcb_boardIntf, TDesignatorDisplayMode argMode)
    {
        // The display mode goes over as its integer value, matching
        // GetState_DesignatorDisplayMode, which casts the board's integer back to
        // TDesignatorDisplayMode.
        int argModeAsInt = (int)argMode;
        pcb_boardIntf.SetState_DesignatorDisplayMode(argModeAsInt);
    }

    public static void AddObjectToHighlightObjectList(this IPCB_Board pcb_boardIntf, IPCB_Primitive argiPrimitive)
    {
        // The primitive is forwarded as object; what the board does with null or with a primitive
        // already in its highlight list is decided by the board.
        object aArgiPrimitive = argiPrimitive;
        pcb_boardIntf.AddObjectToHighlightObjectList(aArgiPrimitive);
    }

    public static void SetState_Navigate_HighlightObjectList(this IPCB_Board pcb_boardIntf,
                                   EDP.THighlightMethodSet argHighlightMethods, bool argClearExisting)
    {
        // The highlight-method set is turned into a mask by
        // SetHelper<EDP.THighlightMethod>.GetSetMask with the fixed second argument 8, then
        // wrapped in a DXP.TransportSet, the set form the board member takes; argClearExisting
        // passes through as given.
        DXP.ITransportSet argHlMethodsSet = new DXP.TransportSet(
          DXP.SetHelper<EDP.THighlightMethod>.GetSetMask(argHighlightMethods, 8)
        );
        pcb_boardIntf.SetState_Navigate_HighlightObjectList(argHlMethodsSet, argClearExisting);
    }

    public static CoordRect WindowBoundingRectangle(this IPCB_Board pcb_boardIntf)
    {
        // The board's rectangle arrives as object, is narrowed to ICoordRect and wrapped in a new
        // CoordRect; a null or non-ICoordRect result reaches the CoordRect constructor as null.
        return new CoordRect(pcb_boardIntf.Internal_WindowBoundingRectangle() as ICoordRect);
    }

    public static int LayerPositionInSet(this IPCB_Board pcb_boardIntf, TV6_LayerSet argLayerSet, IPCB_LayerObject argLayerObj)
    {
        // Layer sets are packed with SetHelper<TV6_Layer>.GetSetMask and 83 at each TV6_LayerSet
        // conversion in this class, and object sets with SetHelper<TObjectId> and 27 at each
        // TObjectSet conversion; wrappers added here keep those pairs matched so every call packs
        // a set type the same way.
        DXP.ITransportSet argLayerSetSet = new DXP.TransportSet(
          DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet, 83)
        );
        object aArgLayerObj = argLayerObj;
        return pcb_boardIntf.LayerPositionInSet(argLayerSetSet, aArgLayerObj);
    }

    public static IPCB_BoardIterator BoardIterator_Create(this IPCB_Board pcb_boardIntf)
    {
        // The returned iterator has the type that BoardIterator_Destroy takes by reference.
        return pcb_boardIntf.Internal_BoardIterator_Create() as IPCB_BoardIterator;
    }

    public static IPCB_SpatialIterator SpatialIterator_Create(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_SpatialIterator_Create() as IPCB_SpatialIterator;
    }

    public static void AddPCBObject(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPCBObject)
    {
        object aArgPCBObject = argPCBObject;
        // Upcasting to object matches the board's untyped parameter; RemovePCBObject below
        // forwards the same way.
        pcb_boardIntf.AddPCBObject(aArgPCBObject);
    }

    public static void RemovePCBObject(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPCBObject)
    {
        object aArgPCBObject = argPCBObject;
        pcb_boardIntf.RemovePCBObject(aArgPCBObject);
    }

    public static int GetPrimitiveCount(this IPCB_Board pcb_boardIntf, TObjectSet argObjSet, TV6_LayerSet argLayerSet,
                     TIterationMethod argMethod)
    {
        // Object kinds and layers are packed into two separate TransportSets, and the iteration
        // method goes over as its integer value, in the board member's parameter order.
        DXP.ITransportSet argObjSetSet = new DXP.TransportSet(
          DXP.SetHelper<TObjectId>.GetSetMask(argObjSet, 27)
        );
        DXP.ITransportSet argLayerSetSet = new DXP.TransportSet(
          DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet, 83)
        );
        int argMethodAsInt = (int)argMethod;
        return pcb_boardIntf.GetPrimitiveCount(argObjSetSet, argLayerSetSet, argMethodAsInt);
    }

    public static void ViewManager_GraphicallyInvalidatePrimitive(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPCBObject)
    {
        object aArgPCBObject = argPCBObject;
        pcb_boardIntf.ViewManager_GraphicallyInvalidatePrimitive(aArgPCBObject);
    }

    public static IPCB_Component GetPcbComponentByRefDes(this IPCB_Board pcb_boardIntf, string argValue)
    {
        // The reference designator string is passed unchanged; a null result, or one that is not
        // an IPCB_Component, comes back as null.
        return pcb_boardIntf.Internal_GetPcbComponentByRefDes(argValue) as IPCB_Component;
    }

    public static void ShowPCBObject(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPCBObject)
    {
        // ShowPCBObject, HidePCBObject and InvertPCBObject each forward a single primitive as
        // object and return nothing.
        object aArgPCBObject = argPCBObject;
        pcb_boardIntf.ShowPCBObject(aArgPCBObject);
    }

    public static void HidePCBObject(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPCBObject)
    {
        object aArgPCBObject = argPCBObject;
        pcb_boardIntf.HidePCBObject(aArgPCBObject);
    }

    public static void InvertPCBObject(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPCBObject)
    {
        object aArgPCBObject = argPCBObject;
        pcb_boardIntf.InvertPCBObject(aArgPCBObject);
    }

    public static IPCB_BoardOutline CreateBoardOutline(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_CreateBoardOutline() as IPCB_BoardOutline;
    }

    public static void RebuildBoardOutline(this IPCB_Board pcb_boardIntf, V7_LayerBase argDefiningLayer)
    {
        // The defining layer is handed to the board in its IV7_Layer form.
        IV7_Layer aArgDefiningLayer = argDefiningLayer;
        pcb_boardIntf.RebuildBoardOutline(aArgDefiningLayer);
    }

    public static IPCB_Primitive GetObjectAtCursor(this IPCB_Board pcb_boardIntf, TObjectSet argObjectSet, TV6_LayerSet argLayerSet,
                     string argStatusBarText)
    {
        // argStatusBarText passes through untouched; only the two sets need packing, and the
        // board's pick is narrowed to IPCB_Primitive with `as`.
        DXP.ITransportSet argObjectSetSet = new DXP.TransportSet(
          DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 27)
        );
        DXP.ITransportSet argLayerSetSet = new DXP.TransportSet(
          DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet, 83)
        );
        return pcb_boardIntf.Internal_GetObjectAtCursor(argObjectSetSet, argLayerSetSet, argStatusBarText) as IPCB_Primitive;
    }

    public static IPCB_Primitive GetObjectAtXYAskUserIfAmbiguous(this IPCB_Board pcb_boardIntf, int argHitX, int argHitY, TObjectSet argObjectSet, TV6_LayerSet argLayerSet,
                               TEditingAction argction)
    {
        DXP.ITransportSet argObjectSetSet = new DXP.TransportSet(
          DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 27)
        );
        DXP.ITransportSet argLayerSetSet = new DXP.TransportSet(
          DXP.SetHelper<TV6_Layer>.GetSetMask(argLayerSet, 83)
        );
        // argction travels as its TEditingAction integer value, while the hit coordinates argHitX
        // and argHitY go to the board as given.
        int argActionAsInt = (int)argction;
        return pcb_boardIntf.Internal_GetObjectAtXYAskUserIfAmbiguous(argHitX, argHitY, argObjectSetSet, argLayerSetSet, argActionAsInt) as IPCB_Primitive;
    }

    public static int ContextMenuObjectCount(this IPCB_Board pcb_boardIntf, TObjectId argObjectId)
    {
        // A single TObjectId goes over as an int, not packed into a set as in the cursor-pick
        // wrappers.
        int aArgObjectId = (int)argObjectId;
        return pcb_boardIntf.ContextMenuObjectCount(aArgObjectId);
    }

    public static IPCB_Primitive GetLastClickedObject(this IPCB_Board pcb_boardIntf, TObjectSet argObjectSet, TEditingAction argction)
    {
        // Only an object set is packed here; unlike GetObjectAtCursor this wrapper takes no layer
        // set.
        DXP.ITransportSet argObjectSetSet = new DXP.TransportSet(
          DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 27)
        );
        int argActionAsInt = (int)argction;
        return pcb_boardIntf.Internal_GetLastClickedObject(argObjectSetSet, argActionAsInt) as IPCB_Primitive;
    }

    public static IPCB_Rule FindDominantRuleForObject(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPrimitive, TRuleKind argRuleKind)
    {
        // The primitive is upcast to object and the rule kind converted to its integer; a board
        // result that is not an IPCB_Rule, including null, comes back as null.
        object argPrimitiveObject = argPrimitive;
        int argRuleKindAsInt = (int)argRuleKind;
        return pcb_boardIntf.Internal_FindDominantRuleForObject(argPrimitiveObject, argRuleKindAsInt) as IPCB_Rule;
    }

    public static IPCB_Rule FindDominantRuleForObjectPair(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPrimitive1, IPCB_Primitive argPrimitive2,
                            TRuleKind argRuleKind)
    {
        // Both primitives are upcast to object in the order given and the rule kind is converted
        // to int, as in FindDominantRuleForObject.
        object argPrimitive1Object = argPrimitive1;
        object argPrimitive2Object = argPrimitive2;
        int argRuleKindAsInt = (int)argRuleKind;
        return pcb_boardIntf.Internal_FindDominantRuleForObjectPair(argPrimitive1Object, argPrimitive2Object, argRuleKindAsInt) as IPCB_Rule;
    }

    public static int PrimPrimDistance(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPrimitive1, IPCB_Primitive argPrimitive2)
    {
        // The board's integer distance is returned unchanged; its unit is whatever the board uses.
        object aArgPrimitive1 = argPrimitive1;
        object aArgPrimitive2 = argPrimitive2;
        return pcb_boardIntf.PrimPrimDistance(aArgPrimitive1, aArgPrimitive2);
    }

    public static void AnalyzeNet(this IPCB_Board pcb_boardIntf, IPCB_Net argNet)
    {
        // AnalyzeNet and CleanNet both forward the net as object and return nothing.
        object aArgNet = argNet;
        pcb_boardIntf.AnalyzeNet(aArgNet);
    }

    public static void CleanNet(this IPCB_Board pcb_boardIntf, IPCB_Net argNet)
    {
        object aArgNet = argNet;
        pcb_boardIntf.CleanNet(aArgNet);
    }

    public static IPCB_PrimitiveCounter GetPrimitiveCounter(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetPrimitiveCounter() as IPCB_PrimitiveCounter;
    }


    public static void ReDrawToDC(this IPCB_Board pcb_boardIntf, nuint argDC, int argPrintKind, int argPrintWhat,
                    TV6_LayerSet argLayers)
    {
        // The native device-context handle is turned into an object by UIntPtrHelper.ToObject;
        // argPrintKind and argPrintWhat are already ints and are forwarded as given.
        object aArgDC = UIntPtrHelper.ToObject(argDC);
        DXP.ITransportSet argLayersSet = new DXP.TransportSet(
          DXP.SetHelper<TV6_Layer>.GetSetMask(argLayers, 83)
        );
        pcb_boardIntf.ReDrawToDC(aArgDC, argPrintKind, argPrintWhat, argLayersSet);
    }

    public static void InvalidatePlane(this IPCB_Board pcb_boardIntf, TV6_Layer argL)
    {
        // This member takes the older TV6_Layer as an int, while most layer-taking wrappers here
        // pass a V7_LayerBase.
        int argLAsInt = (int)argL;
        pcb_boardIntf.InvalidatePlane(argLAsInt);
    }

    public static IPCB_GraphicalView GetState_MainGraphicalView(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_MainGraphicalView() as IPCB_GraphicalView;
    }

    public static bool RunBatchDesignRuleCheck(this IPCB_Board pcb_boardIntf, string argReportFilename, TDRCReportFileFormat argDRCReportFormat,
                             bool argDisplayReportFile, bool argPublishToWeb)
    {
        // Only the report format needs conversion; the file name and both flags pass through, and
        // the bool result is the board's.
        int argDRCReportFormatAsInt = (int)argDRCReportFormat;
        return pcb_boardIntf.RunBatchDesignRuleCheck(argReportFilename, argDRCReportFormatAsInt, argDisplayReportFile, argPublishToWeb);
    }

    public static IPCB_LayerObjectIterator LayerIterator(this IPCB_Board pcb_boardIntf)
    {
        // Each layer iterator wrapper here narrows the board's result to IPCB_LayerObjectIterator,
        // so a null or mismatched result reaches callers as null.
        return pcb_boardIntf.Internal_LayerIterator() as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObjectIterator LayerIterator_IncludeNonEditable(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_LayerIterator_IncludeNonEditable() as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObjectIterator MechanicalLayerIterator(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_MechanicalLayerIterator() as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObjectIterator ElectricalLayerIterator(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_ElectricalLayerIterator() as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObjectIterator SignalLayerIterator(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_SignalLayerIterator() as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerObjectIterator InternalPlaneLayerIterator(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_InternalPlaneLayerIterator() as IPCB_LayerObjectIterator;
    }

    public static IPCB_LayerSet MechanicalLayers(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_MechanicalLayers() as IPCB_LayerSet;
    }

    public static IPCB_LayerSet ElectricalLayers(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_ElectricalLayers() as IPCB_LayerSet;
    }

    public static string LayerName(this IPCB_Board pcb_boardIntf, V7_LayerBase argL)
    {
        IV7_Layer aArgLayer = argL;
        return pcb_boardIntf.LayerName(aArgLayer);
    }

    public static IPCB_LayerSet VisibleLayers(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_VisibleLayers() as IPCB_LayerSet;
    }

    public static IPCB_3DMovieManager GetState_PCB3DMovieManager(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_PCB3DMovieManager() as IPCB_3DMovieManager;
    }

    public static void AddLayerPair(this IPCB_Board pcb_boardIntf, V7_LayerBase argLowLayer, V7_LayerBase argHighLayer)
    {
        IV7_Layer aArgLowLayer = argLowLayer;
        // Both layers are converted to IV7_Layer and passed low first, high second.
        IV7_Layer aArgHighLayer = argHighLayer;
        pcb_boardIntf.AddLayerPair(aArgLowLayer, aArgHighLayer);
    }

    public static TDrawMode GetState_DrawMode(this IPCB_Board pcb_boardIntf, TObjectId argOId)
    {
        // The draw mode is read per TObjectId; SetState_DrawMode below takes the same id, and both
        // the id and the mode travel as integers.
        int argOIdAsInt = (int)argOId;
        return (TDrawMode)(pcb_boardIntf.Internal_GetState_DrawMode(argOIdAsInt));
    }

    public static void SetState_DrawMode(this IPCB_Board pcb_boardIntf, TObjectId argOId, TDrawMode argValue)
    {
        int argOIdAsInt = (int)argOId;
        int argValueAsInt = (int)argValue;
        pcb_boardIntf.SetState_DrawMode(argOIdAsInt, argValueAsInt);
    }

    public static void BoardIterator_Destroy(this IPCB_Board pcb_boardIntf, ref IPCB_BoardIterator argIterator)
    {
        // A ref argument must match its parameter type exactly, so the iterator is copied into an
        // object local, that local is passed by reference, and the result is copied back
        // afterwards.
        object aArgIterator = argIterator;
        pcb_boardIntf.BoardIterator_Destroy(ref aArgIterator);
        // Whatever the board leaves in the slot is written back, so if it clears the reference the
        // caller's variable becomes null; a value that is not an IPCB_BoardIterator also becomes
        // null.
        argIterator = aArgIterator as IPCB_BoardIterator;
    }

    public static void SpatialIterator_Destroy(this IPCB_Board pcb_boardIntf, ref IPCB_SpatialIterator argIterator)
    {
        // Same copy-in, copy-back pattern as BoardIterator_Destroy, for spatial iterators.
        object aArgIterator = argIterator;
        pcb_boardIntf.SpatialIterator_Destroy(ref aArgIterator);
        argIterator = aArgIterator as IPCB_SpatialIterator;
    }

    public static void DispatchMessage(this IPCB_Board pcb_boardIntf, IPCB_Primitive argSource, IPCB_Primitive argDestination,
                     ushort argMessageID, IPCB_Primitive argMessageData)
    {
        // Source, destination and message data are each upcast to object; argMessageID is passed
        // as the raw ushort.
        object argSourceObject = argSource;
        object argDestinationObject = argDestination;
        object argMessageDataObject = argMessageData;
        pcb_boardIntf.DispatchMessage(argSourceObject, argDestinationObject, argMessageID, argMessageDataObject);
    }

    public static IPCB_MasterLayerStack GetState_MasterStack(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_MasterStack() as IPCB_MasterLayerStack;
    }

    public static IPCB_LayerStack_V7 GetState_LayerStack_V7(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_LayerStack_V7() as IPCB_LayerStack_V7;
    }

    public static IPCB_Viewport GetState_Viewport(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_Viewport() as IPCB_Viewport;
    }

    public static void SetState_Viewport(this IPCB_Board pcb_boardIntf, IPCB_Viewport argValue)
    {
        object argValueObject = argValue;
        pcb_boardIntf.SetState_Viewport(argValueObject);
    }

    public static TPCBMeshViewMode GetState_MeshViewMode(this IPCB_Board pcb_boardIntf, int argID)
    {
        // argID is an int already and passes through; only the returned mode is cast to
        // TPCBMeshViewMode, without checking its value.
        return (TPCBMeshViewMode)(pcb_boardIntf.Internal_GetState_MeshViewMode(argID));
    }

    public static void SetState_MeshViewMode(this IPCB_Board pcb_boardIntf, int argID, TPCBMeshViewMode argViewMode)
    {
        int argViewModeAsInt = (int)argViewMode;
        pcb_boardIntf.SetState_MeshViewMode(argID, argViewModeAsInt);
    }

    public static CoordRect GraphicalView_ViewportRect(this IPCB_Board pcb_boardIntf)
    {
        // Wrapped the same way as WindowBoundingRectangle: the board's object is narrowed to
        // ICoordRect and put in a new CoordRect.
        return new CoordRect(pcb_boardIntf.Internal_GraphicalView_ViewportRect() as ICoordRect);
    }

    public static int AddPolygonMesh(this IPCB_Board pcb_boardIntf, IPCB_Contour argShape, int argz, uint argColor)
    {
        // The contour is upcast to object; argz and argColor pass through, and the board's int
        // result is returned as is.
        object aArgShape = argShape;
        return pcb_boardIntf.AddPolygonMesh(aArgShape, argz, argColor);
    }

    public static IPCB_PinPairsManager GetState_PinPairsManager(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_PinPairsManager() as IPCB_PinPairsManager;
    }

    public static TPolygonNameTemplates GetState_PolygonNameTemplate(this IPCB_Board pcb_boardIntf)
    {
        return (TPolygonNameTemplates)(pcb_boardIntf.Internal_GetState_PolygonNameTemplate());
    }

    public static void SetState_PolygonNameTemplate(this IPCB_Board pcb_boardIntf, TPolygonNameTemplates argTemplate)
    {
        int argTemplateAsInt = (int)argTemplate;
        pcb_boardIntf.SetState_PolygonNameTemplate(argTemplateAsInt);
    }

    public static V7_LayerBase GetState_RouteToolPathLayer(this IPCB_Board pcb_boardIntf)
    {
        // Same wrapping as GetState_CurrentLayerV7; SetState_RouteToolPathLayer below hands the
        // layer back as IV7_Layer.
        return new V7_LayerBase(pcb_boardIntf.Internal_GetState_RouteToolPathLayer() as IV7_Layer);
    }

    public static void SetState_RouteToolPathLayer(this IPCB_Board pcb_boardIntf, V7_LayerBase argLayer)
    {
        IV7_Layer aArgLayer = argLayer;
        pcb_boardIntf.SetState_RouteToolPathLayer(aArgLayer);
    }

    public static uint GetState_ViewConfigColor2D(this IPCB_Board pcb_boardIntf, V7_LayerBase argLayer)
    {
        IV7_Layer aArgLayer = argLayer;
        return pcb_boardIntf.GetState_ViewConfigColor2D(aArgLayer);
    }

    public static float GetState_ViewConfigOpacity2D(this IPCB_Board pcb_boardIntf, V7_LayerBase argLayer, TObjectId argObjectId)
    {
        // The 2D opacity is looked up by layer and object kind, while GetState_ViewConfigOpacity3D
        // below takes only a layer.
        IV7_Layer aArgLayer = argLayer;
        int argObjectIdAsInt = (int)argObjectId;
        return pcb_boardIntf.GetState_ViewConfigOpacity2D(aArgLayer, argObjectIdAsInt);
    }

    public static uint GetState_ViewConfigColor3D(this IPCB_Board pcb_boardIntf, V7_LayerBase argLayer)
    {
        IV7_Layer aArgLayer = argLayer;
        return pcb_boardIntf.GetState_ViewConfigColor3D(aArgLayer);
    }

    public static float GetState_ViewConfigOpacity3D(this IPCB_Board pcb_boardIntf, V7_LayerBase argLayer)
    {
        IV7_Layer aArgLayer = argLayer;
        return pcb_boardIntf.GetState_ViewConfigOpacity3D(aArgLayer);
    }

    public static IPCB_PadViaTemplate FindLinkedBoardTemplate(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPrimitive)
    {
        // FindLinkedBoardTemplate and FindLinkedBoardLibrary both upcast the primitive to object
        // and narrow the board's result with `as`.
        object aArgPrimitive = argPrimitive;
        return pcb_boardIntf.Internal_FindLinkedBoardTemplate(aArgPrimitive) as IPCB_PadViaTemplate;
    }

    public static IPCB_PadViaLibrary FindLinkedBoardLibrary(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPrimitive)
    {
        object aArgPrimitive = argPrimitive;
        return pcb_boardIntf.Internal_FindLinkedBoardLibrary(aArgPrimitive) as IPCB_PadViaLibrary;
    }

    public static IPCB_PadViaLibrary GetState_PadViaCache(this IPCB_Board pcb_boardIntf)
    {
        // GetState_PadViaCache and GetState_PadViaLibrary both return the IPCB_PadViaLibrary type,
        // from different board members.
        return pcb_boardIntf.Internal_GetState_PadViaCache() as IPCB_PadViaLibrary;
    }

    public static IPCB_PadViaLibrary GetState_PadViaLibrary(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_PadViaLibrary() as IPCB_PadViaLibrary;
    }

    public static IPCB_BoardRoutingOptions GetState_RoutingOptions(this IPCB_Board pcb_boardIntf)
    {
        return pcb_boardIntf.Internal_GetState_RoutingOptions() as IPCB_BoardRoutingOptions;
    }

    public static void SelectedObjects_Add(this IPCB_Board pcb_boardIntf, IPCB_Primitive argP)
    {
        object aArgP = argP;
        pcb_boardIntf.SelectedObjects_Add(aArgP);
    }

    public static void LinkToTemplate(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPrimitive, IPCB_PadViaTemplate argTemplate)
    {
        // Both the primitive and the template are upcast to object; UnlinkFromTemplate below needs
        // only the primitive.
        object aArgPrimitive = argPrimitive;
        object aArgTemplate = argTemplate;
        pcb_boardIntf.LinkToTemplate(aArgPrimitive, aArgTemplate);
    }

    public static void UnlinkFromTemplate(this IPCB_Board pcb_boardIntf, IPCB_Primitive argPrimitive)
    {
        object aArgPrimitive = argPrimitive;
        pcb_boardIntf.UnlinkFromTemplate(aArgPrimitive);
    }

    public static IPCB_DrillLayerPair GetState_LayerPairByPairEx(this IPCB_Board pcb_boardIntf, V7_LayerBase argLowLayer,
                               V7_LayerBase argHighLayer, TDrillLayerPairType argDrillLayerPairType)
    {
        // Both layers go over as IV7_Layer and the pair type as its integer value; a board result
        // that is not an IPCB_DrillLayerPair comes back as null.
        IV7_Layer aArgLowLayer = argLowLayer;
        IV7_Layer aArgHighLayer = argHighLayer;
        int argDrillLayerPairTypeAsInt = (int)argDrillLayerPairType;
        return pcb_boardIntf.Internal_GetState_LayerPairByPairEx(aArgLowLayer, aArgHighLayer, argDrillLayerPairTypeAsInt) as IPCB_DrillLayerPair;
    }
}

/*
 * Extension methods that give typed signatures to PCB interfaces whose own members take or return
 * loosely typed values. Before forwarding, each wrapper converts its arguments: primitives,
 * boards, shapes and other objects are upcast to object, V7_LayerBase values are assigned to
 * IV7_Layer, enum values are cast to int, and a highlight set becomes a TransportSet mask. Results
 * of Internal_ members are converted back with as, so a returned object that does not implement
 * the expected interface arrives as null. Layer, point and relief data results are wrapped in new
 * V7_LayerBase, CoordPoint or PadViaThermalReliefData instances. The wrappers keep no state, so
 * they add no required call order of their own.
 */
namespace PCB;
using Melnotro;
using DXP;
using EDP;

/// <summary>
/// Typed overloads for IPCB_PrimPrim that accept IPCB_Primitive pairs in place of plain object
/// arguments.
/// </summary>
public static class IPCB_PrimPrimHelper
{
    /// <summary>
    /// Both primitives go to the interface member as object, in the same order, and its int
    /// distance is returned unchanged.
    /// </summary>
    public static int PrimPrimDistance_IgnoreLayer(this IPCB_PrimPrim pcb_primprimIntf, IPCB_Primitive argPrimitive1, IPCB_Primitive argPrimitive2)
    {
        object i = (object)argPrimitive1;
        object j = (object)argPrimitive2;
        return pcb_primprimIntf.PrimPrimDistance_IgnoreLayer(i, j);
    }
    /// <summary>
    /// Passes the two primitives as object in the given order and returns the interface member's
    /// bool as is.
    /// </summary>
    public static bool ArePrimsConnectedByCopper(this IPCB_PrimPrim pcb_primprimIntf, IPCB_Primitive argPrimitive1, IPCB_Primitive argPrimitive2)
    {
        object i = (object)argPrimitive1;
        object j = (object)argPrimitive2;
        return pcb_primprimIntf.ArePrimsConnectedByCopper(i, j);
    }
}
/// <summary>
/// Typed accessors for IPCB_BoardEx: manager getters narrow Internal_ results to their interfaces,
/// and primitive and layer arguments are converted for the underlying members.
/// </summary>
public static class IPCB_BoardExHelper
{
    /// <summary>
    /// Uses as rather than a throwing cast, so the result is null when Internal_GetState_ViaManager
    /// yields null or an object that is not an IPCB_ViaManager; the other manager getters in this
    /// class follow the same rule.
    /// </summary>
    public static IPCB_ViaManager GetState_ViaManager(this IPCB_BoardEx pcb_boardexIntf)
    {
        return pcb_boardexIntf.Internal_GetState_ViaManager() as IPCB_ViaManager;
    }
    /// <summary>
    /// The primitive is passed as object and the int symbol index comes back unchanged.
    /// </summary>
    public static int Drillmanager_GetDrillSymbolIndex(this IPCB_BoardEx pcb_boardexIntf, IPCB_Primitive argPrimitive)
    {
        object i = (object)argPrimitive;
        return pcb_boardexIntf.Drillmanager_GetDrillSymbolIndex(i);
    }
    /// <summary>
    /// Delay for a single primitive, passed as object; the double from the interface member is
    /// returned as is.
    /// </summary>
    public static double GetSignalDelayForPrim(this IPCB_BoardEx pcb_boardexIntf, IPCB_Primitive argPrimitive)
    {
        object i = (object)argPrimitive;
        return pcb_boardexIntf.GetSignalDelayForPrim(i);
    }
    public static double GetSignalDelayPerMeter(this IPCB_BoardEx pcb_boardexIntf, IPCB_Primitive argPrimitive)
    {
        object i = (object)argPrimitive;
        return pcb_boardexIntf.GetSignalDelayPerMeter(i);
    }
    /// <summary>
    /// The layer is handed over as IV7_Layer and the result is narrowed to IPCB_Polygon, so a
    /// result of any other type yields null.
    /// </summary>
    public static IPCB_Polygon GetVoidsOnPlaneLayer(this IPCB_BoardEx pcb_boardexIntf, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_boardexIntf.Internal_GetVoidsOnPlaneLayer(i) as IPCB_Polygon;
    }
    /// <summary>
    /// Converts the layer the same way and returns the interface member's bool unchanged.
    /// </summary>
    public static bool IsPlaneLayerIsPoured(this IPCB_BoardEx pcb_boardexIntf, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_boardexIntf.IsPlaneLayerIsPoured(i);
    }
    public static IPCB_GridManager GetState_GridManager(this IPCB_BoardEx pcb_boardexIntf)
    {
        return pcb_boardexIntf.Internal_GetState_GridManager() as IPCB_GridManager;
    }
    public static IPCB_BoardRegionsManager GetState_BoardRegionManager(this IPCB_BoardEx pcb_boardexIntf)
    {
        return pcb_boardexIntf.Internal_GetState_BoardRegionManager() as IPCB_BoardRegionsManager;
    }
    public static IPCB_ExpressionManager GetExpressionManager(this IPCB_BoardEx pcb_boardexIntf)
    {
        return pcb_boardexIntf.Internal_GetExpressionManager() as IPCB_ExpressionManager;
    }
    public static IPCB_FullComponents GetState_FullComponents(this IPCB_BoardEx pcb_boardexIntf)
    {
        return pcb_boardexIntf.Internal_GetState_FullComponents() as IPCB_FullComponents;
    }
    /// <summary>
    /// The mesh string is forwarded untouched with the converted layer, and the int result is
    /// passed back.
    /// </summary>
    public static int AddMeshToLayer(this IPCB_BoardEx pcb_boardexIntf, string argMeshString, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_boardexIntf.AddMeshToLayer(argMeshString, i);
    }
    /// <summary>
    /// Only the contour and the layer are converted; z and the uint colour reach the interface
    /// member unchanged.
    /// </summary>
    public static int AddPolygonMeshToLayer(this IPCB_BoardEx pcb_boardexIntf, IPCB_Contour argShape, int argz, uint argColor, V7_LayerBase argLayer)
    {
        object i = (object)argShape;
        IV7_Layer j = argLayer;
        return pcb_boardexIntf.AddPolygonMeshToLayer(i, argz, argColor, j);
    }
    /// <summary>
    /// The interface member takes an ITransportSet rather than the EDP set, so the highlight
    /// methods are turned into a mask by SetHelper and wrapped in a TransportSet; the four flags
    /// are forwarded in the order received.
    /// </summary>
    public static void SetState_Navigate_HighlightObjectListEx(this IPCB_BoardEx pcb_boardexIntf, EDP.THighlightMethodSet argHighlightMethods, bool argClearExisting, bool argHighBoardOutline, bool argClearExistingHighlights, bool argFullUpdate)
    {
        DXP.ITransportSet i = new TransportSet(SetHelper<EDP.THighlightMethod>.GetSetMask(argHighlightMethods, 8));
        pcb_boardexIntf.SetState_Navigate_HighlightObjectListEx(i, argClearExisting, argHighBoardOutline, argClearExistingHighlights, argFullUpdate);
    }
    public static IPCB_ViaStructureManager GetState_ViaStructureManager(this IPCB_BoardEx pcb_boardexIntf)
    {
        return pcb_boardexIntf.Internal_GetState_ViaStructureManager() as IPCB_ViaStructureManager;
    }
    /// <summary>
    /// A new V7_LayerBase is built around the result on every call, even when the as conversion
    /// yields null, so the caller never gets a null reference from this method.
    /// </summary>
    public static V7_LayerBase GetState_SingleLayer(this IPCB_BoardEx pcb_boardexIntf)
    {
        return new V7_LayerBase(pcb_boardexIntf.Internal_GetState_SingleLayer() as IV7_Layer);
    }
}
/// <summary>
/// Typed access to the region shapes held by a copper body shape.
/// </summary>
public static class IPCB_CopperBodyShapeHelper
{
    /// <summary>
    /// The index goes to the interface member unchanged; the item is narrowed to IPCB_RegionShape2,
    /// or null if it is another type.
    /// </summary>
    public static IPCB_RegionShape2 GetState_Region(this IPCB_CopperBodyShape pcb_copperbodyshapeIntf, int argIndex)
    {
        return pcb_copperbodyshapeIntf.Internal_GetState_Region(argIndex) as IPCB_RegionShape2;
    }
}
/// <summary>
/// Typed getters for a copper body's net, layer, reference body and indexed shapes.
/// </summary>
public static class IPCB_CopperBodyHelper
{
    public static IPCB_Net GetState_Net(this IPCB_CopperBody pcb_copperbodyIntf)
    {
        return pcb_copperbodyIntf.Internal_GetState_Net() as IPCB_Net;
    }
    /// <summary>
    /// As with GetState_SingleLayer, a fresh V7_LayerBase wrapper is returned each call, whatever
    /// the as conversion produced.
    /// </summary>
    public static V7_LayerBase GetState_Layer(this IPCB_CopperBody pcb_copperbodyIntf)
    {
        return new V7_LayerBase(pcb_copperbodyIntf.Internal_GetState_Layer() as IV7_Layer);
    }
    public static IPCB_CopperBody GetReferenceBody(this IPCB_CopperBody pcb_copperbodyIntf)
    {
        return pcb_copperbodyIntf.Internal_GetReferenceBody() as IPCB_CopperBody;
    }
    /// <summary>
    /// The shape index is forwarded as is; the result is narrowed to IPCB_CopperBodyShape.
    /// </summary>
    public static IPCB_CopperBodyShape GetState_Shape(this IPCB_CopperBody pcb_copperbodyIntf, int argIndex)
    {
        return pcb_copperbodyIntf.Internal_GetState_Shape(argIndex) as IPCB_CopperBodyShape;
    }
}
public static class IPCB_CopperBodyListHelper
{
    /// <summary>
    /// Indexed lookup in the list, narrowed to IPCB_CopperBody so that a non-matching item yields
    /// null.
    /// </summary>
    public static IPCB_CopperBody GetCopperBody(this IPCB_CopperBodyList pcb_copperbodylistIntf, int argI)
    {
        return pcb_copperbodylistIntf.Internal_GetCopperBody(argI) as IPCB_CopperBody;
    }
}
/// <summary>
/// Per-layer thermal relief access: the layer argument selects which layer's data is read, written,
/// edited or removed, enum values cross as int, and relief data objects are exchanged as
/// PadViaThermalReliefData.
/// </summary>
public static class IPCB_PolygonThermalReliefHelper
{
    /// <summary>
    /// The int from the interface member is cast straight to TPadViaThermalReliefDataType, so a
    /// value with no matching enum member still comes back as that number.
    /// </summary>
    public static TPadViaThermalReliefDataType GetProperty_ThermalReliefDataType(this IPCB_PolygonThermalRelief pcb_polygonthermalreliefIntf, V7_LayerBase argDataForLayer)
    {
        IV7_Layer i = argDataForLayer;
        return (TPadViaThermalReliefDataType)pcb_polygonthermalreliefIntf.Internal_GetProperty_ThermalReliefDataType(i);
    }
    /// <summary>
    /// The enum is sent as its underlying int value.
    /// </summary>
    public static void SetProperty_ThermalReliefDataType(this IPCB_PolygonThermalRelief pcb_polygonthermalreliefIntf, V7_LayerBase argDataForLayer, TPadViaThermalReliefDataType argValue)
    {
        IV7_Layer i = argDataForLayer;
        int j = (int)argValue;
        pcb_polygonthermalreliefIntf.SetProperty_ThermalReliefDataType(i, j);
    }
    /// <summary>
    /// Builds a new PadViaThermalReliefData around the narrowed result on every call.
    /// </summary>
    public static PadViaThermalReliefData GetProperty_ThermalReliefData(this IPCB_PolygonThermalRelief pcb_polygonthermalreliefIntf, V7_LayerBase argDataForLayer)
    {
        IV7_Layer i = argDataForLayer;
        return new PadViaThermalReliefData(pcb_polygonthermalreliefIntf.Internal_GetProperty_ThermalReliefData(i) as IPadViaThermalReliefData);
    }
    /// <summary>
    /// The wrapper class is explicitly converted to IPadViaThermalReliefData before it is handed to
    /// the interface member.
    /// </summary>
    public static void SetProperty_ThermalReliefData(this IPCB_PolygonThermalRelief pcb_polygonthermalreliefIntf, V7_LayerBase argDataForLayer, PadViaThermalReliefData argReliefData)
    {
        IV7_Layer i = argDataForLayer;
        IPadViaThermalReliefData j = (IPadViaThermalReliefData)argReliefData;
        pcb_polygonthermalreliefIntf.SetProperty_ThermalReliefData(i, j);
    }
    public static void RemoveThermalRelief(this IPCB_PolygonThermalRelief pcb_polygonthermalreliefIntf, V7_LayerBase argDataForLayer)
    {
        IV7_Layer i = argDataForLayer;
        pcb_polygonthermalreliefIntf.RemoveThermalRelief(i);
    }
    /// <summary>
    /// The data goes in by ref as IPadViaThermalReliefData and may be replaced by the interface
    /// member; afterwards it is rewrapped so that argData always holds a PadViaThermalReliefData,
    /// and the bool from the interface member is returned unchanged.
    /// </summary>
    public static bool EditThermalReliefData(this IPCB_PolygonThermalRelief pcb_polygonthermalreliefIntf, V7_LayerBase argDataForLayer, ref PadViaThermalReliefData argData)
    {
        IV7_Layer i = argDataForLayer;
        IPadViaThermalReliefData j = (IPadViaThermalReliefData)argData;
        bool q = pcb_polygonthermalreliefIntf.EditThermalReliefData(i, ref j);
        // A returned object that is already a PadViaThermalReliefData is kept as the same
        // instance; any other result, null included, fails the is test and is passed to the
        // constructor.
        if (!(j is PadViaThermalReliefData))
        {
            j = new PadViaThermalReliefData(j);
        }

        argData = (PadViaThermalReliefData)j;
        return q;
    }
}
/// <summary>
/// Typed wrappers over IPrintedElectronics for primitive checks, layer sets and dielectric lookups.
/// </summary>
public static class IPrintedElectronicsHelper
{
    /// <summary>
    /// The upper and lower primitives travel by ref through object locals, so their incoming values
    /// reach the interface member too. After the call each is narrowed back with as, so a returned
    /// object that is not an IPCB_Primitive leaves the caller's variable null.
    /// </summary>
    public static bool ProducePrimitiveToCheck(this IPrintedElectronics printedelectronicsIntf, IPCB_Primitive argPrimitive1, IPCB_Primitive argPrimitive2, ref IPCB_Primitive argUpperPrimitive, ref IPCB_Primitive argLowerPrimitive)
    {
        object i = (object)argPrimitive1;
        object j = (object)argPrimitive2;
        object q = (object)argUpperPrimitive;
        object r = (object)argLowerPrimitive;
        bool s = printedelectronicsIntf.ProducePrimitiveToCheck(i, j, ref q, ref r);
        argUpperPrimitive = q as IPCB_Primitive;
        argLowerPrimitive = r as IPCB_Primitive;
        return s;
    }
    /// <summary>
    /// Same ref round trip as ProducePrimitiveToCheck, calling the top-layer-in-group member
    /// instead.
    /// </summary>
    public static bool ProducePrimitiveToCheckOnTopLayerInGroup(this IPrintedElectronics printedelectronicsIntf, IPCB_Primitive argPrimitive1, IPCB_Primitive argPrimitive2, ref IPCB_Primitive argUpperPrimitive, ref IPCB_Primitive argLowerPrimitive)
    {
        object i = (object)argPrimitive1;
        object j = (object)argPrimitive2;
        object q = (object)argUpperPrimitive;
        object r = (object)argLowerPrimitive;
        bool s = printedelectronicsIntf.ProducePrimitiveToCheckOnTopLayerInGroup(i, j, ref q, ref r);
        argUpperPrimitive = q as IPCB_Primitive;
        argLowerPrimitive = r as IPCB_Primitive;
        return s;
    }
    /// <summary>
    /// The primitive is forwarded as object.
    /// </summary>
    public static void RemovePrimitive(this IPrintedElectronics printedelectronicsIntf, IPCB_Primitive argPrimitive)
    {
        object i = (object)argPrimitive;
        printedelectronicsIntf.RemovePrimitive(i);
    }
    public static IPCB_LayerSet GetElectricalLayers(this IPrintedElectronics printedelectronicsIntf)
    {
        return printedelectronicsIntf.Internal_GetElectricalLayers() as IPCB_LayerSet;
    }
    public static IPCB_LayerSet GetDielectricalLayers(this IPrintedElectronics printedelectronicsIntf)
    {
        return printedelectronicsIntf.Internal_GetDielectricalLayers() as IPCB_LayerSet;
    }
    /// <summary>
    /// Both layers are passed as IV7_Layer in upper then lower order, and the result is narrowed to
    /// IPCB_LayerObject.
    /// </summary>
    public static IPCB_LayerObject GetLowerDielectricBetweenTwoLayers(this IPrintedElectronics printedelectronicsIntf, V7_LayerBase argUpperLayer, V7_LayerBase argLowerLayer)
    {
        IV7_Layer i = argUpperLayer;
        IV7_Layer j = argLowerLayer;
        return printedelectronicsIntf.Internal_GetLowerDielectricBetweenTwoLayers(i, j) as IPCB_LayerObject;
    }
    /// <summary>
    /// Same layer order as the single-object lookup above, but the result is narrowed to
    /// IPCB_LayerSet.
    /// </summary>
    public static IPCB_LayerSet GetDielectricBetweenTwoLayers(this IPrintedElectronics printedelectronicsIntf, V7_LayerBase argUpperLayer, V7_LayerBase argLowerLayer)
    {
        IV7_Layer i = argUpperLayer;
        IV7_Layer j = argLowerLayer;
        return printedelectronicsIntf.Internal_GetDielectricBetweenTwoLayers(i, j) as IPCB_LayerSet;
    }
    /// <summary>
    /// The primitive goes in as object and the int size is returned unchanged.
    /// </summary>
    public static int GetMaxViaSizeOnElectricalLayers(this IPrintedElectronics printedelectronicsIntf, IPCB_Primitive argPrimitive)
    {
        object i = (object)argPrimitive;
        return printedelectronicsIntf.GetMaxViaSizeOnElectricalLayers(i);
    }
}
/// <summary>
/// Narrows the wrapped printed-electronics object to IPrintedElectronics, giving null for any other
/// type.
/// </summary>
public static class IPCB_PrintedElectronicsHelper
{
    public static IPrintedElectronics GetPrintedElectronics(this IPCB_PrintedElectronics pcb_printedelectronicsIntf)
    {
        return pcb_printedelectronicsIntf.Internal_GetPrintedElectronics() as IPrintedElectronics;
    }
}
/// <summary>
/// File and string serialisation take the format as TLayerStackDocumentFormat and pass it on as its
/// int value.
/// </summary>
public static class ILayerStackDocumentHelper
{
    /// <summary>
    /// The path is forwarded untouched; only the format enum is converted.
    /// </summary>
    public static void LoadFromFile(this ILayerStackDocument layerstackdocumentIntf, string argPath, TLayerStackDocumentFormat argFormat)
    {
        int i = (int)argFormat;
        layerstackdocumentIntf.LoadFromFile(argPath, i);
    }
    public static void SaveToFile(this ILayerStackDocument layerstackdocumentIntf, string argPath, TLayerStackDocumentFormat argFormat)
    {
        int i = (int)argFormat;
        layerstackdocumentIntf.SaveToFile(argPath, i);
    }
    /// <summary>
    /// Serialises with the format given as int and returns the interface member's string as is.
    /// </summary>
    public static string SerializeToString(this ILayerStackDocument layerstackdocumentIntf, TLayerStackDocumentFormat argFormat)
    {
        int i = (int)argFormat;
        return layerstackdocumentIntf.SerializeToString(i);
    }
    /// <summary>
    /// The stackup is narrowed to ILsmSdkStackup, or null if it is another type.
    /// </summary>
    public static ILsmSdkStackup GetState_Stackup(this ILayerStackDocument layerstackdocumentIntf)
    {
        return layerstackdocumentIntf.Internal_GetState_Stackup() as ILsmSdkStackup;
    }
}
/// <summary>
/// Typed creation and lookup of layer stack documents, painter views and per-board providers.
/// </summary>
public static class ILayerStackManagerHelper
{
    public static ILayerStackDocument CreateDocument(this ILayerStackManager layerstackmanagerIntf)
    {
        return layerstackmanagerIntf.Internal_CreateDocument() as ILayerStackDocument;
    }
    public static IPCB_LayerStackupDocumentPainterView CreateLayerStackPainterView(this ILayerStackManager layerstackmanagerIntf)
    {
        return layerstackmanagerIntf.Internal_CreateLayerStackPainterView() as IPCB_LayerStackupDocumentPainterView;
    }
    /// <summary>
    /// The board is implicitly converted to object, and the provider result is narrowed with as.
    /// </summary>
    public static ILayerStackProvider GetLayerStackProvider(this ILayerStackManager layerstackmanagerIntf, IPCB_Board argBoard)
    {
        object i = argBoard;
        return layerstackmanagerIntf.Internal_GetLayerStackProvider(i) as ILayerStackProvider;
    }
    /// <summary>
    /// Takes the same kind of board argument as GetLayerStackProvider, passed as object.
    /// </summary>
    public static void RemoveLayerStackProvider(this ILayerStackManager layerstackmanagerIntf, IPCB_Board argBoard)
    {
        object i = argBoard;
        layerstackmanagerIntf.RemoveLayerStackProvider(i);
    }
    /// <summary>
    /// The board is passed as object and the opened document is narrowed to ILayerStackDocument.
    /// </summary>
    public static ILayerStackDocument OpenDocumentFromPcb(this ILayerStackManager layerstackmanagerIntf, IPCB_Board argBoard)
    {
        object i = (object)argBoard;
        return layerstackmanagerIntf.Internal_OpenDocumentFromPcb(i) as ILayerStackDocument;
    }
}
public static class IPCB_ShapesHelper
{
    /// <summary>
    /// Indexed access narrowed to IPCB_RegionShape, so an item of any other type comes back null.
    /// </summary>
    public static IPCB_RegionShape Items(this IPCB_Shapes pcb_shapesIntf, int argIndex)
    {
        return pcb_shapesIntf.Internal_Items(argIndex) as IPCB_RegionShape;
    }
}
/// <summary>
/// The three result groups of a clip, each narrowed to IPCB_Shapes, whose elements can then be read
/// through the Items wrapper above.
/// </summary>
public static class IPCB_PolyRegShapesClipResultHelper
{
    public static IPCB_Shapes GetNewPrims(this IPCB_PolyRegShapesClipResult pcb_polyregshapesclipresultIntf)
    {
        return pcb_polyregshapesclipresultIntf.Internal_GetNewPrims() as IPCB_Shapes;
    }
    public static IPCB_Shapes GetCutouts(this IPCB_PolyRegShapesClipResult pcb_polyregshapesclipresultIntf)
    {
        return pcb_polyregshapesclipresultIntf.Internal_GetCutouts() as IPCB_Shapes;
    }
    public static IPCB_Shapes GetInoperablePrims(this IPCB_PolyRegShapesClipResult pcb_polyregshapesclipresultIntf)
    {
        return pcb_polyregshapesclipresultIntf.Internal_GetInoperablePrims() as IPCB_Shapes;
    }
}
/// <summary>
/// Typed layer, impedance profile and substack management on IPCB_MasterLayerStack2.
/// </summary>
public static class IPCB_MasterLayerStack2Helper
{
    public static IPCB_MechanicalLayer AddMechanicalLayer(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf)
    {
        return pcb_masterlayerstack2Intf.Internal_AddMechanicalLayer() as IPCB_MechanicalLayer;
    }
    /// <summary>
    /// The index within the mechanical family is forwarded unchanged.
    /// </summary>
    public static IPCB_MechanicalLayer GetMechanicalLayer(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, int argIndexInMechanicalFamily)
    {
        return pcb_masterlayerstack2Intf.Internal_GetMechanicalLayer(argIndexInMechanicalFamily) as IPCB_MechanicalLayer;
    }
    /// <summary>
    /// The kind enum is sent as int, and the result is null when no IPCB_MechanicalLayer comes
    /// back.
    /// </summary>
    public static IPCB_MechanicalLayer FindLayerByKind(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, TMechanicalLayerKind argLayerKind)
    {
        int i = (int)argLayerKind;
        return pcb_masterlayerstack2Intf.Internal_FindLayerByKind(i) as IPCB_MechanicalLayer;
    }
    /// <summary>
    /// The pair kind is sent as its int value and the bool result is passed back.
    /// </summary>
    public static bool CreateLayerPairByKind(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, TMechanicalLayerPairKind argKind)
    {
        int i = (int)argKind;
        return pcb_masterlayerstack2Intf.CreateLayerPairByKind(i);
    }
    public static IPCB_ImpedanceProfile CreateImpedanceProfile(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf)
    {
        return pcb_masterlayerstack2Intf.Internal_CreateImpedanceProfile() as IPCB_ImpedanceProfile;
    }
    /// <summary>
    /// The profile is passed as object; the bool from the interface member is returned as is.
    /// </summary>
    public static bool RemoveImpedanceProfile(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, IPCB_ImpedanceProfile argImpedanceProfile)
    {
        object i = (object)argImpedanceProfile;
        return pcb_masterlayerstack2Intf.RemoveImpedanceProfile(i);
    }
    public static IPCB_ImpedanceProfile GetImpedanceProfileByIndex(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, int argIndex)
    {
        return pcb_masterlayerstack2Intf.Internal_GetImpedanceProfileByIndex(argIndex) as IPCB_ImpedanceProfile;
    }
    /// <summary>
    /// The ID string is passed through unchanged; the result is narrowed to IPCB_ImpedanceProfile.
    /// </summary>
    public static IPCB_ImpedanceProfile GetImpedanceProfileById(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, string argID)
    {
        return pcb_masterlayerstack2Intf.Internal_GetImpedanceProfileById(argID) as IPCB_ImpedanceProfile;
    }
    public static IPCB_ImpedanceProfile CreateImpedanceProfileWithId(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, string argID)
    {
        return pcb_masterlayerstack2Intf.Internal_CreateImpedanceProfileWithId(argID) as IPCB_ImpedanceProfile;
    }
    public static IPCB_LayerStack CreateSubstackWithId(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, string argID)
    {
        return pcb_masterlayerstack2Intf.Internal_CreateSubstackWithId(argID) as IPCB_LayerStack;
    }
    /// <summary>
    /// The layer is converted to IV7_Layer and passed together with the unchanged ID string.
    /// </summary>
    public static IPCB_LayerObject CreateLayerWithId(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, V7_LayerBase argLayer, string argLayerID)
    {
        IV7_Layer i = argLayer;
        return pcb_masterlayerstack2Intf.Internal_CreateLayerWithId(i, argLayerID) as IPCB_LayerObject;
    }
    /// <summary>
    /// The substack goes in as object together with the new ID string.
    /// </summary>
    public static void ChangeSubStackId(this IPCB_MasterLayerStack2 pcb_masterlayerstack2Intf, IPCB_LayerStack argSubstack, string argNewID)
    {
        object i = (object)argSubstack;
        pcb_masterlayerstack2Intf.ChangeSubStackId(i, argNewID);
    }
}
public static class IPCB_ViaManagerHelper
{
    /// <summary>
    /// Works on the manager returned by GetState_ViaManager; the via is passed as object and the
    /// int result is cast to TViaType without range checking.
    /// </summary>
    public static TViaType GetViaType(this IPCB_ViaManager pcb_viamanagerIntf, IPCB_Primitive argViaPrim)
    {
        object i = (object)argViaPrim;
        return (TViaType)pcb_viamanagerIntf.Internal_GetViaType(i);
    }
}
public static class IPCB_SplitBoardRegionLineHelper
{
    /// <summary>
    /// A new CoordPoint is built around the result on every call, even when the as conversion
    /// yields null.
    /// </summary>
    public static CoordPoint GetState_FromPoint(this IPCB_SplitBoardRegionLine pcb_splitboardregionlineIntf)
    {
        return new CoordPoint(pcb_splitboardregionlineIntf.Internal_GetState_FromPoint() as ICoordPoint);
    }
    public static CoordPoint GetState_ToPoint(this IPCB_SplitBoardRegionLine pcb_splitboardregionlineIntf)
    {
        return new CoordPoint(pcb_splitboardregionlineIntf.Internal_GetState_ToPoint() as ICoordPoint);
    }
    /// <summary>
    /// Both points are explicitly converted to ICoordPoint and set together in one call.
    /// </summary>
    public static void SetState_FromToPoints(this IPCB_SplitBoardRegionLine pcb_splitboardregionlineIntf, CoordPoint argFromPoint, CoordPoint argToPoint)
    {
        ICoordPoint i = (ICoordPoint)argFromPoint;
        ICoordPoint j = (ICoordPoint)argToPoint;
        pcb_splitboardregionlineIntf.SetState_FromToPoints(i, j);
    }
}
/// <summary>
/// Point- and primitive-based lookups of board regions and layer stacks on IPCB_BoardEx2.
/// </summary>
public static class IPCB_BoardEx2Helper
{
    /// <summary>
    /// The integer coordinates are forwarded unchanged, and a region of another type yields null.
    /// </summary>
    public static IPCB_BoardRegion GetBoardRegionAtPoint(this IPCB_BoardEx2 pcb_boardex2Intf, int argX, int argY)
    {
        return pcb_boardex2Intf.Internal_GetBoardRegionAtPoint(argX, argY) as IPCB_BoardRegion;
    }
    public static IPCB_LayerStack GetLayerStackAtPoint(this IPCB_BoardEx2 pcb_boardex2Intf, int argX, int argY)
    {
        return pcb_boardex2Intf.Internal_GetLayerStackAtPoint(argX, argY) as IPCB_LayerStack;
    }
    public static IPCB_LayerStack GetLayerStackForPrimitive(this IPCB_BoardEx2 pcb_boardex2Intf, IPCB_Primitive argPrimitive)
    {
        object i = (object)argPrimitive;
        return pcb_boardex2Intf.Internal_GetLayerStackForPrimitive(i) as IPCB_LayerStack;
    }
    /// <summary>
    /// The ref ints pass straight through, so the interface member writes the mesh ID, the three
    /// patch indices and the intersection coordinates directly into the caller's variables; only
    /// the layer needs converting.
    /// </summary>
    public static bool GetMeshPatchFromPointWithLayer(this IPCB_BoardEx2 pcb_boardex2Intf, int argx, int argy, ref int argMeshID, ref int argPatchIndex0, ref int argPatchIndex1, ref int argPatchIndex2, ref int argIntersectionX, ref int argIntersectionY, ref int argIntersectionZ, V7_LayerBase argLayer)
    {
        IV7_Layer i = argLayer;
        return pcb_boardex2Intf.GetMeshPatchFromPointWithLayer(argx, argy, ref argMeshID, ref argPatchIndex0, ref argPatchIndex1, ref argPatchIndex2, ref argIntersectionX, ref argIntersectionY, ref argIntersectionZ, i);
    }
    /// <summary>
    /// The primitive is passed as object and the region is narrowed with as.
    /// </summary>
    public static IPCB_BoardRegion GetBoardRegionForPrimitive(this IPCB_BoardEx2 pcb_boardex2Intf, IPCB_Primitive argPrimitive)
    {
        object i = (object)argPrimitive;
        return pcb_boardex2Intf.Internal_GetBoardRegionForPrimitive(i) as IPCB_BoardRegion;
    }
    public static IPCB_SilkscreenClipperSettings GetState_SilkscreenClipperSettings(this IPCB_BoardEx2 pcb_boardex2Intf)
    {
        return pcb_boardex2Intf.Internal_GetState_SilkscreenClipperSettings() as IPCB_SilkscreenClipperSettings;
    }
}
public static class IPCB_ElectricalLayer2Helper
{
    /// <summary>
    /// The int from the interface member is cast to TCopperOrientation, and the setter below sends
    /// the enum back as int.
    /// </summary>
    public static TCopperOrientation GetState_CopperOrientation(this IPCB_ElectricalLayer2 pcb_electricallayer2Intf)
    {
        return (TCopperOrientation)pcb_electricallayer2Intf.Internal_GetState_CopperOrientation();
    }
    public static void SetState_CopperOrientation(this IPCB_ElectricalLayer2 pcb_electricallayer2Intf, TCopperOrientation argValue)
    {
        int i = (int)argValue;
        pcb_electricallayer2Intf.SetState_CopperOrientation(i);
    }
}

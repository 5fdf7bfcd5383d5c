/*
 * Lets callers use the PCB scripting interfaces with typed values (layer wrappers, coordinate
 * wrappers and enums), while the interfaces themselves take and return plain ints, Object
 * references, IV7_Layer, ICoordPoint or DXP transport sets. Each extension method converts its
 * arguments into the form the interface member expects, makes exactly one interface call, and
 * converts the result back. Returned objects are narrowed with `as`, so a result of the wrong type
 * arrives as null rather than raising an exception. Value-like results are wrapped in a new
 * MechanicalLayerPair, PlotterPen, CoordPoint, CoordRect or CoordPoint3D on every call. The helper
 * classes keep no state of their own; every effect comes from the interface call they forward to.
 */
using Melnotro.PCB.Scripting;
using Melnotro.MechEng;
using System;
using PCB;

namespace PCB
{
/// <summary>
/// Layer-pair operations on IPCB_MechanicalLayerPairs. Most methods take V7_LayerBase and hand it
/// over as IV7_Layer; FlipLayer alone uses the integer form of TV6_Layer.
/// </summary>
public static class IPCB_MechanicalLayerPairsHelper
{
	/// <summary>
	/// Reads the pair at index argI and wraps it in a new MechanicalLayerPair, so two calls for the
	/// same index yield two distinct wrapper objects even if they describe the same pair.
	/// </summary>
	public static MechanicalLayerPair GetState_LayerPair(this Melnotro.PCB.Scripting.IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, int argI)
	{
		Object tmpRetVal = pcb_mechanicallayerpairsIntf.Internal_GetState_LayerPair(argI);
		// If the returned object does not implement IMechanicalLayerPair, the `as` cast yields
		// null and that null is what the MechanicalLayerPair constructor receives.
		return new MechanicalLayerPair(tmpRetVal as Melnotro.MechEng.IMechanicalLayerPair);
	}
	public static int AddPair(this Melnotro.PCB.Scripting.IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer1, V7_LayerBase argLayer2)
	{
		// V7_LayerBase converts implicitly to IV7_Layer here. The two layers keep their order, so
		// argLayer1 is always the interface's first layer argument.
		IV7_Layer tmpLayer1 = argLayer1;
		IV7_Layer tmpLayer2 = argLayer2;
		// The integer result is returned unchanged; no meaning is attached to it here.
		int tmpRetVal = pcb_mechanicallayerpairsIntf.AddPair(tmpLayer1, tmpLayer2);
		return tmpRetVal;
	}
	public static bool RemovePair(this Melnotro.PCB.Scripting.IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer1, V7_LayerBase argLayer2)
	{
		// Same argument shape as AddPair: two layers in caller order. The boolean from the
		// interface is passed straight back.
		IV7_Layer tmpLayer1 = argLayer1;
		IV7_Layer tmpLayer2 = argLayer2;
		bool tmpRetVal = pcb_mechanicallayerpairsIntf.RemovePair(tmpLayer1, tmpLayer2);
		return tmpRetVal;
	}
	public static bool PairDefined(this Melnotro.PCB.Scripting.IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer1, V7_LayerBase argLayer2)
	{
		// Checks a pair with the same argument order as AddPair and RemovePair, so the three calls
		// line up when a maintainer mixes them.
		IV7_Layer tmpLayer1 = argLayer1;
		IV7_Layer tmpLayer2 = argLayer2;
		bool tmpRetVal = pcb_mechanicallayerpairsIntf.PairDefined(tmpLayer1, tmpLayer2);
		return tmpRetVal;
	}
	public static bool LayerUsed(this Melnotro.PCB.Scripting.IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, V7_LayerBase argLayer)
	{
		// Single-layer query; only the layer conversion happens before the call.
		IV7_Layer tmpLayer = argLayer;
		bool tmpRetVal = pcb_mechanicallayerpairsIntf.LayerUsed(tmpLayer);
		return tmpRetVal;
	}
	/// <summary>
	/// Round-trips the layer through an int because the interface takes it by reference as an
	/// integer. For example, a TV6_Layer whose underlying value is n goes in as n, and whatever int
	/// the interface leaves in the variable is cast back into argL.
	/// </summary>
	public static bool FlipLayer(this Melnotro.PCB.Scripting.IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, ref TV6_Layer argL)
	{
		int intermediateArgL = (int)argL;
		bool tmpRetVal = pcb_mechanicallayerpairsIntf.FlipLayer(ref intermediateArgL);
		// The write-back is unconditional, so argL takes the interface's value even when the call
		// returns false. The int-to-enum cast performs no range check, so an int with no named
		// TV6_Layer member still becomes a TV6_Layer value.
		argL = (TV6_Layer)intermediateArgL;
		return tmpRetVal;
	}
	public static bool FlipLayerV7(this Melnotro.PCB.Scripting.IPCB_MechanicalLayerPairs pcb_mechanicallayerpairsIntf, ref V7_LayerBase argL)
	{
		// The caller's layer converts implicitly to IV7_Layer so it can be passed by reference;
		// the interface may replace the reference with a different layer object.
		IV7_Layer intermediateArgL = argL;
		bool tmpRetVal = pcb_mechanicallayerpairsIntf.FlipLayerV7(ref intermediateArgL);
		// The interface can hand back an IV7_Layer that is not a V7_LayerBase. Wrapping such a
		// result in a new V7_LayerBase lets the cast below succeed instead of throwing
		// InvalidCastException.
		if (!(intermediateArgL is V7_LayerBase))
			intermediateArgL = new V7_LayerBase(intermediateArgL);
		// When the returned layer already is a V7_LayerBase, it is stored without wrapping, so
		// argL then refers to the very object the interface returned. As in FlipLayer, argL is
		// updated whatever the boolean result is.
		argL = (V7_LayerBase)intermediateArgL;
		return tmpRetVal;
	}
}
/// <summary>
/// Contour operations on IPCB_Contour. The contour arguments are passed as plain Object because the
/// interface members take untyped references.
/// </summary>
public static class IPCB_ContourHelper
{
	public static void AddContour(this Melnotro.PCB.Scripting.IPCB_Contour pcb_contourIntf, Melnotro.PCB.Scripting.IPCB_Contour argC, int argStartIndex, int argEndIndex)
	{
		// argC goes over as Object; argStartIndex and argEndIndex are forwarded without any range
		// check in this method.
		Object tmpC = argC;
		pcb_contourIntf.AddContour(tmpC, argStartIndex, argEndIndex);
	}
	public static void AddContour_1(this Melnotro.PCB.Scripting.IPCB_Contour pcb_contourIntf, Melnotro.PCB.Scripting.IPCB_Contour argC)
	{
		// Same as AddContour but without index bounds: only the contour itself is forwarded.
		Object tmpC = argC;
		pcb_contourIntf.AddContour_1(tmpC);
	}
	public static Melnotro.PCB.Scripting.IPCB_Contour Replicate(this Melnotro.PCB.Scripting.IPCB_Contour pcb_contourIntf)
	{
		// Returns the copy produced by Internal_Replicate, narrowed with `as`; the caller gets
		// null if that object is not an IPCB_Contour.
		Object tmpRetVal = pcb_contourIntf.Internal_Replicate();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Contour;
	}
}
/// <summary>
/// Contour access and creation on IPCB_GeometricPolygon. Each method returns the contour object the
/// interface hands back, so callers can keep editing the returned contour.
/// </summary>
public static class IPCB_GeometricPolygonHelper
{
	public static Melnotro.PCB.Scripting.IPCB_Contour GetState_Contour(this Melnotro.PCB.Scripting.IPCB_GeometricPolygon pcb_geometricpolygonIntf, int argI)
	{
		// Fetches the contour at index argI; no bounds check is made here before the call.
		Object tmpRetVal = pcb_geometricpolygonIntf.Internal_GetState_Contour(argI);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Contour;
	}
	public static Melnotro.PCB.Scripting.IPCB_Contour AddContourIsHole(this Melnotro.PCB.Scripting.IPCB_GeometricPolygon pcb_geometricpolygonIntf, Melnotro.PCB.Scripting.IPCB_Contour argContour, bool argIsHole)
	{
		// The contour goes over as Object and argIsHole is forwarded unchanged; the result is
		// whatever contour the interface returns, narrowed with `as`.
		Object intermediateArgContour = argContour;
		Object tmpRetVal = pcb_geometricpolygonIntf.Internal_AddContourIsHole(intermediateArgContour, argIsHole);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Contour;
	}
	public static Melnotro.PCB.Scripting.IPCB_Contour AddContour(this Melnotro.PCB.Scripting.IPCB_GeometricPolygon pcb_geometricpolygonIntf, Melnotro.PCB.Scripting.IPCB_Contour argContour)
	{
		Object intermediateArgContour = argContour;
		// Same path as AddContourIsHole without the hole flag: contour in as Object, contour out
		// through `as`.
		Object tmpRetVal = pcb_geometricpolygonIntf.Internal_AddContour(intermediateArgContour);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Contour;
	}
	public static Melnotro.PCB.Scripting.IPCB_Contour AddEmptyContour(this Melnotro.PCB.Scripting.IPCB_GeometricPolygon pcb_geometricpolygonIntf)
	{
		// Takes no input; the new contour comes only from the interface, and is null here if the
		// result is not an IPCB_Contour.
		Object tmpRetVal = pcb_geometricpolygonIntf.Internal_AddEmptyContour();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Contour;
	}
	public static Melnotro.PCB.Scripting.IPCB_GeometricPolygon Replicate(this Melnotro.PCB.Scripting.IPCB_GeometricPolygon pcb_geometricpolygonIntf)
	{
		// Polygon copy narrowed to IPCB_GeometricPolygon; a result of any other type becomes null.
		Object tmpRetVal = pcb_geometricpolygonIntf.Internal_Replicate();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_GeometricPolygon;
	}
}
/// <summary>
/// Board-outline operations. Primitives, split lines and points are converted to Object or
/// ICoordPoint, and layers to int or IV7_Layer, before each single forwarded call.
/// </summary>
public static class IPCB_BoardOutlineHelper
{
	public static bool GetState_HitPrimitive_1(this Melnotro.PCB.Scripting.IPCB_BoardOutline pcb_boardoutlineIntf, Melnotro.PCB.Scripting.IPCB_Primitive argPrimitive)
	{
		// The primitive is passed as Object and the boolean hit result comes back unchanged.
		Object tmpPrimitive = argPrimitive;
		bool tmpRetVal = pcb_boardoutlineIntf.GetState_HitPrimitive_1(tmpPrimitive);
		return tmpRetVal;
	}
	public static void InvalidatePlane(this Melnotro.PCB.Scripting.IPCB_BoardOutline pcb_boardoutlineIntf, TV6_Layer argLayer)
	{
		// The older TV6_Layer form is used here, so the plane layer is sent as its underlying int
		// value.
		int intermediateArgLayer = (int)argLayer;
		pcb_boardoutlineIntf.InvalidatePlane(intermediateArgLayer);
	}
	public static Melnotro.PCB.Scripting.IPCB_GeometricPolygon BoardOutline_GeometricPolygon(this Melnotro.PCB.Scripting.IPCB_BoardOutline pcb_boardoutlineIntf)
	{
		// Returns the outline's polygon narrowed with `as`; the same IPCB_GeometricPolygon can
		// then be used with the helpers above, such as GetState_Contour.
		Object tmpRetVal = pcb_boardoutlineIntf.Internal_BoardOutline_GeometricPolygon();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_GeometricPolygon;
	}
	public static Melnotro.PCB.Scripting.IPCB_GeometricPolygon BuildFromObjects_ReturnGeometricPolygon(this Melnotro.PCB.Scripting.IPCB_BoardOutline pcb_boardoutlineIntf, V7_LayerBase argLayer)
	{
		// Uses the V7 layer form: argLayer converts implicitly to IV7_Layer before the build call.
		IV7_Layer tmpLayer = argLayer;
		Object tmpRetVal = pcb_boardoutlineIntf.Internal_BuildFromObjects_ReturnGeometricPolygon(tmpLayer);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_GeometricPolygon;
	}
	public static Melnotro.PCB.Scripting.IPCB_SplitBoardRegionLine GetState_SplitLine(this Melnotro.PCB.Scripting.IPCB_BoardOutline pcb_boardoutlineIntf, int argIndex)
	{
		// Fetches the split line at argIndex; the index is not checked here.
		Object tmpRetVal = pcb_boardoutlineIntf.Internal_GetState_SplitLine(argIndex);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_SplitBoardRegionLine;
	}
	public static Melnotro.PCB.Scripting.IPCB_SplitBoardRegionLine CreateSplitLine(this Melnotro.PCB.Scripting.IPCB_BoardOutline pcb_boardoutlineIntf, CoordPoint argFromPoint, CoordPoint argToPoint)
	{
		// Both endpoints convert implicitly from CoordPoint to ICoordPoint, and from and to keep
		// their order in the call.
		ICoordPoint intermediateArgFromPoint = argFromPoint;
		ICoordPoint intermediateArgToPoint = argToPoint;
		Object tmpRetVal = pcb_boardoutlineIntf.Internal_CreateSplitLine(intermediateArgFromPoint, intermediateArgToPoint);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_SplitBoardRegionLine;
	}
	public static void DeleteSplitLine(this Melnotro.PCB.Scripting.IPCB_BoardOutline pcb_boardoutlineIntf, Melnotro.PCB.Scripting.IPCB_SplitBoardRegionLine argSplitLine)
	{
		// A split line, such as one returned by CreateSplitLine or GetState_SplitLine, is passed
		// back as Object to be deleted.
		Object intermediateArgSplitLine = argSplitLine;
		pcb_boardoutlineIntf.DeleteSplitLine(intermediateArgSplitLine);
	}
}
public static class IPCB_BoardLayerSetHelper
{
	/// <summary>
	/// Returns the set's layers as IPCB_LayerSet, the same type NewLayerSetV7 and UpdateLayerSetV7
	/// accept.
	/// </summary>
	public static Melnotro.PCB.Scripting.IPCB_LayerSet GetLayers(this Melnotro.PCB.Scripting.IPCB_BoardLayerSet pcb_boardlayersetIntf)
	{
		Object tmpRetVal = pcb_boardlayersetIntf.Internal_GetLayers();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_LayerSet;
	}
}
public static class IPCB_BoardLayerSetManagerHelper
{
	/// <summary>
	/// Name lookup; the result is null both when the interface returns nothing and when it returns
	/// something that is not an IPCB_BoardLayerSet.
	/// </summary>
	public static Melnotro.PCB.Scripting.IPCB_BoardLayerSet GetState_LayerSetByName(this Melnotro.PCB.Scripting.IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName)
	{
		Object tmpRetVal = pcb_boardlayersetmanagerIntf.Internal_GetState_LayerSetByName(argSetName);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_BoardLayerSet;
	}
	/// <summary>
	/// TV6 version: the layer set becomes a mask, the active layer becomes its int value, and name,
	/// lock flag, current flag and position pass through unchanged in that order.
	/// </summary>
	public static int NewLayerSet(this Melnotro.PCB.Scripting.IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, TV6_LayerSet argLayers, TV6_Layer argActive, bool argLocked, bool argCurrent, int argPosition)
	{
		// The mask from DXP.SetHelper is boxed into a new DXP.TransportSet. UpdateLayerSet builds
		// its mask with the same call and the same second argument, so a change to one should be
		// matched in the other.
		DXP.ITransportSet intermediateArgLayers = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argLayers, 83));
		int intermediateArgActive = (int)argActive;
		int tmpRetVal = pcb_boardlayersetmanagerIntf.NewLayerSet(argSetName, intermediateArgLayers, intermediateArgActive, argLocked, argCurrent, argPosition);
		return tmpRetVal;
	}
	public static int NewLayerSetV7(this Melnotro.PCB.Scripting.IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, Melnotro.PCB.Scripting.IPCB_LayerSet argLayers, V7_LayerBase argActive, bool argLocked, bool argCurrent, int argPosition)
	{
		// V7 version: the layer set goes over as Object and the active layer as IV7_Layer, with no
		// mask conversion.
		Object intermediateArgLayers = argLayers;
		IV7_Layer intermediateArgActive = argActive;
		int tmpRetVal = pcb_boardlayersetmanagerIntf.NewLayerSetV7(argSetName, intermediateArgLayers, intermediateArgActive, argLocked, argCurrent, argPosition);
		return tmpRetVal;
	}
	public static bool UpdateLayerSet(this Melnotro.PCB.Scripting.IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, TV6_Layer argActive, TV6_LayerSet argLayers, bool argFromBot)
	{
		// The interface takes the active layer before the layer set, the reverse of NewLayerSet,
		// and the locals are passed in that order; argFromBot is forwarded unchanged.
		int intermediateArgActive = (int)argActive;
		DXP.ITransportSet intermediateArgLayers = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argLayers, 83));
		bool tmpRetVal = pcb_boardlayersetmanagerIntf.UpdateLayerSet(argSetName, intermediateArgActive, intermediateArgLayers, argFromBot);
		return tmpRetVal;
	}
	public static bool UpdateLayerSetV7(this Melnotro.PCB.Scripting.IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, string argSetName, V7_LayerBase argActive, Melnotro.PCB.Scripting.IPCB_LayerSet argLayers, bool argFromBot)
	{
		// Same order as UpdateLayerSet, active then layers, but with the V7 types, so no
		// TransportSet is built.
		IV7_Layer intermediateArgActive = argActive;
		Object intermediateArgLayers = argLayers;
		bool tmpRetVal = pcb_boardlayersetmanagerIntf.UpdateLayerSetV7(argSetName, intermediateArgActive, intermediateArgLayers, argFromBot);
		return tmpRetVal;
	}
	public static Melnotro.PCB.Scripting.IPCB_BoardLayerSet GetState_LayerSetByIndex(this Melnotro.PCB.Scripting.IPCB_BoardLayerSetManager pcb_boardlayersetmanagerIntf, int argIndex)
	{
		// Index-based lookup matching GetState_LayerSetByName; it returns null when the result is
		// not an IPCB_BoardLayerSet.
		Object tmpRetVal = pcb_boardlayersetmanagerIntf.Internal_GetState_LayerSetByIndex(argIndex);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_BoardLayerSet;
	}
}
/// <summary>
/// Output-option getters and setters. Every enum travels to the interface as its int value, and
/// every enum result is cast back from int.
/// </summary>
public static class IPCB_OutputOptionsHelper
{
	public static TDrillSymbol GetState_DrillSymbolKind(this Melnotro.PCB.Scripting.IPCB_OutputOptions pcb_outputoptionsIntf)
	{
		int tmpRetVal = pcb_outputoptionsIntf.Internal_GetState_DrillSymbolKind();
		// The int is cast to TDrillSymbol without checking, so a value with no named member still
		// comes back as a numeric enum value.
		return (TDrillSymbol)tmpRetVal;
	}
	public static bool GetState_PlotLayer(this Melnotro.PCB.Scripting.IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL)
	{
		// The per-layer flag is keyed by TV6_PlotLayer, sent as int; SetState_PlotLayer uses the
		// same key with the new value after it.
		int intermediateArgPL = (int)argPL;
		bool tmpRetVal = pcb_outputoptionsIntf.GetState_PlotLayer(intermediateArgPL);
		return tmpRetVal;
	}
	public static bool GetState_FlipLayer(this Melnotro.PCB.Scripting.IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL)
	{
		// The flip flag uses the same TV6_PlotLayer key as the plot flag but is stored separately
		// by the interface call.
		int intermediateArgPL = (int)argPL;
		bool tmpRetVal = pcb_outputoptionsIntf.GetState_FlipLayer(intermediateArgPL);
		return tmpRetVal;
	}
	public static void SetState_DrillSymbolKind(this Melnotro.PCB.Scripting.IPCB_OutputOptions pcb_outputoptionsIntf, TDrillSymbol argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_outputoptionsIntf.SetState_DrillSymbolKind(intermediateArgValue);
	}
	public static void SetState_PlotLayer(this Melnotro.PCB.Scripting.IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL, bool argValue)
	{
		int intermediateArgPL = (int)argPL;
		pcb_outputoptionsIntf.SetState_PlotLayer(intermediateArgPL, argValue);
	}
	public static void SetState_FlipLayer(this Melnotro.PCB.Scripting.IPCB_OutputOptions pcb_outputoptionsIntf, TV6_PlotLayer argPL, bool argValue)
	{
		int intermediateArgPL = (int)argPL;
		pcb_outputoptionsIntf.SetState_FlipLayer(intermediateArgPL, argValue);
	}
	public static void Import_FromParameters_GeneralOptions(this Melnotro.PCB.Scripting.IPCB_OutputOptions pcb_outputoptionsIntf, TUnit argDisplayUnit, string argParameters)
	{
		// The display unit goes over as its int value with the raw parameter string; the string is
		// forwarded without being parsed or checked here.
		int intermediateArgDisplayUnit = (int)argDisplayUnit;
		pcb_outputoptionsIntf.Import_FromParameters_GeneralOptions(intermediateArgDisplayUnit, argParameters);
	}
}
/// <summary>
/// Printer and plotter options on IPCB_PrinterOptions. Enum values cross as ints, pens cross as
/// IPlotterPen wrapped in PlotterPen, and per-layer composite values are keyed by TV6_Layer sent as
/// int.
/// </summary>
public static class IPCB_PrinterOptionsHelper
{
	public static TOutputDriverType GetState_OutputDriverType(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf)
	{
		// Each enum getter in this class follows this shape: the interface returns an int and the
		// helper casts it to the enum with no range check.
		int tmpRetVal = pcb_printeroptionsIntf.Internal_GetState_OutputDriverType();
		return (TOutputDriverType)tmpRetVal;
	}
	public static TPrinterBatch GetState_BatchType(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf)
	{
		int tmpRetVal = pcb_printeroptionsIntf.Internal_GetState_BatchType();
		return (TPrinterBatch)tmpRetVal;
	}
	public static TPrinterComposite GetState_CompositeType(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf)
	{
		int tmpRetVal = pcb_printeroptionsIntf.Internal_GetState_CompositeType();
		return (TPrinterComposite)tmpRetVal;
	}
	public static TDrawMode GetState_PlotMode(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TObjectId argOId)
	{
		// The draw mode is keyed by object kind: TObjectId goes over as int and the int result is
		// cast to TDrawMode. SetState_PlotMode takes the same key followed by the mode.
		int intermediateArgOId = (int)argOId;
		int tmpRetVal = pcb_printeroptionsIntf.Internal_GetState_PlotMode(intermediateArgOId);
		return (TDrawMode)tmpRetVal;
	}
	public static TOutputPort GetState_PlotterOutputPort(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf)
	{
		int tmpRetVal = pcb_printeroptionsIntf.Internal_GetState_PlotterOutputPort();
		return (TOutputPort)tmpRetVal;
	}
	public static TPlotterLanguage GetState_PlotterLanguage(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf)
	{
		int tmpRetVal = pcb_printeroptionsIntf.Internal_GetState_PlotterLanguage();
		return (TPlotterLanguage)tmpRetVal;
	}
	public static PlotterPen GetState_PlotterPens(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, int argPen)
	{
		// The pen at index argPen is wrapped in a new PlotterPen on each call; if the result is
		// not an IPlotterPen, the constructor receives null.
		Object tmpRetVal = pcb_printeroptionsIntf.Internal_GetState_PlotterPens(argPen);
		return new PlotterPen(tmpRetVal as Melnotro.PCB.Scripting.IPlotterPen);
	}
	public static uint GetState_CompositePlotMonoLayers(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
	{
		// Only the layer key is converted; the uint result is returned unchanged, and the color
		// variant below has the same shape.
		int intermediateArgL = (int)argL;
		uint tmpRetVal = pcb_printeroptionsIntf.GetState_CompositePlotMonoLayers(intermediateArgL);
		return tmpRetVal;
	}
	public static uint GetState_CompositePlotColorLayers(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
	{
		int intermediateArgL = (int)argL;
		uint tmpRetVal = pcb_printeroptionsIntf.GetState_CompositePlotColorLayers(intermediateArgL);
		return tmpRetVal;
	}
	public static bool GetState_CompositePlotLayers(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
	{
		// Boolean counterpart of the composite mono and color queries, keyed the same way by the
		// layer's int value.
		int intermediateArgL = (int)argL;
		bool tmpRetVal = pcb_printeroptionsIntf.GetState_CompositePlotLayers(intermediateArgL);
		return tmpRetVal;
	}
	public static int GetState_CompositePlotPens(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL)
	{
		// Returns the pen number held for the layer; SetState_CompositePlotPens writes the same
		// per-layer slot.
		int intermediateArgL = (int)argL;
		int tmpRetVal = pcb_printeroptionsIntf.GetState_CompositePlotPens(intermediateArgL);
		return tmpRetVal;
	}
	public static void SetState_OutputDriverType(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TOutputDriverType argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_printeroptionsIntf.SetState_OutputDriverType(intermediateArgValue);
	}
	public static void SetState_BatchType(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TPrinterBatch argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_printeroptionsIntf.SetState_BatchType(intermediateArgValue);
	}
	public static void SetState_CompositeType(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TPrinterComposite argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_printeroptionsIntf.SetState_CompositeType(intermediateArgValue);
	}
	public static void SetState_PlotMode(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TObjectId argOId, TDrawMode argValue)
	{
		// Both the key and the value are converted to int, key first, matching the argument order
		// of GetState_PlotMode.
		int intermediateArgOId = (int)argOId;
		int intermediateArgValue = (int)argValue;
		pcb_printeroptionsIntf.SetState_PlotMode(intermediateArgOId, intermediateArgValue);
	}
	public static void SetState_PlotterOutputPort(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TOutputPort argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_printeroptionsIntf.SetState_PlotterOutputPort(intermediateArgValue);
	}
	public static void SetState_PlotterLanguage(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TPlotterLanguage argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_printeroptionsIntf.SetState_PlotterLanguage(intermediateArgValue);
	}
	public static void SetState_PlotterPens(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, int argPen, PlotterPen argValue)
	{
		// PlotterPen converts implicitly to IPlotterPen; argPen is the same index
		// GetState_PlotterPens reads.
		Melnotro.PCB.Scripting.IPlotterPen tmpValue = argValue;
		pcb_printeroptionsIntf.SetState_PlotterPens(argPen, tmpValue);
	}
	public static void SetState_CompositePlotMonoLayers(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, uint argValue)
	{
		// The layer becomes its int key and the uint value passes through unchanged; the color,
		// layers and pens setters below differ only in the value type.
		int intermediateArgL = (int)argL;
		pcb_printeroptionsIntf.SetState_CompositePlotMonoLayers(intermediateArgL, argValue);
	}
	public static void SetState_CompositePlotColorLayers(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, uint argValue)
	{
		int intermediateArgL = (int)argL;
		pcb_printeroptionsIntf.SetState_CompositePlotColorLayers(intermediateArgL, argValue);
	}
	public static void SetState_CompositePlotLayers(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, bool argValue)
	{
		int intermediateArgL = (int)argL;
		pcb_printeroptionsIntf.SetState_CompositePlotLayers(intermediateArgL, argValue);
	}
	public static void SetState_CompositePlotPens(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TV6_Layer argL, int argValue)
	{
		int intermediateArgL = (int)argL;
		pcb_printeroptionsIntf.SetState_CompositePlotPens(intermediateArgL, argValue);
	}
	public static void Import_FromParameters_GeneralOptions(this Melnotro.PCB.Scripting.IPCB_PrinterOptions pcb_printeroptionsIntf, TUnit argDisplayUnit, string argParameters)
	{
		// Same conversion as IPCB_OutputOptions.Import_FromParameters_GeneralOptions: the unit is
		// sent as int and the parameter string passes through untouched.
		int intermediateArgDisplayUnit = (int)argDisplayUnit;
		pcb_printeroptionsIntf.Import_FromParameters_GeneralOptions(intermediateArgDisplayUnit, argParameters);
	}
}
/// <summary>
/// Drill layer pair access. Low and high layers travel as TV6_Layer ints, while start layer, stop
/// layer and board come back as objects narrowed with `as`.
/// </summary>
public static class IPCB_DrillLayerPairHelper
{
	public static TV6_Layer GetState_LowLayer(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf)
	{
		// The int result is cast straight to TV6_Layer; SetState_LowLayer sends the layer back the
		// same way.
		int tmpRetVal = pcb_drilllayerpairIntf.Internal_GetState_LowLayer();
		return (TV6_Layer)tmpRetVal;
	}
	public static TV6_Layer GetState_HighLayer(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf)
	{
		int tmpRetVal = pcb_drilllayerpairIntf.Internal_GetState_HighLayer();
		return (TV6_Layer)tmpRetVal;
	}
	public static Melnotro.PCB.Scripting.IPCB_LayerObject GetState_StartLayer(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf)
	{
		// Unlike GetState_LowLayer, this returns a layer object rather than an enum, narrowed to
		// IPCB_LayerObject or null.
		Object tmpRetVal = pcb_drilllayerpairIntf.Internal_GetState_StartLayer();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_LayerObject;
	}
	public static Melnotro.PCB.Scripting.IPCB_LayerObject GetState_StopLayer(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf)
	{
		Object tmpRetVal = pcb_drilllayerpairIntf.Internal_GetState_StopLayer();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_LayerObject;
	}
	public static Melnotro.PCB.Scripting.IPCB_Board GetState_Board(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf)
	{
		// The owning board is narrowed to IPCB_Board; any other result type becomes null.
		Object tmpRetVal = pcb_drilllayerpairIntf.Internal_GetState_Board();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Board;
	}
	public static void SetState_LowLayer(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf, TV6_Layer argL)
	{
		int intermediateArgL = (int)argL;
		pcb_drilllayerpairIntf.SetState_LowLayer(intermediateArgL);
	}
	public static void SetState_HighLayer(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf, TV6_Layer argL)
	{
		int intermediateArgL = (int)argL;
		pcb_drilllayerpairIntf.SetState_HighLayer(intermediateArgL);
	}
	public static bool IsSimilarTo(this Melnotro.PCB.Scripting.IPCB_DrillLayerPair pcb_drilllayerpairIntf, Melnotro.PCB.Scripting.IPCB_DrillLayerPair argDLP)
	{
		// The other pair is passed as Object and the comparison result is returned unchanged.
		Object intermediateArgDLP = argDLP;
		bool tmpRetVal = pcb_drilllayerpairIntf.IsSimilarTo(intermediateArgDLP);
		return tmpRetVal;
	}
}
/// <summary>
/// Violation accessors. Each one narrows to IPCB_Primitive, including the rule, so callers get the
/// rule through the same type as the two primitives involved.
/// </summary>
public static class IPCB_ViolationHelper
{
	public static Melnotro.PCB.Scripting.IPCB_Primitive GetState_Rule(this Melnotro.PCB.Scripting.IPCB_Violation pcb_violationIntf)
	{
		// A null return can mean either no rule or a result that is not an IPCB_Primitive; this
		// method cannot tell the two apart.
		Object tmpRetVal = pcb_violationIntf.Internal_GetState_Rule();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Primitive;
	}
	public static Melnotro.PCB.Scripting.IPCB_Primitive GetState_Primitive1(this Melnotro.PCB.Scripting.IPCB_Violation pcb_violationIntf)
	{
		Object tmpRetVal = pcb_violationIntf.Internal_GetState_Primitive1();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Primitive;
	}
	public static Melnotro.PCB.Scripting.IPCB_Primitive GetState_Primitive2(this Melnotro.PCB.Scripting.IPCB_Violation pcb_violationIntf)
	{
		Object tmpRetVal = pcb_violationIntf.Internal_GetState_Primitive2();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Primitive;
	}
}
/// <summary>
/// Net queries and pad registration on IPCB_Net; pads go over as Object and groups come back as
/// IPCB_Group.
/// </summary>
public static class IPCB_NetHelper
{
	public static Melnotro.PCB.Scripting.IPCB_Primitive Getstate_PadByName(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf, string argPadName)
	{
		// Pad lookup by name; the interface result is narrowed to the general IPCB_Primitive type,
		// not IPCB_Pad.
		Object tmpRetVal = pcb_netIntf.Internal_Getstate_PadByName(argPadName);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Primitive;
	}
	public static Melnotro.PCB.Scripting.IPCB_Primitive Getstate_PadByPinDescription(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf, string argPinDes)
	{
		// Same return handling as Getstate_PadByName but keyed by the pin description string.
		Object tmpRetVal = pcb_netIntf.Internal_Getstate_PadByPinDescription(argPinDes);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Primitive;
	}
	public static TLiveHighlightMode GetState_LiveHighlightMode(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf)
	{
		// The int result is cast to TLiveHighlightMode with no range check; the setter below sends
		// the mode back as int.
		int tmpRetVal = pcb_netIntf.Internal_GetState_LiveHighlightMode();
		return (TLiveHighlightMode)tmpRetVal;
	}
	public static void SetState_LiveHighlightMode(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf, TLiveHighlightMode argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_netIntf.SetState_LiveHighlightMode(intermediateArgValue);
	}
	public static void CancelGroupWarehouseRegistration(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf, Melnotro.PCB.Scripting.IPCB_Pad argiPad)
	{
		// The pad goes over as Object. RegisterWithGroupWarehouse below takes the same shape, so
		// the two can be paired on the same pad.
		Object intermediateArgiPad = argiPad;
		pcb_netIntf.CancelGroupWarehouseRegistration(intermediateArgiPad);
	}
	public static void RegisterWithGroupWarehouse(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf, Melnotro.PCB.Scripting.IPCB_Pad argiPad)
	{
		Object intermediateArgiPad = argiPad;
		pcb_netIntf.RegisterWithGroupWarehouse(intermediateArgiPad);
	}
	public static Melnotro.PCB.Scripting.IPCB_Group GetLogicalNet(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf)
	{
		// GetLogicalNet and GetSubnets both narrow their result to IPCB_Group, or give null when
		// it has another type.
		Object tmpRetVal = pcb_netIntf.Internal_GetLogicalNet();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Group;
	}
	public static Melnotro.PCB.Scripting.IPCB_Group GetSubnets(this Melnotro.PCB.Scripting.IPCB_Net pcb_netIntf)
	{
		Object tmpRetVal = pcb_netIntf.Internal_GetSubnets();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Group;
	}
}
/// <summary>
/// Differential pair accessors. Nets go out as Object and come back narrowed to IPCB_Net.
/// </summary>
public static class IPCB_DifferentialPairHelper
{
	public static Melnotro.PCB.Scripting.IPCB_Net GetState_PositiveNet(this Melnotro.PCB.Scripting.IPCB_DifferentialPair pcb_differentialpairIntf)
	{
		Object tmpRetVal = pcb_differentialpairIntf.Internal_GetState_PositiveNet();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Net;
	}
	public static Melnotro.PCB.Scripting.IPCB_Net GetState_NegativeNet(this Melnotro.PCB.Scripting.IPCB_DifferentialPair pcb_differentialpairIntf)
	{
		Object tmpRetVal = pcb_differentialpairIntf.Internal_GetState_NegativeNet();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Net;
	}
	public static void SetState_PositiveNet(this Melnotro.PCB.Scripting.IPCB_DifferentialPair pcb_differentialpairIntf, Melnotro.PCB.Scripting.IPCB_Net argValue)
	{
		// The net is passed as Object; SetState_NegativeNet handles the other side of the pair the
		// same way.
		Object intermediateArgValue = argValue;
		pcb_differentialpairIntf.SetState_PositiveNet(intermediateArgValue);
	}
	public static void SetState_NegativeNet(this Melnotro.PCB.Scripting.IPCB_DifferentialPair pcb_differentialpairIntf, Melnotro.PCB.Scripting.IPCB_Net argValue)
	{
		Object intermediateArgValue = argValue;
		pcb_differentialpairIntf.SetState_NegativeNet(intermediateArgValue);
	}
}
public static class IPCB_BoardIteratorHelper
{
	public static void AddFilter_Method(this Melnotro.PCB.Scripting.IPCB_BoardIterator pcb_boarditeratorIntf, TIterationMethod argMethod)
	{
		// The iteration method enum is sent as its int value before the interface call.
		int intermediateArgMethod = (int)argMethod;
		pcb_boarditeratorIntf.AddFilter_Method(intermediateArgMethod);
	}
}
public static class IPCB_TextHelper
{
	/// <summary>
	/// The handle position is wrapped in a new CoordPoint on every call; a result that is not an
	/// ICoordPoint reaches the constructor as null.
	/// </summary>
	public static CoordPoint RotationHandle(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf)
	{
		Object tmpRetVal = pcb_textIntf.Internal_RotationHandle();
		return new CoordPoint(tmpRetVal as ICoordPoint);
	}
	public static Melnotro.PCB.Scripting.IPCB_GeometricPolygon GetTrueTypeTextOutlineGeometricPolygon(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf)
	{
		// Returns the outline polygon, which can then be used with the IPCB_GeometricPolygon
		// helpers above.
		Object tmpRetVal = pcb_textIntf.Internal_GetTrueTypeTextOutlineGeometricPolygon();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_GeometricPolygon;
	}
	public static TTextAutoposition GetState_TTFInvertedTextJustify(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf)
	{
		// Enum getters on text follow one shape: int from the interface, unchecked cast to the
		// enum. The setters reverse it.
		int tmpRetVal = pcb_textIntf.Internal_GetState_TTFInvertedTextJustify();
		return (TTextAutoposition)tmpRetVal;
	}
	public static void SetState_TTFInvertedTextJustify(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf, TTextAutoposition argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_textIntf.SetState_TTFInvertedTextJustify(intermediateArgValue);
	}
	public static TBarcodeKind GetState_BarCodeKind(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf)
	{
		int tmpRetVal = pcb_textIntf.Internal_GetState_BarCodeKind();
		return (TBarcodeKind)tmpRetVal;
	}
	public static TBarcodeRenderMode GetState_BarCodeRenderMode(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf)
	{
		int tmpRetVal = pcb_textIntf.Internal_GetState_BarCodeRenderMode();
		return (TBarcodeRenderMode)tmpRetVal;
	}
	public static TTextKind GetState_TextKind(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf)
	{
		int tmpRetVal = pcb_textIntf.Internal_GetState_TextKind();
		return (TTextKind)tmpRetVal;
	}
	public static void SetState_BarCodeKind(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf, TBarcodeKind argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_textIntf.SetState_BarCodeKind(intermediateArgValue);
	}
	public static void SetState_BarCodeRenderMode(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf, TBarcodeRenderMode argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_textIntf.SetState_BarCodeRenderMode(intermediateArgValue);
	}
	public static void SetState_TextKind(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf, TTextKind argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_textIntf.SetState_TextKind(intermediateArgValue);
	}
	public static Melnotro.PCB.Scripting.IPCB_GeometricPolygon GetTrueTypeTextOutlineGeometricPolygon_1(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf, string argText)
	{
		// Same conversion as GetTrueTypeTextOutlineGeometricPolygon, but argText is forwarded to
		// the interface.
		Object tmpRetVal = pcb_textIntf.Internal_GetTrueTypeTextOutlineGeometricPolygon_1(argText);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_GeometricPolygon;
	}
	public static Melnotro.PCB.Scripting.IPCB_StrokeArray ConvertToStrokeArray(this Melnotro.PCB.Scripting.IPCB_Text pcb_textIntf)
	{
		// The stroke array is narrowed with `as`, giving null if the result has another type.
		Object tmpRetVal = pcb_textIntf.Internal_ConvertToStrokeArray();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_StrokeArray;
	}
}
public static class IPCB_AxisHelper
{
	public static CoordPoint3D GetState_Origin(this Melnotro.PCB.Scripting.IPCB_Axis pcb_axisIntf)
	{
		// The origin is wrapped in a new CoordPoint3D each call; SetState_Origin converts it back
		// implicitly to ICoordPoint3D.
		Object tmpRetVal = pcb_axisIntf.Internal_GetState_Origin();
		return new CoordPoint3D(tmpRetVal as ICoordPoint3D);
	}
	public static void SetState_Origin(this Melnotro.PCB.Scripting.IPCB_Axis pcb_axisIntf, CoordPoint3D argValue)
	{
		ICoordPoint3D intermediateArgValue = argValue;
		pcb_axisIntf.SetState_Origin(intermediateArgValue);
	}
}
/// <summary>
/// Component accessors: enum kinds and autoposition values as ints, designator and comment texts as
/// IPCB_Text, bounding rectangles wrapped in CoordRect, and axes as IPCB_Axis.
/// </summary>
public static class IPCB_ComponentHelper
{
	public static EDP.TComponentKind GetState_ComponentKind(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		// Uses EDP.TComponentKind; the int result is cast without a range check.
		int tmpRetVal = pcb_componentIntf.Internal_GetState_ComponentKind();
		return (EDP.TComponentKind)tmpRetVal;
	}
	public static Melnotro.PCB.Scripting.IPCB_Text GetState_Name(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		// The component name comes back as a text object, not a string; GetState_Comment works the
		// same way.
		Object tmpRetVal = pcb_componentIntf.Internal_GetState_Name();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Text;
	}
	public static Melnotro.PCB.Scripting.IPCB_Text GetState_Comment(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		Object tmpRetVal = pcb_componentIntf.Internal_GetState_Comment();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Text;
	}
	public static TTextAutoposition GetState_NameAutoPos(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		int tmpRetVal = pcb_componentIntf.Internal_GetState_NameAutoPos();
		return (TTextAutoposition)tmpRetVal;
	}
	public static TTextAutoposition GetState_CommentAutoPos(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		int tmpRetVal = pcb_componentIntf.Internal_GetState_CommentAutoPos();
		return (TTextAutoposition)tmpRetVal;
	}
	public static CoordRect BoundingRectangleNoNameComment(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		// Each call wraps the interface's rectangle in a new CoordRect; the ForSignals variant
		// below differs only in which interface member it calls.
		Object tmpRetVal = pcb_componentIntf.Internal_BoundingRectangleNoNameComment();
		return new CoordRect(tmpRetVal as ICoordRect);
	}
	public static CoordRect BoundingRectangleNoNameCommentForSignals(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		Object tmpRetVal = pcb_componentIntf.Internal_BoundingRectangleNoNameCommentForSignals();
		return new CoordRect(tmpRetVal as ICoordRect);
	}
	public static void SetState_ComponentKind(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, EDP.TComponentKind argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_componentIntf.SetState_ComponentKind(intermediateArgValue);
	}
	public static void SetState_NameAutoPos(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_componentIntf.SetState_NameAutoPos(intermediateArgValue);
	}
	public static void SetState_CommentAutoPos(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_componentIntf.SetState_CommentAutoPos(intermediateArgValue);
	}
	/// <summary>
	/// Unlike SetState_NameAutoPos, which returns nothing, this forwards the interface's boolean
	/// result; the value is sent as int in both.
	/// </summary>
	public static bool ChangeNameAutoposition(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
	{
		int intermediateArgValue = (int)argValue;
		bool tmpRetVal = pcb_componentIntf.ChangeNameAutoposition(intermediateArgValue);
		return tmpRetVal;
	}
	public static bool ChangeCommentAutoposition(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
	{
		int intermediateArgValue = (int)argValue;
		bool tmpRetVal = pcb_componentIntf.ChangeCommentAutoposition(intermediateArgValue);
		return tmpRetVal;
	}
	public static Melnotro.PCB.Scripting.IPCB_Primitive Getstate_PadByName(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, string argS)
	{
		// Same lookup as IPCB_Net's Getstate_PadByName, here scoped to the component, and narrowed
		// to IPCB_Primitive.
		Object tmpRetVal = pcb_componentIntf.Internal_Getstate_PadByName(argS);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Primitive;
	}
	public static void SetState_FPGADisplayMode(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, TFPGADisplayMode argValue)
	{
		int intermediateArgValue = (int)argValue;
		pcb_componentIntf.SetState_FPGADisplayMode(intermediateArgValue);
	}
	public static TFPGADisplayMode GetState_FPGADisplayMode(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		int tmpRetVal = pcb_componentIntf.Internal_GetState_FPGADisplayMode();
		return (TFPGADisplayMode)tmpRetVal;
	}
	public static Melnotro.PCB.Scripting.IPCB_Axis GetState_Axis(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, int argI)
	{
		// Fetches the axis at index argI; AddAxis below returns a newly added one in the same
		// IPCB_Axis form.
		Object tmpRetVal = pcb_componentIntf.Internal_GetState_Axis(argI);
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Axis;
	}
	public static Melnotro.PCB.Scripting.IPCB_Axis AddAxis(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf)
	{
		Object tmpRetVal = pcb_componentIntf.Internal_AddAxis();
		return tmpRetVal as Melnotro.PCB.Scripting.IPCB_Axis;
	}
	public static bool IsLayerSupported(this Melnotro.PCB.Scripting.IPCB_Component pcb_componentIntf, V7_LayerBase argLayer)
	{
		// argLayer converts implicitly to IV7_Layer and the support check's boolean is returned
		// unchanged.
		IV7_Layer tmpLayer = argLayer;
		bool tmpRetVal = pcb_componentIntf.IsLayerSupported(tmpLayer);
		return tmpRetVal;
	}
}
}

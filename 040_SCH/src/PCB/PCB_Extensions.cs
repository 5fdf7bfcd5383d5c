/*
 * Adds typed wrappers for PCB editor interfaces whose members exchange object, int or transport
 * sets. Interface arguments are widened to object, enum arguments are cast to their int values,
 * and set arguments are packed by SetHelper into a mask wrapped in a TransportSet. Results come
 * back from Internal_ members and are narrowed with `as`, cast to an enum, or wrapped in value
 * classes such as V7_LayerBase, CoordRect and PolySegment. UIntPtrHelper converts between boxed
 * integers and UIntPtr according to the pointer size of the process. No shown helper keeps state
 * between calls, so each can be called on its own in any order.
 */
using System;
using System.Drawing;

using DXP;
using PCB;

namespace PCB
{
/// <summary>
/// Both directions branch on pointer size, 4 bytes in a 32-bit process and 8 in a 64-bit one. As a
/// result, the boxed type a caller gets back depends on the process.
/// </summary>
public static class UIntPtrHelper
{
	public static UIntPtr FromObject(object value)
	{
		// On 32-bit, a negative int keeps its bit pattern, so -1 becomes 0xFFFFFFFF. Any other
		// value goes through Convert.ToUInt32, which returns 0 for null and throws
		// OverflowException for negatives of other types or for values above uint.MaxValue.
		if (UIntPtr.Size == 4)
		{
			if (value is int intOn32Bit && intOn32Bit < 0)
			{
				return (UIntPtr)(uint)intOn32Bit;
			}
			return (UIntPtr)Convert.ToUInt32(value);
		}
		// On 64-bit, a negative int is widened to long first so the sign extends, and -1 becomes
		// 0xFFFFFFFFFFFFFFFF in the default unchecked context. Other values go through
		// Convert.ToUInt64, which also gives 0 for null and throws OverflowException for other
		// negatives.
		if (value is int intOn64Bit && intOn64Bit < 0)
		{
			return (UIntPtr)(long)intOn64Bit;
		}
		return (UIntPtr)Convert.ToUInt64(value);
	}

	/// <summary>
	/// Returns a boxed uint in a 32-bit process and a boxed ulong in a 64-bit one; in either case
	/// FromObject turns the result back into the same UIntPtr.
	/// </summary>
	public static object ToObject(UIntPtr value)
	{
		if (IntPtr.Size == 4)
		{
			return value.ToUInt32();
		}
		return value.ToUInt64();
	}

}

public static class IPCB_LayerIteratorHelper
{
	public static V7_LayerBase Layer(this IPCB_LayerIterator pcb_layeriteratorIntf)
	{
		// Each call wraps the result of Internal_Layer in a new V7_LayerBase, and the cast result
		// goes to the constructor even when it is null.
		return new V7_LayerBase(pcb_layeriteratorIntf.Internal_Layer() as IV7_Layer);
	}

	public static IPCB_LayerIterator AddFilter_SignalLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
	{
		// Each AddFilter_ helper here returns the interface's result narrowed to
		// IPCB_LayerIterator, which lets calls be chained on the returned iterator.
		return pcb_layeriteratorIntf.Internal_AddFilter_SignalLayers() as IPCB_LayerIterator;
	}

	public static IPCB_LayerIterator AddFilter_ElectricalLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
	{
		return pcb_layeriteratorIntf.Internal_AddFilter_ElectricalLayers() as IPCB_LayerIterator;
	}

	public static IPCB_LayerIterator AddFilter_InternalPlaneLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
	{
		return pcb_layeriteratorIntf.Internal_AddFilter_InternalPlaneLayers() as IPCB_LayerIterator;
	}

	public static IPCB_LayerIterator AddFilter_MechanicalLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
	{
		return pcb_layeriteratorIntf.Internal_AddFilter_MechanicalLayers() as IPCB_LayerIterator;
	}

	public static IPCB_LayerIterator AddFilter_MiscLayers(this IPCB_LayerIterator pcb_layeriteratorIntf)
	{
		return pcb_layeriteratorIntf.Internal_AddFilter_MiscLayers() as IPCB_LayerIterator;
	}

	public static IPCB_LayerIterator AddFilter_LayerSet(this IPCB_LayerIterator pcb_layeriteratorIntf, IPCB_LayerSet argLayerSet)
	{
		object I = argLayerSet;
		return pcb_layeriteratorIntf.Internal_AddFilter_LayerSet(I) as IPCB_LayerIterator;
	}

	public static IPCB_LayerIterator AddFilter_LayerSet_1(this IPCB_LayerIterator pcb_layeriteratorIntf, TLayerPartitionSet argLayerSet)
	{
		// The partition set is packed with the constant 30, the same value AddFilter_LayerSet_2 on
		// the abstract iterator uses for TLayerPartition sets, and is sent as a TransportSet.
		ITransportSet I = new TransportSet(SetHelper<TLayerPartition>.GetSetMask(argLayerSet, 30));
		return pcb_layeriteratorIntf.Internal_AddFilter_LayerSet_1(I) as IPCB_LayerIterator;
	}

}

public static class IPCB_PrimitiveHelper
{
	public static IPCB_Board GetState_Board(this IPCB_Primitive pcb_primitiveIntf)
	{
		return pcb_primitiveIntf.Internal_GetState_Board() as IPCB_Board;
	}

	public static TObjectId GetState_ObjectID(this IPCB_Primitive pcb_primitiveIntf)
	{
		// Enum getters convert the interface's result with an explicit cast instead of `as`, and
		// the value is not checked against the enum's defined members.
		return (TObjectId)pcb_primitiveIntf.Internal_GetState_ObjectID();
	}

	public static TV6_Layer GetState_Layer(this IPCB_Primitive pcb_primitiveIntf)
	{
		return (TV6_Layer)pcb_primitiveIntf.Internal_GetState_Layer();
	}

	public static void SetState_Board(this IPCB_Primitive pcb_primitiveIntf, IPCB_Board argBoard)
	{
		object I = argBoard;
		pcb_primitiveIntf.SetState_Board(I);
	}

	public static void SetState_Layer(this IPCB_Primitive pcb_primitiveIntf, TV6_Layer argLayer)
	{
		// Enum setters send the enum's underlying int value unchecked; a value outside the defined
		// members is passed on as it is.
		int I = (int)argLayer;
		pcb_primitiveIntf.SetState_Layer(I);
	}

	public static TPlaneConnectStyle GetState_PowerPlaneConnectStyle(this IPCB_Primitive pcb_primitiveIntf)
	{
		return (TPlaneConnectStyle)pcb_primitiveIntf.Internal_GetState_PowerPlaneConnectStyle();
	}

	public static IPCB_Net GetState_Net(this IPCB_Primitive pcb_primitiveIntf)
	{
		return pcb_primitiveIntf.Internal_GetState_Net() as IPCB_Net;
	}

	public static IPCB_Component GetState_Component(this IPCB_Primitive pcb_primitiveIntf)
	{
		return pcb_primitiveIntf.Internal_GetState_Component() as IPCB_Component;
	}

	public static IPCB_Polygon GetState_Polygon(this IPCB_Primitive pcb_primitiveIntf)
	{
		return pcb_primitiveIntf.Internal_GetState_Polygon() as IPCB_Polygon;
	}

	public static IPCB_Coordinate GetState_Coordinate(this IPCB_Primitive pcb_primitiveIntf)
	{
		return pcb_primitiveIntf.Internal_GetState_Coordinate() as IPCB_Coordinate;
	}

	public static IPCB_Dimension GetState_Dimension(this IPCB_Primitive pcb_primitiveIntf)
	{
		return pcb_primitiveIntf.Internal_GetState_Dimension() as IPCB_Dimension;
	}

	public static TViewableObjectID GetState_ViewableObjectID(this IPCB_Primitive pcb_primitiveIntf)
	{
		return (TViewableObjectID)pcb_primitiveIntf.Internal_GetState_ViewableObjectID();
	}

	public static void SetState_Net(this IPCB_Primitive pcb_primitiveIntf, IPCB_Net argValue)
	{
		object I = argValue;
		pcb_primitiveIntf.SetState_Net(I);
	}

	public static void SetState_Component(this IPCB_Primitive pcb_primitiveIntf, IPCB_Component argValue)
	{
		object I = argValue;
		pcb_primitiveIntf.SetState_Component(I);
	}

	public static void SetState_Polygon(this IPCB_Primitive pcb_primitiveIntf, IPCB_Polygon argValue)
	{
		object I = argValue;
		pcb_primitiveIntf.SetState_Polygon(I);
	}

	public static void SetState_Coordinate(this IPCB_Primitive pcb_primitiveIntf, IPCB_Coordinate argValue)
	{
		object I = argValue;
		pcb_primitiveIntf.SetState_Coordinate(I);
	}

	public static void SetState_Dimension(this IPCB_Primitive pcb_primitiveIntf, IPCB_Dimension argValue)
	{
		object I = argValue;
		pcb_primitiveIntf.SetState_Dimension(I);
	}

	public static CoordRect BoundingRectangle(this IPCB_Primitive pcb_primitiveIntf)
	{
		// Each bounding-rectangle helper wraps its ICoordRect result in a new CoordRect, so
		// callers get a fresh wrapper on every call.
		return new CoordRect(pcb_primitiveIntf.Internal_BoundingRectangle() as ICoordRect);
	}

	public static CoordRect BoundingRectangleForSelection(this IPCB_Primitive pcb_primitiveIntf)
	{
		return new CoordRect(pcb_primitiveIntf.Internal_BoundingRectangleForSelection() as ICoordRect);
	}

	public static CoordRect BoundingRectangleForPainting(this IPCB_Primitive pcb_primitiveIntf)
	{
		return new CoordRect(pcb_primitiveIntf.Internal_BoundingRectangleForPainting() as ICoordRect);
	}

	public static bool IsSaveable(this IPCB_Primitive pcb_primitiveIntf, TAdvPCBFileFormatVersion argVer)
	{
		// The file format version is sent as its int value.
		int I = (int)argVer;
		return pcb_primitiveIntf.IsSaveable(I);
	}

	public static void FlipXY(this IPCB_Primitive pcb_primitiveIntf, int argxis, TMirrorOperation argMirrOp)
	{
		// Only the mirror operation is converted to int; argxis is passed through unchanged.
		int I = (int)argMirrOp;
		pcb_primitiveIntf.FlipXY(argxis, I);
	}

	public static void SetState_V7Layer(this IPCB_Primitive pcb_primitiveIntf, V7_LayerBase argL)
	{
		// V7_LayerBase converts to IV7_Layer, the form the interface member takes.
		IV7_Layer I = argL;
		pcb_primitiveIntf.SetState_V7Layer(I);
	}

	public static V7_LayerBase GetState_V7Layer(this IPCB_Primitive pcb_primitiveIntf)
	{
		return new V7_LayerBase(pcb_primitiveIntf.Internal_GetState_V7Layer() as IV7_Layer);
	}

	public static CoordRect BoundingRectangleChildren(this IPCB_Primitive pcb_primitiveIntf)
	{
		return new CoordRect(pcb_primitiveIntf.Internal_BoundingRectangleChildren() as ICoordRect);
	}

	public static IPCB_Primitive Replicate(this IPCB_Primitive pcb_primitiveIntf)
	{
		// Narrowing with `as` means a result that is not an IPCB_Primitive comes back as null.
		return pcb_primitiveIntf.Internal_Replicate() as IPCB_Primitive;
	}

}

public static class IPCB_GroupHelper
{
	public static bool GetState_LayerUsed(this IPCB_Group pcb_groupIntf, TV6_Layer argL)
	{
		int I = (int)argL;
		return pcb_groupIntf.GetState_LayerUsed(I);
	}

	public static void SetState_LayerUsed(this IPCB_Group pcb_groupIntf, TV6_Layer argL, bool argValue)
	{
		int I = (int)argL;
		pcb_groupIntf.SetState_LayerUsed(I, argValue);
	}

	public static IPCB_Primitive GetPrimitiveAt(this IPCB_Group pcb_groupIntf, int argI, TObjectId argObjectId)
	{
		// The object id is sent as an int next to the index argI, and the group decides how the
		// two pick a primitive.
		int I = (int)argObjectId;
		return pcb_groupIntf.Internal_GetPrimitiveAt(argI, I) as IPCB_Primitive;
	}

	public static int GetPrimitiveCount(this IPCB_Group pcb_groupIntf, TObjectSet argObjectSet)
	{
		// This uses the same packing as AddFilter_ObjectSet on the abstract iterator, where
		// TObjectId sets use the constant 27. Changing one place without the other would make the
		// two encodings differ.
		ITransportSet I = new TransportSet(SetHelper<TObjectId>.GetSetMask(argObjectSet, 27));
		return pcb_groupIntf.GetPrimitiveCount(I);
	}

	public static IPCB_GroupIterator GroupIterator_Create(this IPCB_Group pcb_groupIntf)
	{
		return pcb_groupIntf.Internal_GroupIterator_Create() as IPCB_GroupIterator;
	}

	public static void AddPCBObject(this IPCB_Group pcb_groupIntf, IPCB_Primitive argPCBObject)
	{
		object I = argPCBObject;
		pcb_groupIntf.AddPCBObject(I);
	}

	public static void RemovePCBObject(this IPCB_Group pcb_groupIntf, IPCB_Primitive argPCBObject)
	{
		object I = argPCBObject;
		pcb_groupIntf.RemovePCBObject(I);
	}

	public static IPCB_Primitive ReplicateWithChildren(this IPCB_Group pcb_groupIntf)
	{
		return pcb_groupIntf.Internal_ReplicateWithChildren() as IPCB_Primitive;
	}

	public static void GroupIterator_Destroy(this IPCB_Group pcb_groupIntf, ref IPCB_GroupIterator argIterator)
	{
		// The iterator is copied into an object local and passed by ref. Whatever the interface
		// leaves in that local is narrowed back into argIterator, so the caller sees null if it is
		// null or not an IPCB_GroupIterator.
		object I = argIterator;
		pcb_groupIntf.GroupIterator_Destroy(ref I);
		argIterator = I as IPCB_GroupIterator;
	}

}

public static class IPCB_PolygonHelper
{
	public static TPolygonType GetState_PolygonType(this IPCB_Polygon pcb_polygonIntf)
	{
		return (TPolygonType)pcb_polygonIntf.Internal_GetState_PolygonType();
	}

	public static TPolygonPourOver GetState_PourOver(this IPCB_Polygon pcb_polygonIntf)
	{
		return (TPolygonPourOver)pcb_polygonIntf.Internal_GetState_PourOver();
	}

	public static PolySegment GetState_Segments(this IPCB_Polygon pcb_polygonIntf, int argI)
	{
		// The segment at index argI is wrapped in a new PolySegment; the index is not
		// range-checked here.
		return new PolySegment(pcb_polygonIntf.Internal_GetState_Segments(argI) as IPolySegment);
	}

	public static TPolyHatchStyle GetState_PolyHatchStyle(this IPCB_Polygon pcb_polygonIntf)
	{
		return (TPolyHatchStyle)pcb_polygonIntf.Internal_GetState_PolyHatchStyle();
	}

	public static void SetState_PolygonType(this IPCB_Polygon pcb_polygonIntf, TPolygonType argValue)
	{
		int I = (int)argValue;
		pcb_polygonIntf.SetState_PolygonType(I);
	}

	public static void SetState_PourOver(this IPCB_Polygon pcb_polygonIntf, TPolygonPourOver argValue)
	{
		int I = (int)argValue;
		pcb_polygonIntf.SetState_PourOver(I);
	}

	public static void SetState_Segments(this IPCB_Polygon pcb_polygonIntf, int argI, PolySegment argValue)
	{
		// PolySegment converts to IPolySegment for the interface, and argI selects the slot
		// without a range check here.
		IPolySegment I = argValue;
		pcb_polygonIntf.SetState_Segments(argI, I);
	}

	public static void SetState_PolyHatchStyle(this IPCB_Polygon pcb_polygonIntf, TPolyHatchStyle argValue)
	{
		int I = (int)argValue;
		pcb_polygonIntf.SetState_PolyHatchStyle(I);
	}

	public static bool GetState_HitPrimitive(this IPCB_Polygon pcb_polygonIntf, IPCB_Primitive argPrimitive)
	{
		object I = argPrimitive;
		return pcb_polygonIntf.GetState_HitPrimitive(I);
	}

	public static bool PrimitiveInsidePoly(this IPCB_Polygon pcb_polygonIntf, IPCB_Primitive argPrimitive)
	{
		object I = argPrimitive;
		return pcb_polygonIntf.PrimitiveInsidePoly(I);
	}

	public static bool AcceptsLayer(this IPCB_Polygon pcb_polygonIntf, TV6_Layer argLayer)
	{
		int I = (int)argLayer;
		return pcb_polygonIntf.AcceptsLayer(I);
	}

	public static CoordRect XBoundingRectangle(this IPCB_Polygon pcb_polygonIntf)
	{
		// Calls Internal_xBoundingRectangle, whose name starts with a lower-case x, and wraps the
		// result in the same way as the primitive bounding helpers.
		return new CoordRect(pcb_polygonIntf.Internal_xBoundingRectangle() as ICoordRect);
	}

}

public static class IPCB_AbstractIteratorHelper
{
	public static IPCB_Primitive FirstPCBObject(this IPCB_AbstractIterator pcb_abstractiteratorIntf)
	{
		// FirstPCBObject and NextPCBObject both narrow with `as`, so a null or non-primitive
		// result reaches the caller as null. Loops that stop on null depend on this.
		return pcb_abstractiteratorIntf.Internal_FirstPCBObject() as IPCB_Primitive;
	}

	public static IPCB_Primitive NextPCBObject(this IPCB_AbstractIterator pcb_abstractiteratorIntf)
	{
		return pcb_abstractiteratorIntf.Internal_NextPCBObject() as IPCB_Primitive;
	}

	public static void AddFilter_ObjectSet(this IPCB_AbstractIterator pcb_abstractiteratorIntf, TObjectSet argObjectSet)
	{
		// Object sets are packed by SetHelper with the constant 27 and sent as a TransportSet.
		ITransportSet I = new TransportSet(SetHelper<TObjectId>.GetSetMask(argObjectSet, 27));
		pcb_abstractiteratorIntf.AddFilter_ObjectSet(I);
	}

	public static void AddFilter_LayerSet(this IPCB_AbstractIterator pcb_abstractiteratorIntf, TV6_LayerSet argLayerSet)
	{
		// TV6_Layer sets use the constant 83 instead. Each SetHelper call in this file pairs one
		// element type with one constant, so a new call for an existing type should reuse that
		// type's constant.
		ITransportSet I = new TransportSet(SetHelper<TV6_Layer>.GetSetMask(argLayerSet, 83));
		pcb_abstractiteratorIntf.AddFilter_LayerSet(I);
	}

	public static void AddFilter_LayerSet_1(this IPCB_AbstractIterator pcb_abstractiteratorIntf, IPCB_LayerSet argLayerSet)
	{
		// AddFilter_LayerSet_1 and AddFilter_IPCB_LayerSet both take an IPCB_LayerSet and forward
		// it as object, each to its own interface member.
		object I = argLayerSet;
		pcb_abstractiteratorIntf.AddFilter_LayerSet_1(I);
	}

	public static void AddFilter_LayerSet_2(this IPCB_AbstractIterator pcb_abstractiteratorIntf, TLayerPartitionSet argLayerSet)
	{
		ITransportSet I = new TransportSet(SetHelper<TLayerPartition>.GetSetMask(argLayerSet, 30));
		pcb_abstractiteratorIntf.AddFilter_LayerSet_2(I);
	}

	public static void AddFilter_IPCB_LayerSet(this IPCB_AbstractIterator pcb_abstractiteratorIntf, IPCB_LayerSet argLayerSet)
	{
		object I = argLayerSet;
		pcb_abstractiteratorIntf.AddFilter_IPCB_LayerSet(I);
	}

}

public static class IPCB_AbstractOptionsHelper
{
	public static TOptionsObjectId GetState_ObjectID(this IPCB_AbstractOptions pcb_abstractoptionsIntf)
	{
		return (TOptionsObjectId)pcb_abstractoptionsIntf.Internal_GetState_ObjectID();
	}

	public static void SetState_ObjectID(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TOptionsObjectId argOId)
	{
		int I = (int)argOId;
		pcb_abstractoptionsIntf.SetState_ObjectID(I);
	}

	public static void Import_FromParameters(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TUnit argDisplayUnit, string argParameters)
	{
		// The three Import helpers differ only in which interface member receives the unit's int
		// value; the parameter string is passed unchanged.
		int I = (int)argDisplayUnit;
		pcb_abstractoptionsIntf.Import_FromParameters(I, argParameters);
	}

	public static void Import_FromParameters_Version4(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TUnit argDisplayUnit, string argParameters)
	{
		int I = (int)argDisplayUnit;
		pcb_abstractoptionsIntf.Import_FromParameters_Version4(I, argParameters);
	}

	public static void Import_FromParameters_Version3(this IPCB_AbstractOptions pcb_abstractoptionsIntf, TUnit argDisplayUnit, string argParameters)
	{
		int I = (int)argDisplayUnit;
		pcb_abstractoptionsIntf.Import_FromParameters_Version3(I, argParameters);
	}

}

public static class IPCB_RuleHelper
{
	public static TRuleKind GetState_RuleKind(this IPCB_Rule pcb_ruleIntf)
	{
		return (TRuleKind)pcb_ruleIntf.Internal_GetState_RuleKind();
	}

	public static TNetScope GetState_NetScope(this IPCB_Rule pcb_ruleIntf)
	{
		return (TNetScope)pcb_ruleIntf.Internal_GetState_NetScope();
	}

	public static TRuleLayerKind GetState_LayerKind(this IPCB_Rule pcb_ruleIntf)
	{
		return (TRuleLayerKind)pcb_ruleIntf.Internal_GetState_LayerKind();
	}

	public static void SetState_RuleKind(this IPCB_Rule pcb_ruleIntf, TRuleKind argValue)
	{
		int I = (int)argValue;
		pcb_ruleIntf.SetState_RuleKind(I);
	}

	public static void SetState_NetScope(this IPCB_Rule pcb_ruleIntf, TNetScope argValue)
	{
		int I = (int)argValue;
		pcb_ruleIntf.SetState_NetScope(I);
	}

	public static void SetState_LayerKind(this IPCB_Rule pcb_ruleIntf, TRuleLayerKind argValue)
	{
		int I = (int)argValue;
		pcb_ruleIntf.SetState_LayerKind(I);
	}

	public static bool ScopeKindIsValid(this IPCB_Rule pcb_ruleIntf, TScopeKind argScopeKind)
	{
		// The scope kind is sent as its int value.
		int I = (int)argScopeKind;
		return pcb_ruleIntf.ScopeKindIsValid(I);
	}

	public static bool Scope1Includes(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP)
	{
		object I = argP;
		return pcb_ruleIntf.Scope1Includes(I);
	}

	public static bool Scope2Includes(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP)
	{
		object I = argP;
		return pcb_ruleIntf.Scope2Includes(I);
	}

	public static bool NetScopeMatches(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
	{
		// Both primitives are widened to object and passed in the order given. NetScopeMatches,
		// CheckBinaryScope and both ActualCheck helpers keep that order.
		object I = argP1;
		object J = argP2;
		return pcb_ruleIntf.NetScopeMatches(I, J);
	}

	public static bool CheckBinaryScope(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
	{
		object I = argP1;
		object J = argP2;
		return pcb_ruleIntf.CheckBinaryScope(I, J);
	}

	public static bool CheckUnaryScope(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP)
	{
		object I = argP;
		return pcb_ruleIntf.CheckUnaryScope(I);
	}

	public static IPCB_Violation ActualCheck(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
	{
		object I = argP1;
		object J = argP2;
		// The result is narrowed to IPCB_Violation with `as`, so null or another type comes back
		// as null. ActualCheck_1 instead returns the interface's bool and passes the violations
		// list as object.
		return pcb_ruleIntf.Internal_ActualCheck(I, J) as IPCB_Violation;
	}

	public static bool ActualCheck_1(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2, IInterfaceList argViolations)
	{
		object I = argP1;
		object J = argP2;
		object Q = argViolations;
		return pcb_ruleIntf.ActualCheck_1(I, J, Q);
	}

	public static string GetState_ViolationDescriptorString(this IPCB_Rule pcb_ruleIntf, IPCB_Violation argV)
	{
		object I = argV;
		return pcb_ruleIntf.GetState_ViolationDescriptorString(I);
	}

}

public static class IPCB_ContourMakerHelper
{
	public static IPCB_GeometricPolygon MakeContour(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Primitive argPrim, int argExpansion, TV6_Layer argLayer)
	{
		// Each MakeContour variant takes one primitive type, widens it to object, sends the layer
		// as its int value and argExpansion unchanged, then narrows the result to
		// IPCB_GeometricPolygon. The variant number picks the matching Internal_MakeContour
		// member.
		object I = argPrim;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_1(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Track argTrack, int argExpansion, TV6_Layer argLayer)
	{
		object I = argTrack;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_1(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_2(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Pad argPad, int argExpansion, TV6_Layer argLayer)
	{
		object I = argPad;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_2(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_3(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Fill argFill, int argExpansion, TV6_Layer argLayer)
	{
		object I = argFill;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_3(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_4(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Via argVia, int argExpansion, TV6_Layer argLayer)
	{
		object I = argVia;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_4(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_5(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Arc argArc, int argExpansion, TV6_Layer argLayer)
	{
		object I = argArc;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_5(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_6(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Region argRegion, int argExpansion, TV6_Layer argLayer)
	{
		object I = argRegion;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_6(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_7(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Text argText, int argExpansion, TV6_Layer argLayer)
	{
		object I = argText;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_7(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_8(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Polygon argPoly, int argExpansion, TV6_Layer argLayer)
	{
		object I = argPoly;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_8(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static IPCB_GeometricPolygon MakeContour_9(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_SplitPlane argSplitPlane, int argExpansion, TV6_Layer argLayer)
	{
		object I = argSplitPlane;
		int J = (int)argLayer;
		return pcb_contourmakerIntf.Internal_MakeContour_9(I, argExpansion, J) as IPCB_GeometricPolygon;
	}

	public static void MakeContour_AddSquare(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Contour argContour, int argXc, int argYc, int argxSize, int argySize, int argExpansion)
	{
		// The contour is widened to object, and the five int arguments are passed as given with no
		// checks here.
		object I = argContour;
		pcb_contourmakerIntf.MakeContour_AddSquare(I, argXc, argYc, argxSize, argySize, argExpansion);
	}

	public static void MakeContour_AddSlot(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Contour argContour, int argXc, int argYc, int argxSize, int argySize, int argExpansion)
	{
		object I = argContour;
		pcb_contourmakerIntf.MakeContour_AddSlot(I, argXc, argYc, argxSize, argySize, argExpansion);
	}

	public static void AddArcToContour(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Contour argContour, double argStartAngle, double argEndAngle, int argcx, int argcy, int argRadius, bool argClockwise)
	{
		// Angles are passed as doubles, and the coordinates, radius and direction flag go through
		// unchanged; the angles are not normalised here.
		object I = argContour;
		pcb_contourmakerIntf.AddArcToContour(I, argStartAngle, argEndAngle, argcx, argcy, argRadius, argClockwise);
	}

}

}

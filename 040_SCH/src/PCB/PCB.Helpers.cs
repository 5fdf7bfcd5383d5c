/*
 * Extension methods that put strongly typed signatures over PCB, layer-stack and wirebond
 * interfaces whose own members take base-interface parameters, return plain object, or carry enums
 * as int. Each helper forwards exactly one call. Typed arguments are first assigned to a local of
 * the broader interface type. Object results are narrowed with as, which yields null instead of
 * throwing when the type does not match. Layer, cache and value results are wrapped in new
 * instances of classes such as V7_LayerBase, and enum values are cast to and from int in both
 * directions. No helper keeps state between calls, and none enforces an order of calls, such as
 * pairing BeginModify with EndModify.
 */
using PCB;
using System;
using System.Collections.Generic;

namespace PCB;

/// <summary>
/// Wrappers for IPCB_SharedUnion. Layer arguments go down as IV7_Layer and primitive arguments as
/// IEmbeddedObject; every other argument and every bool result passes through unchanged.
/// </summary>
public static class IPCB_SharedUnionHelper
{
    /// <summary>
    /// This method is used to return the "parent" Primitive of a Shared Union Object. Plus it does the conversion as well.
    /// </summary>
    public static IPCB_Primitive GetState_OwnerPrimitive(this IPCB_SharedUnion pcb_sharedunionIntf)
    {
        // If the owner is not an IPCB_Primitive, as gives null rather than an exception, so
        // callers must test the result before using it.
        return pcb_sharedunionIntf.Internal_GetState_OwnerPrimitive() as IPCB_Primitive;
    }

    /// <summary>
    /// This method is used to push a Primitive into a Shared Union Object
    /// </summary>
    public static void SetState_OwnerPrimitive(this IPCB_SharedUnion pcb_sharedunionIntf, IPCB_Primitive argValue)
    {
        // Typing the local as IEmbeddedObject makes the call bind to the interface's own member.
        // Instance members win over extension methods, so this does not recurse back into the
        // extension.
        IEmbeddedObject argValue1;
        argValue1 = argValue;
        pcb_sharedunionIntf.SetState_OwnerPrimitive(argValue1);
        return ;
    }

    /// <summary>
    /// This method is used to return a list of Primitives in a Shared Union Object.
    /// </summary>
    public static IPCB_PrimitiveList GetState_Primitives(this IPCB_SharedUnion pcb_sharedunionIntf)
    {
        // The result is null when the returned object is not an IPCB_PrimitiveList, which includes
        // the case where the interface returns null.
        return pcb_sharedunionIntf.Internal_GetState_Primitives() as IPCB_PrimitiveList;
    }

    /// <summary>
    /// Only the layer argument is converted. The interface's bool result is returned as is.
    /// </summary>
    public static bool GetState_PrimitiveLockOnLayer(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer)
    {
        // V7_LayerBase reaches the interface as IV7_Layer through this implicit reference
        // conversion. The same widen-then-call pattern repeats in every layer-taking helper in
        // this document.
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_sharedunionIntf.GetState_PrimitiveLockOnLayer(argLayer1);
    }

    public static bool GetState_LayerIsVisible(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_sharedunionIntf.GetState_LayerIsVisible(argLayer1);
    }

    /// <summary>
    /// argValue is forwarded unchanged together with the widened layer.
    /// </summary>
    public static void SetState_LayerIsVisible(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer, bool argValue)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_sharedunionIntf.SetState_LayerIsVisible(argLayer1, argValue);
        return ;
    }

    /// <summary>
    /// The interface hands back a plain object. It is narrowed to IV7_Layer, and the result, null
    /// included, is wrapped in V7_LayerBase.
    /// </summary>
    public static V7_LayerBase GetState_ActiveLayer(this IPCB_SharedUnion pcb_sharedunionIntf)
    {
        object temp_returnedObj;
        IV7_Layer temp_returnedObj1;
        temp_returnedObj = pcb_sharedunionIntf.Internal_GetState_ActiveLayer();
        temp_returnedObj1 = temp_returnedObj as IV7_Layer;
        // A new wrapper is built on every call, so two calls return distinct instances even for
        // the same layer; compare their contents, not their references.
        return new V7_LayerBase(temp_returnedObj1);
    }

    /// <summary>
    /// argDoPushState is forwarded unchanged. Nothing here checks that EndModify or CancelModify is
    /// later called for the same primitive.
    /// </summary>
    public static void BeginModify(this IPCB_SharedUnion pcb_sharedunionIntf, bool argDoPushState, IPCB_Primitive argPrimitive)
    {
        IEmbeddedObject argPrimitive1;
        argPrimitive1 = argPrimitive;
        pcb_sharedunionIntf.BeginModify(argDoPushState, argPrimitive1);
        return ;
    }

    /// <summary>
    /// Only the primitive is widened before the call is forwarded.
    /// </summary>
    public static void EndModify(this IPCB_SharedUnion pcb_sharedunionIntf, IPCB_Primitive argPrimitive)
    {
        IEmbeddedObject argPrimitive1;
        argPrimitive1 = argPrimitive;
        pcb_sharedunionIntf.EndModify(argPrimitive1);
        return ;
    }

    /// <summary>
    /// argDoPopState is forwarded unchanged, alongside the primitive widened to IEmbeddedObject.
    /// </summary>
    public static void CancelModify(this IPCB_SharedUnion pcb_sharedunionIntf, bool argDoPopState, IPCB_Primitive argPrimitive)
    {
        IEmbeddedObject argPrimitive1;
        argPrimitive1 = argPrimitive;
        pcb_sharedunionIntf.CancelModify(argDoPopState, argPrimitive1);
        return ;
    }

    /// <summary>
    /// The copy comes back as a plain object. A result that is not an IPCB_SharedUnion becomes null
    /// here.
    /// </summary>
    public static IPCB_SharedUnion Replicate(this IPCB_SharedUnion pcb_sharedunionIntf)
    {
        return pcb_sharedunionIntf.Internal_Replicate() as IPCB_SharedUnion;
    }

    /// <summary>
    /// LinkPrimitive and UnLinkPrimitive below mirror each other; both widen the primitive to
    /// IEmbeddedObject and add no checks for primitives that are already linked or not linked.
    /// </summary>
    public static void LinkPrimitive(this IPCB_SharedUnion pcb_sharedunionIntf, IPCB_Primitive argValue)
    {
        IEmbeddedObject argValue1;
        argValue1 = argValue;
        pcb_sharedunionIntf.LinkPrimitive(argValue1);
        return ;
    }

    public static void UnLinkPrimitive(this IPCB_SharedUnion pcb_sharedunionIntf, IPCB_Primitive argValue)
    {
        IEmbeddedObject argValue1;
        argValue1 = argValue;
        pcb_sharedunionIntf.UnLinkPrimitive(argValue1);
        return ;
    }

    /// <summary>
    /// HidePrimitivesOnLayer and ShowPrimitivesOnLayer below differ only in the interface member
    /// they call.
    /// </summary>
    public static void HidePrimitivesOnLayer(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_sharedunionIntf.HidePrimitivesOnLayer(argLayer1);
        return ;
    }

    public static void ShowPrimitivesOnLayer(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_sharedunionIntf.ShowPrimitivesOnLayer(argLayer1);
        return ;
    }

    /// <summary>
    /// Only the layer is converted before forwarding.
    /// </summary>
    public static void EditPrimitiveOnLayer(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_sharedunionIntf.EditPrimitiveOnLayer(argLayer1);
        return ;
    }

    /// <summary>
    /// Takes a primitive, not a layer, and widens it to IEmbeddedObject.
    /// </summary>
    public static void ClearPrimitive(this IPCB_SharedUnion pcb_sharedunionIntf, IPCB_Primitive argPrimitive)
    {
        IEmbeddedObject argPrimitive1;
        argPrimitive1 = argPrimitive;
        pcb_sharedunionIntf.ClearPrimitive(argPrimitive1);
        return ;
    }

    /// <summary>
    /// The name is used exactly as the interface spells it. Only the layer argument is converted.
    /// </summary>
    public static void ResetTransormToLastStateOnLayer(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_sharedunionIntf.ResetTransormToLastStateOnLayer(argLayer1);
        return ;
    }

    /// <summary>
    /// argX and argY are forwarded as ints with no scaling or range check. For example, (100, -50)
    /// reaches the interface as 100 and -50.
    /// </summary>
    public static void MoveByXYPrimitivesOnLayer(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer, int argX, int argY)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_sharedunionIntf.MoveByXYPrimitivesOnLayer(argLayer1, argX, argY);
        return ;
    }

    /// <summary>
    /// argRotation goes through as a double with no normalisation, so 450 is forwarded as 450, not
    /// 90. The centre (argX, argY) is passed unchanged.
    /// </summary>
    public static void RotateAroundXYPrimitivesOnLayer(this IPCB_SharedUnion pcb_sharedunionIntf, V7_LayerBase argLayer, int argX, int argY, double argRotation)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_sharedunionIntf.RotateAroundXYPrimitivesOnLayer(argLayer1, argX, argY, argRotation);
        return ;
    }
}

/// <summary>
/// Wrappers that give IPCB_PrimitiveGroups list-typed access. The interface itself works with
/// IObjectAPI and plain object.
/// </summary>
public static class IPCB_PrimitiveGroupsHelper
{
    /// <summary>
    /// argIndex is forwarded without a bounds check, so the range rules are the interface's. A
    /// non-list result becomes null.
    /// </summary>
    public static IPCB_PrimitiveList Get(this IPCB_PrimitiveGroups pcb_primitivegroupsIntf, int argIndex)
    {
        return pcb_primitivegroupsIntf.Internal_Get(argIndex) as IPCB_PrimitiveList;
    }

    /// <summary>
    /// The typed list is widened to IObjectAPI so that the interface's own Add is chosen.
    /// </summary>
    public static void Add(this IPCB_PrimitiveGroups pcb_primitivegroupsIntf, IPCB_PrimitiveList argPrimList)
    {
        IObjectAPI argPrimList1;
        argPrimList1 = argPrimList;
        pcb_primitivegroupsIntf.Add(argPrimList1);
        return ;
    }
}

/// <summary>
/// Wrappers for IPCB_ConnectivityGraph. Net and primitive arguments are widened, and list and group
/// results are narrowed with as.
/// </summary>
public static class IPCB_ConnectivityGraphHelper
{
    /// <summary>
    /// The net is passed as IObjectAPI; nothing is returned.
    /// </summary>
    public static void RebuildNet(this IPCB_ConnectivityGraph pcb_connectivitygraphIntf, IPCB_Net argNet)
    {
        IObjectAPI argNet1;
        argNet1 = argNet;
        pcb_connectivitygraphIntf.RebuildNet(argNet1);
        return ;
    }

    /// <summary>
    /// Returns null when the interface's result is not an IPCB_PrimitiveGroups.
    /// </summary>
    public static IPCB_PrimitiveGroups GetConnectedPrimitives(this IPCB_ConnectivityGraph pcb_connectivitygraphIntf)
    {
        return pcb_connectivitygraphIntf.Internal_GetConnectedPrimitives() as IPCB_PrimitiveGroups;
    }

    /// <summary>
    /// Each endpoint is widened separately, and the from/to order is kept in the forwarded call.
    /// </summary>
    public static IPCB_PrimitiveList FindShortestPath(this IPCB_ConnectivityGraph pcb_connectivitygraphIntf, IPCB_Primitive argFromPrimitive, IPCB_Primitive argToPrimitive)
    {
        IEmbeddedObject argFromPrimitive1;
        argFromPrimitive1 = argFromPrimitive;
        IEmbeddedObject argToPrimitive1;
        argToPrimitive1 = argToPrimitive;
        // A path result that is not an IPCB_PrimitiveList becomes null instead of throwing.
        return pcb_connectivitygraphIntf.Internal_FindShortestPath(argFromPrimitive1, argToPrimitive1) as IPCB_PrimitiveList;
    }

    /// <summary>
    /// Takes one list of primitives, widened to IObjectAPI, instead of two endpoints, and returns
    /// the result narrowed in the same way.
    /// </summary>
    public static IPCB_PrimitiveList FindShortestPath2(this IPCB_ConnectivityGraph pcb_connectivitygraphIntf, IPCB_PrimitiveList argForPrimitives)
    {
        IObjectAPI argForPrimitives1;
        argForPrimitives1 = argForPrimitives;
        return pcb_connectivitygraphIntf.Internal_FindShortestPath2(argForPrimitives1) as IPCB_PrimitiveList;
    }
}

/// <summary>
/// Converts the integer copper side reported by IPCB_SingleLayerMode into the TCopperSide enum.
/// </summary>
public static class IPCB_SingleLayerModeHelper
{
    public static TCopperSide GetState_CopperSide(this IPCB_SingleLayerMode pcb_singlelayermodeIntf)
    {
        int temp_Result;
        temp_Result = pcb_singlelayermodeIntf.Internal_GetState_CopperSide();
        // An int to enum cast does not validate. For example, 7 with no matching member comes back
        // as (TCopperSide)7 rather than failing.
        return (TCopperSide)(TCopperSide)temp_Result;
    }
}

/// <summary>
/// Unlike most lists here, items travel as the class CounterHoleDiameterOnDepth. They are widened
/// to ICounterHoleDiameterOnDepth on the way in and wrapped again on the way out.
/// </summary>
public static class IPCB_CounterHoleDiameterOnDepthListHelper
{
    /// <summary>
    /// The int from the interface's Add is returned unchanged.
    /// </summary>
    public static int Add(this IPCB_CounterHoleDiameterOnDepthList pcb_counterholediameterondepthlistIntf, CounterHoleDiameterOnDepth argItem)
    {
        ICounterHoleDiameterOnDepth argItem1;
        argItem1 = argItem;
        int temp_Result;
        temp_Result = pcb_counterholediameterondepthlistIntf.Add(argItem1);
        return (int)temp_Result;
    }

    /// <summary>
    /// Each call wraps the narrowed item in a new CounterHoleDiameterOnDepth, null included, so
    /// repeated calls for one index return distinct wrapper objects.
    /// </summary>
    public static CounterHoleDiameterOnDepth Get(this IPCB_CounterHoleDiameterOnDepthList pcb_counterholediameterondepthlistIntf, int argIndex)
    {
        ICounterHoleDiameterOnDepth temp_returnedObj1;
        temp_returnedObj1 = pcb_counterholediameterondepthlistIntf.Internal_Get(argIndex) as ICounterHoleDiameterOnDepth;
        return new CounterHoleDiameterOnDepth(temp_returnedObj1);
    }
}

/// <summary>
/// Wrappers for IPCB_CounterHoleParamsList. Items are widened to IRobustAPI, other lists to
/// IObjectAPI, and results are narrowed with as.
/// </summary>
public static class IPCB_CounterHoleParamsListHelper
{
    /// <summary>
    /// The params object is passed as IRobustAPI; nothing is returned.
    /// </summary>
    public static void Add(this IPCB_CounterHoleParamsList pcb_counterholeparamslistIntf, IPCB_CounterHoleParams argParams)
    {
        IRobustAPI argParams1;
        argParams1 = argParams;
        pcb_counterholeparamslistIntf.Add(argParams1);
        return ;
    }

    /// <summary>
    /// AddNew returns null if the newly created entry is not an IPCB_CounterHoleParams.
    /// </summary>
    public static IPCB_CounterHoleParams AddNew(this IPCB_CounterHoleParamsList pcb_counterholeparamslistIntf)
    {
        return pcb_counterholeparamslistIntf.Internal_AddNew() as IPCB_CounterHoleParams;
    }

    /// <summary>
    /// argIndex goes through unchecked, and a mismatched result becomes null.
    /// </summary>
    public static IPCB_CounterHoleParams GetParams(this IPCB_CounterHoleParamsList pcb_counterholeparamslistIntf, int argIndex)
    {
        return pcb_counterholeparamslistIntf.Internal_GetParams(argIndex) as IPCB_CounterHoleParams;
    }

    /// <summary>
    /// The other list is widened to IObjectAPI. The interface's bool is returned without further
    /// comparison here.
    /// </summary>
    public static bool IsEqual(this IPCB_CounterHoleParamsList pcb_counterholeparamslistIntf, IPCB_CounterHoleParamsList argOtherParamList)
    {
        IObjectAPI argOtherParamList1;
        argOtherParamList1 = argOtherParamList;
        bool temp_Result;
        temp_Result = pcb_counterholeparamslistIntf.IsEqual(argOtherParamList1);
        return (bool)temp_Result;
    }

    /// <summary>
    /// The copy is narrowed to IPCB_CounterHoleParamsList; a mismatch gives null.
    /// </summary>
    public static IPCB_CounterHoleParamsList Replicate(this IPCB_CounterHoleParamsList pcb_counterholeparamslistIntf)
    {
        return pcb_counterholeparamslistIntf.Internal_Replicate() as IPCB_CounterHoleParamsList;
    }
}

/// <summary>
/// A get and set pair for the params list held by a preset. The getter narrows and the setter
/// widens to IObjectAPI.
/// </summary>
public static class IPCB_CounterHoleParamsPresetHelper
{
    public static IPCB_CounterHoleParamsList GetParamList(this IPCB_CounterHoleParamsPreset pcb_counterholeparamspresetIntf)
    {
        return pcb_counterholeparamspresetIntf.Internal_GetParamList() as IPCB_CounterHoleParamsList;
    }

    /// <summary>
    /// The list is forwarded as IObjectAPI. Whether the preset keeps a reference or copies it is up
    /// to the interface.
    /// </summary>
    public static void SetParamList(this IPCB_CounterHoleParamsPreset pcb_counterholeparamspresetIntf, IPCB_CounterHoleParamsList argValue)
    {
        IObjectAPI argValue1;
        argValue1 = argValue;
        pcb_counterholeparamspresetIntf.SetParamList(argValue1);
        return ;
    }
}

/// <summary>
/// Wrappers for IPCB_CounterHoleParamsPresetList, following the same widen and narrow pattern as
/// the params list above.
/// </summary>
public static class IPCB_CounterHoleParamsPresetListHelper
{
    public static void Add(this IPCB_CounterHoleParamsPresetList pcb_counterholeparamspresetlistIntf, IPCB_CounterHoleParamsPreset argPreset)
    {
        IRobustAPI argPreset1;
        argPreset1 = argPreset;
        pcb_counterholeparamspresetlistIntf.Add(argPreset1);
        return ;
    }

    public static IPCB_CounterHoleParamsPreset AddNew(this IPCB_CounterHoleParamsPresetList pcb_counterholeparamspresetlistIntf)
    {
        return pcb_counterholeparamspresetlistIntf.Internal_AddNew() as IPCB_CounterHoleParamsPreset;
    }

    /// <summary>
    /// argIndex is forwarded as is. A result that is not a preset becomes null.
    /// </summary>
    public static IPCB_CounterHoleParamsPreset GetPreset(this IPCB_CounterHoleParamsPresetList pcb_counterholeparamspresetlistIntf, int argIndex)
    {
        return pcb_counterholeparamspresetlistIntf.Internal_GetPreset(argIndex) as IPCB_CounterHoleParamsPreset;
    }
}

/// <summary>
/// Each creator calls one factory member and narrows its object result with as, so a factory
/// returning an unexpected type yields null instead of an exception.
/// </summary>
public static class IPCB_CounterHoleFactoryHelper
{
    public static IPCB_CounterHoleParams CreateCounterHoleParams(this IPCB_CounterHoleFactory pcb_counterholefactoryIntf)
    {
        return pcb_counterholefactoryIntf.Internal_CreateCounterHoleParams() as IPCB_CounterHoleParams;
    }

    public static IPCB_CounterHoleParamsList CreateCounterHoleParamsList(this IPCB_CounterHoleFactory pcb_counterholefactoryIntf)
    {
        return pcb_counterholefactoryIntf.Internal_CreateCounterHoleParamsList() as IPCB_CounterHoleParamsList;
    }

    public static IPCB_CounterHoleParamsPreset CreateCounterHoleParamsPreset(this IPCB_CounterHoleFactory pcb_counterholefactoryIntf)
    {
        return pcb_counterholefactoryIntf.Internal_CreateCounterHoleParamsPreset() as IPCB_CounterHoleParamsPreset;
    }

    public static IPCB_CounterHoleParamsPresetList CreateCounterHoleParamsPresetList(this IPCB_CounterHoleFactory pcb_counterholefactoryIntf)
    {
        return pcb_counterholefactoryIntf.Internal_CreateCounterHoleParamsPresetList() as IPCB_CounterHoleParamsPresetList;
    }
}

/// <summary>
/// Wrappers for IPCB_CustomShapeInfo. The shape kind is stored as an int and exposed as
/// TShapeSubKind.
/// </summary>
public static class IPCB_CustomShapeInfoHelper
{
    public static TShapeSubKind GetState_ShapeKind(this IPCB_CustomShapeInfo pcb_customshapeinfoIntf)
    {
        int temp_Result;
        temp_Result = pcb_customshapeinfoIntf.Internal_GetState_ShapeKind();
        // No range check is made. An int with no named TShapeSubKind member is returned as that
        // raw value.
        return (TShapeSubKind)(TShapeSubKind)temp_Result;
    }

    /// <summary>
    /// The inverse of the getter: the enum is cast to int, so a value set here reads back as the
    /// same TShapeSubKind.
    /// </summary>
    public static void SetState_ShapeKind(this IPCB_CustomShapeInfo pcb_customshapeinfoIntf, TShapeSubKind argValue)
    {
        int argValue1;
        argValue1 = (int)argValue;
        pcb_customshapeinfoIntf.SetState_ShapeKind(argValue1);
        return ;
    }

    /// <summary>
    /// The receiver is the source and argDest the destination. argDest is widened to IRobustAPI
    /// before the call.
    /// </summary>
    public static void CopyTo(this IPCB_CustomShapeInfo pcb_customshapeinfoIntf, IPCB_CustomShapeInfo argDest)
    {
        IRobustAPI argDest1;
        argDest1 = argDest;
        pcb_customshapeinfoIntf.CopyTo(argDest1);
        return ;
    }
}
/// <summary>
/// Wrappers for IPCB_Pad4. Most take a V7_LayerBase, and the layer getters wrap their result in a
/// new V7_LayerBase.
/// </summary>
public static class IPCB_Pad4Helper
{
    /// <summary>
    /// The hole size comes back as the interface's int, with no unit conversion here.
    /// </summary>
    public static int GetProperty_HoleSizeOnLayer(this IPCB_Pad4 pcb_pad4Intf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_pad4Intf.GetProperty_HoleSizeOnLayer(argLayer1);
    }

    public static void UpdatePadStructureOnLayer(this IPCB_Pad4 pcb_pad4Intf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_pad4Intf.UpdatePadStructureOnLayer(argLayer1);
        return ;
    }

    /// <summary>
    /// GetState_TopLayer and GetState_BottomLayer below share one pattern: object, then as
    /// IV7_Layer, then a new V7_LayerBase on every call.
    /// </summary>
    public static V7_LayerBase GetState_TopLayer(this IPCB_Pad4 pcb_pad4Intf)
    {
        object temp_returnedObj;
        IV7_Layer temp_returnedObj1;
        temp_returnedObj = pcb_pad4Intf.Internal_GetState_TopLayer();
        temp_returnedObj1 = temp_returnedObj as IV7_Layer;
        return new V7_LayerBase(temp_returnedObj1);
    }

    public static V7_LayerBase GetState_BottomLayer(this IPCB_Pad4 pcb_pad4Intf)
    {
        object temp_returnedObj;
        IV7_Layer temp_returnedObj1;
        temp_returnedObj = pcb_pad4Intf.Internal_GetState_BottomLayer();
        temp_returnedObj1 = temp_returnedObj as IV7_Layer;
        return new V7_LayerBase(temp_returnedObj1);
    }

    /// <summary>
    /// Both the source layer and the expansion are in/out ref parameters. The interface can replace
    /// either, and the replacements are written back to the caller's variables.
    /// </summary>
    public static bool GetSourceLayerAndExpansion(this IPCB_Pad4 pcb_pad4Intf, V7_LayerBase argLayer, ref V7_LayerBase argSourceLayer, ref int argExpansion)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        IV7_Layer argSourceLayer1;
        // A ref argument must match the parameter type exactly. The V7_LayerBase is therefore
        // copied into an IV7_Layer local that is passed by ref.
        argSourceLayer1 = argSourceLayer;
        bool temp_Result;
        // argExpansion already has the exact type, so it is passed by ref directly and any change
        // reaches the caller without a copy.
        temp_Result = pcb_pad4Intf.GetSourceLayerAndExpansion(argLayer1, ref argSourceLayer1, ref argExpansion);
        // The interface may hand back any IV7_Layer, or null. Both fail this test and get wrapped,
        // so the caller never receives null in argSourceLayer.
        if (!(argSourceLayer1 is V7_LayerBase))
        {
            argSourceLayer1 = new V7_LayerBase(argSourceLayer1);
        }
        // After the wrapping step the local always holds a V7_LayerBase, so this cast cannot fail.
        argSourceLayer = (V7_LayerBase)argSourceLayer1;
        return (bool)temp_Result;
    }

    /// <summary>
    /// Only the layer is converted; the pad change itself happens in the interface.
    /// </summary>
    public static void TransformFingerToCorner(this IPCB_Pad4 pcb_pad4Intf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_pad4Intf.TransformFingerToCorner(argLayer1);
        return ;
    }

    /// <summary>
    /// The custom-shape primitive is widened to IEmbeddedObject before it is linked.
    /// </summary>
    public static void LinkCustomShape(this IPCB_Pad4 pcb_pad4Intf, IPCB_Primitive argPrimitive)
    {
        IEmbeddedObject argPrimitive1;
        argPrimitive1 = argPrimitive;
        pcb_pad4Intf.LinkCustomShape(argPrimitive1);
        return ;
    }

    /// <summary>
    /// Forwards the layer only; nothing is returned.
    /// </summary>
    public static void UpdateSizeForRoundedAndChamferedShapes(this IPCB_Pad4 pcb_pad4Intf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_pad4Intf.UpdateSizeForRoundedAndChamferedShapes(argLayer1);
        return ;
    }
}

/// <summary>
/// Wrappers for IPCB_CustomPadShape in which every member is keyed by a layer, so each one starts
/// by widening V7_LayerBase to IV7_Layer.
/// </summary>
public static class IPCB_CustomPadShapeHelper
{
    /// <summary>
    /// A shape that is missing or not an IPCB_Primitive comes back as null.
    /// </summary>
    public static IPCB_Primitive GetProperty_CustomShape(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_custompadshapeIntf.Internal_GetProperty_CustomShape(argLayer1) as IPCB_Primitive;
    }

    /// <summary>
    /// The layer and the shape are widened independently, and their order is kept in the forwarded
    /// call.
    /// </summary>
    public static void SetProperty_CustomShape(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer, IPCB_Primitive argShape)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        IEmbeddedObject argShape1;
        argShape1 = argShape;
        pcb_custompadshapeIntf.SetProperty_CustomShape(argLayer1, argShape1);
        return ;
    }

    /// <summary>
    /// Narrowed to IPCB_Region; a result of any other type becomes null.
    /// </summary>
    public static IPCB_Region GetState_RegionShapeOnLayer(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_custompadshapeIntf.Internal_GetState_RegionShapeOnLayer(argLayer1) as IPCB_Region;
    }

    /// <summary>
    /// Per-layer shape kind arrives as an int and is cast to TShapeSubKind without validation.
    /// </summary>
    public static TShapeSubKind GetProperty_CustomShapeKind(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        int temp_Result;
        temp_Result = pcb_custompadshapeIntf.Internal_GetProperty_CustomShapeKind(argLayer1);
        return (TShapeSubKind)(TShapeSubKind)temp_Result;
    }

    /// <summary>
    /// The enum goes down as int, matching the int the getter reads back for the same layer.
    /// </summary>
    public static void SetProperty_CustomShapeKind(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer, TShapeSubKind argValue)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        int argValue1;
        argValue1 = (int)argValue;
        pcb_custompadshapeIntf.SetProperty_CustomShapeKind(argLayer1, argValue1);
        return ;
    }

    /// <summary>
    /// Returns null if the interface result is not an IPCB_CustomShapeInfo.
    /// </summary>
    public static IPCB_CustomShapeInfo GetState_CustomShapeInfo(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_custompadshapeIntf.Internal_GetState_CustomShapeInfo(argLayer1) as IPCB_CustomShapeInfo;
    }

    public static void EditShapeOnLayer(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_custompadshapeIntf.EditShapeOnLayer(argLayer1);
        return ;
    }

    /// <summary>
    /// Any result that is not a primitive is turned into null by as.
    /// </summary>
    public static IPCB_Primitive GetState_ExtractedPrimitiveOnLayer(this IPCB_CustomPadShape pcb_custompadshapeIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_custompadshapeIntf.Internal_GetState_ExtractedPrimitiveOnLayer(argLayer1) as IPCB_Primitive;
    }
}

/// <summary>
/// Wrappers for IPCB_StackObject: a pad cache wrapped as V7_PadCache, a mode carried as int, and
/// per-layer removal flags.
/// </summary>
public static class IPCB_StackObjectHelper
{
    /// <summary>
    /// The cache arrives as object, is narrowed to IV7_PadCache, and is wrapped in a fresh
    /// V7_PadCache on every call.
    /// </summary>
    public static V7_PadCache GetState_Cache(this IPCB_StackObject pcb_stackobjectIntf)
    {
        object temp_returnedObj;
        IV7_PadCache temp_returnedObj1;
        temp_returnedObj = pcb_stackobjectIntf.Internal_GetState_Cache();
        temp_returnedObj1 = temp_returnedObj as IV7_PadCache;
        return new V7_PadCache(temp_returnedObj1);
    }

    /// <summary>
    /// V7_PadCache is widened to IV7_PadCache for the interface's setter.
    /// </summary>
    public static void SetState_Cache(this IPCB_StackObject pcb_stackobjectIntf, V7_PadCache argValue)
    {
        IV7_PadCache argValue1;
        argValue1 = argValue;
        pcb_stackobjectIntf.SetState_Cache(argValue1);
        return ;
    }

    public static TPadMode GetState_Mode(this IPCB_StackObject pcb_stackobjectIntf)
    {
        int temp_Result;
        temp_Result = pcb_stackobjectIntf.Internal_GetState_Mode();
        // The mode int is cast straight to TPadMode with no range check.
        return (TPadMode)(TPadMode)temp_Result;
    }

    /// <summary>
    /// The inverse of GetState_Mode: TPadMode is sent as its int value.
    /// </summary>
    public static void SetState_Mode(this IPCB_StackObject pcb_stackobjectIntf, TPadMode argMode)
    {
        int argMode1;
        argMode1 = (int)argMode;
        pcb_stackobjectIntf.SetState_Mode(argMode1);
        return ;
    }

    /// <summary>
    /// A non-matching template link becomes null.
    /// </summary>
    public static IPCB_PadViaTemplateLink GetState_TemplateLink(this IPCB_StackObject pcb_stackobjectIntf)
    {
        return pcb_stackobjectIntf.Internal_GetState_TemplateLink() as IPCB_PadViaTemplateLink;
    }

    /// <summary>
    /// Returns null if the object is not an IPCB_LayerStack.
    /// </summary>
    public static IPCB_LayerStack GetLayerStack(this IPCB_StackObject pcb_stackobjectIntf)
    {
        return pcb_stackobjectIntf.Internal_GetLayerStack() as IPCB_LayerStack;
    }

    /// <summary>
    /// Only the layer is converted; the bool comes straight from the interface.
    /// </summary>
    public static bool GetState_IsPadRemoved(this IPCB_StackObject pcb_stackobjectIntf, V7_LayerBase argLayer)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_stackobjectIntf.GetState_IsPadRemoved(argLayer1);
    }

    /// <summary>
    /// The removal flag is forwarded unchanged for the widened layer.
    /// </summary>
    public static void SetState_IsPadRemoved(this IPCB_StackObject pcb_stackobjectIntf, V7_LayerBase argLayer, bool argValue)
    {
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        pcb_stackobjectIntf.SetState_IsPadRemoved(argLayer1, argValue);
        return ;
    }
}

/// <summary>
/// Wrappers for IPCB_Text3: copying into another text and reading a bounds rectangle as CoordRect.
/// </summary>
public static class IPCB_Text3Helper
{
    /// <summary>
    /// The target text is widened to IEmbeddedObject and the copy mode enum is sent as int. The
    /// receiver is the source of the copy.
    /// </summary>
    public static void CopyTo(this IPCB_Text3 pcb_text3Intf, IPCB_Text argP, TCopyMode argCopyMode)
    {
        IEmbeddedObject argP1;
        argP1 = argP;
        int argCopyMode1;
        argCopyMode1 = (int)argCopyMode;
        pcb_text3Intf.CopyTo(argP1, argCopyMode1);
        return ;
    }

    /// <summary>
    /// The rectangle is narrowed to ICoordRect and wrapped in a new CoordRect each call, null
    /// included.
    /// </summary>
    public static CoordRect GetActualTextBr(this IPCB_Text3 pcb_text3Intf)
    {
        ICoordRect temp_returnedObj1;
        temp_returnedObj1 = pcb_text3Intf.Internal_GetActualTextBr() as ICoordRect;
        return new CoordRect(temp_returnedObj1);
    }
}

/// <summary>
/// Lookups into IPCB_DesignVariants by current selection, index, name or ID. Each narrows the
/// result, and none checks in advance whether a match exists.
/// </summary>
public static class IPCB_DesignVariantsHelper
{
    public static IPCB_DesignVariant GetCurrent(this IPCB_DesignVariants pcb_designvariantsIntf)
    {
        return pcb_designvariantsIntf.Internal_GetCurrent() as IPCB_DesignVariant;
    }

    public static IPCB_DesignVariant GetDesignVariant(this IPCB_DesignVariants pcb_designvariantsIntf, int argIndex)
    {
        return pcb_designvariantsIntf.Internal_GetDesignVariant(argIndex) as IPCB_DesignVariant;
    }

    /// <summary>
    /// The name is forwarded exactly as given, with no trimming or case folding here.
    /// </summary>
    public static IPCB_DesignVariant GetDesignVariantByName(this IPCB_DesignVariants pcb_designvariantsIntf, string argVariantName)
    {
        return pcb_designvariantsIntf.Internal_GetDesignVariantByName(argVariantName) as IPCB_DesignVariant;
    }

    /// <summary>
    /// The ID string goes through unchanged; a result that is not an IPCB_DesignVariant becomes
    /// null.
    /// </summary>
    public static IPCB_DesignVariant GetDesignVariantByID(this IPCB_DesignVariants pcb_designvariantsIntf, string argVariantID)
    {
        return pcb_designvariantsIntf.Internal_GetDesignVariantByID(argVariantID) as IPCB_DesignVariant;
    }
}

/// <summary>
/// Wrappers for IPCB_BoardEx3 covering mesh objects, board snapshots, revision info and
/// connectivity graphs.
/// </summary>
public static class IPCB_BoardEx3Helper
{
    /// <summary>
    /// The mesh object is widened to IEmbeddedObject, and the interface's int result is returned
    /// unchanged.
    /// </summary>
    public static int AddMeshObject(this IPCB_BoardEx3 pcb_boardex3Intf, IPCB_MeshObject argMeshObject)
    {
        IEmbeddedObject argMeshObject1;
        argMeshObject1 = argMeshObject;
        return pcb_boardex3Intf.AddMeshObject(argMeshObject1);
    }

    /// <summary>
    /// Both the mesh object and the layer are widened; the interface's int result is passed back.
    /// </summary>
    public static int AddMeshObjectToLayer(this IPCB_BoardEx3 pcb_boardex3Intf, IPCB_MeshObject argMeshObject, V7_LayerBase argLayer)
    {
        IEmbeddedObject argMeshObject1;
        argMeshObject1 = argMeshObject;
        IV7_Layer argLayer1;
        argLayer1 = argLayer;
        return pcb_boardex3Intf.AddMeshObjectToLayer(argMeshObject1, argLayer1);
    }

    /// <summary>
    /// GetBaseVCSBoard and GetLastRemoteBoard below both narrow an object result to IPCB_Board,
    /// giving null on a mismatch.
    /// </summary>
    public static IPCB_Board GetBaseVCSBoard(this IPCB_BoardEx3 pcb_boardex3Intf)
    {
        return pcb_boardex3Intf.Internal_GetBaseVCSBoard() as IPCB_Board;
    }

    public static IPCB_Board GetLastRemoteBoard(this IPCB_BoardEx3 pcb_boardex3Intf)
    {
        return pcb_boardex3Intf.Internal_GetLastRemoteBoard() as IPCB_Board;
    }

    /// <summary>
    /// Revision info is narrowed to IVcsBoardRevisionInfo and wrapped in a new VcsBoardRevisionInfo
    /// on every call.
    /// </summary>
    public static VcsBoardRevisionInfo GetLastRemoteBoardRevisionInfo(this IPCB_BoardEx3 pcb_boardex3Intf)
    {
        IVcsBoardRevisionInfo temp_returnedObj1;
        temp_returnedObj1 = pcb_boardex3Intf.Internal_GetLastRemoteBoardRevisionInfo() as IVcsBoardRevisionInfo;
        return new VcsBoardRevisionInfo(temp_returnedObj1);
    }

    /// <summary>
    /// Reads the board's current graph. CreateNewConnectivityGraph below calls a separate interface
    /// member.
    /// </summary>
    public static IPCB_ConnectivityGraph GetCurrentConnectivityGraph(this IPCB_BoardEx3 pcb_boardex3Intf)
    {
        return pcb_boardex3Intf.Internal_GetCurrentConnectivityGraph() as IPCB_ConnectivityGraph;
    }

    public static IPCB_ConnectivityGraph CreateNewConnectivityGraph(this IPCB_BoardEx3 pcb_boardex3Intf)
    {
        return pcb_boardex3Intf.Internal_CreateNewConnectivityGraph() as IPCB_ConnectivityGraph;
    }

    /// <summary>
    /// The revision string is forwarded unchanged, and the result is wrapped just as in
    /// GetLastRemoteBoardRevisionInfo.
    /// </summary>
    public static VcsBoardRevisionInfo GetRemoteBoardRevisionInfo(this IPCB_BoardEx3 pcb_boardex3Intf, string argRevision)
    {
        IVcsBoardRevisionInfo temp_returnedObj1;
        temp_returnedObj1 = pcb_boardex3Intf.Internal_GetRemoteBoardRevisionInfo(argRevision) as IVcsBoardRevisionInfo;
        return new VcsBoardRevisionInfo(temp_returnedObj1);
    }
}

/// <summary>
/// Getter and setter pairs for ILsmSdkLayer2. Value objects are wrapped in new Lsm classes on each
/// get and widened to their interfaces on each set, and enums travel as int.
/// </summary>
public static class ILsmSdkLayer2Helper
{
    public static ILsmSdkLayerStack GetState_ParentStack(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        return lsmsdklayer2Intf.Internal_GetState_ParentStack() as ILsmSdkLayerStack;
    }

    /// <summary>
    /// Thickness is narrowed to ILsmSdkLengthValue and wrapped in a fresh LsmSdkLengthValue.
    /// </summary>
    public static LsmSdkLengthValue GetState_Thickness(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        ILsmSdkLengthValue temp_returnedObj1;
        temp_returnedObj1 = lsmsdklayer2Intf.Internal_GetState_Thickness() as ILsmSdkLengthValue;
        return new LsmSdkLengthValue(temp_returnedObj1);
    }

    public static void SetState_Thickness(this ILsmSdkLayer2 lsmsdklayer2Intf, LsmSdkLengthValue argValue)
    {
        ILsmSdkLengthValue argValue1;
        argValue1 = argValue;
        lsmsdklayer2Intf.SetState_Thickness(argValue1);
        return ;
    }

    /// <summary>
    /// The dielectric constant uses LsmSdkNullableDouble, so the wrapper is created even when the
    /// underlying value may be empty.
    /// </summary>
    public static LsmSdkNullableDouble GetState_DielectricConstant(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        ILsmSdkNullableDouble temp_returnedObj1;
        temp_returnedObj1 = lsmsdklayer2Intf.Internal_GetState_DielectricConstant() as ILsmSdkNullableDouble;
        return new LsmSdkNullableDouble(temp_returnedObj1);
    }

    public static void SetState_DielectricConstant(this ILsmSdkLayer2 lsmsdklayer2Intf, LsmSdkNullableDouble argValue)
    {
        ILsmSdkNullableDouble argValue1;
        argValue1 = argValue;
        lsmsdklayer2Intf.SetState_DielectricConstant(argValue1);
        return ;
    }

    /// <summary>
    /// Loss tangent uses the same nullable-double wrapping as the dielectric constant.
    /// </summary>
    public static LsmSdkNullableDouble GetState_LossTangent(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        ILsmSdkNullableDouble temp_returnedObj1;
        temp_returnedObj1 = lsmsdklayer2Intf.Internal_GetState_LossTangent() as ILsmSdkNullableDouble;
        return new LsmSdkNullableDouble(temp_returnedObj1);
    }

    public static void SetState_LossTangent(this ILsmSdkLayer2 lsmsdklayer2Intf, LsmSdkNullableDouble argValue)
    {
        ILsmSdkNullableDouble argValue1;
        argValue1 = argValue;
        lsmsdklayer2Intf.SetState_LossTangent(argValue1);
        return ;
    }

    /// <summary>
    /// The coverlay expansion and pull-back distance pairs below follow the same length-value
    /// pattern as thickness.
    /// </summary>
    public static LsmSdkLengthValue GetState_CoverlayExpansion(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        ILsmSdkLengthValue temp_returnedObj1;
        temp_returnedObj1 = lsmsdklayer2Intf.Internal_GetState_CoverlayExpansion() as ILsmSdkLengthValue;
        return new LsmSdkLengthValue(temp_returnedObj1);
    }

    public static void SetState_CoverlayExpansion(this ILsmSdkLayer2 lsmsdklayer2Intf, LsmSdkLengthValue argValue)
    {
        ILsmSdkLengthValue argValue1;
        argValue1 = argValue;
        lsmsdklayer2Intf.SetState_CoverlayExpansion(argValue1);
        return ;
    }

    public static LsmSdkLengthValue GetState_PullBackDistance(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        ILsmSdkLengthValue temp_returnedObj1;
        temp_returnedObj1 = lsmsdklayer2Intf.Internal_GetState_PullBackDistance() as ILsmSdkLengthValue;
        return new LsmSdkLengthValue(temp_returnedObj1);
    }

    public static void SetState_PullBackDistance(this ILsmSdkLayer2 lsmsdklayer2Intf, LsmSdkLengthValue argValue)
    {
        ILsmSdkLengthValue argValue1;
        argValue1 = argValue;
        lsmsdklayer2Intf.SetState_PullBackDistance(argValue1);
        return ;
    }

    /// <summary>
    /// The orientation int is cast to TLsmSdkCopperOrientation without checking that the value is
    /// defined.
    /// </summary>
    public static TLsmSdkCopperOrientation GetState_CopperOrientation(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        int temp_Result;
        temp_Result = lsmsdklayer2Intf.Internal_GetState_CopperOrientation();
        return (TLsmSdkCopperOrientation)(TLsmSdkCopperOrientation)temp_Result;
    }

    /// <summary>
    /// Enum to int for the setter; the getter above performs the reverse cast.
    /// </summary>
    public static void SetState_CopperOrientation(this ILsmSdkLayer2 lsmsdklayer2Intf, TLsmSdkCopperOrientation argValue)
    {
        int argValue1;
        argValue1 = (int)argValue;
        lsmsdklayer2Intf.SetState_CopperOrientation(argValue1);
        return ;
    }

    /// <summary>
    /// The placement int is cast to TLsmSdkComponentPlacement with no validation.
    /// </summary>
    public static TLsmSdkComponentPlacement GetState_ComponentPlacement(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        int temp_Result;
        temp_Result = lsmsdklayer2Intf.Internal_GetState_ComponentPlacement();
        return (TLsmSdkComponentPlacement)(TLsmSdkComponentPlacement)temp_Result;
    }

    public static void SetState_ComponentPlacement(this ILsmSdkLayer2 lsmsdklayer2Intf, TLsmSdkComponentPlacement argValue)
    {
        int argValue1;
        argValue1 = (int)argValue;
        lsmsdklayer2Intf.SetState_ComponentPlacement(argValue1);
        return ;
    }

    /// <summary>
    /// Weight is wrapped in a new LsmSdkMassValue after narrowing to ILsmSdkMassValue.
    /// </summary>
    public static LsmSdkMassValue GetState_Weight(this ILsmSdkLayer2 lsmsdklayer2Intf)
    {
        ILsmSdkMassValue temp_returnedObj1;
        temp_returnedObj1 = lsmsdklayer2Intf.Internal_GetState_Weight() as ILsmSdkMassValue;
        return new LsmSdkMassValue(temp_returnedObj1);
    }

    public static void SetState_Weight(this ILsmSdkLayer2 lsmsdklayer2Intf, LsmSdkMassValue argValue)
    {
        ILsmSdkMassValue argValue1;
        argValue1 = argValue;
        lsmsdklayer2Intf.SetState_Weight(argValue1);
        return ;
    }
}

/// <summary>
/// Converts a drill pair's start and stop layers from object into new V7_LayerBase wrappers.
/// </summary>
public static class IDrillPairInfoHelper
{
    public static V7_LayerBase GetState_StartLayerId(this IDrillPairInfo drillpairinfoIntf)
    {
        object temp_returnedObj;
        IV7_Layer temp_returnedObj1;
        temp_returnedObj = drillpairinfoIntf.Internal_GetState_StartLayerId();
        temp_returnedObj1 = temp_returnedObj as IV7_Layer;
        return new V7_LayerBase(temp_returnedObj1);
    }

    public static V7_LayerBase GetState_StopLayerId(this IDrillPairInfo drillpairinfoIntf)
    {
        object temp_returnedObj;
        IV7_Layer temp_returnedObj1;
        temp_returnedObj = drillpairinfoIntf.Internal_GetState_StopLayerId();
        temp_returnedObj1 = temp_returnedObj as IV7_Layer;
        return new V7_LayerBase(temp_returnedObj1);
    }
}

/// <summary>
/// Wraps the layer ID, returned as object, in a new V7_LayerBase on every call.
/// </summary>
public static class ILayerInfoHelper
{
    public static V7_LayerBase GetState_ID(this ILayerInfo layerinfoIntf)
    {
        object temp_returnedObj;
        IV7_Layer temp_returnedObj1;
        temp_returnedObj = layerinfoIntf.Internal_GetState_ID();
        temp_returnedObj1 = temp_returnedObj as IV7_Layer;
        return new V7_LayerBase(temp_returnedObj1);
    }
}

/// <summary>
/// Wrappers for ILayerStackInfo covering lookups by layer number and drill number, plus a
/// membership test.
/// </summary>
public static class ILayerStackInfoHelper
{
    /// <summary>
    /// argLayerNum is forwarded unchecked. A result that is not an ILayerInfo becomes null.
    /// </summary>
    public static ILayerInfo GetLayerInfo(this ILayerStackInfo layerstackinfoIntf, int argLayerNum)
    {
        return layerstackinfoIntf.Internal_GetLayerInfo(argLayerNum) as ILayerInfo;
    }

    /// <summary>
    /// The layer info is widened to IRobustAPI, and the interface's bool is returned as is.
    /// </summary>
    public static bool IsLayerInLayerStack(this ILayerStackInfo layerstackinfoIntf, ILayerInfo argLayerInfo)
    {
        IRobustAPI argLayerInfo1;
        argLayerInfo1 = argLayerInfo;
        return layerstackinfoIntf.IsLayerInLayerStack(argLayerInfo1);
    }

    /// <summary>
    /// argDrillNum is passed straight through; a mismatched result gives null.
    /// </summary>
    public static IDrillPairInfo GetDrillPairInfo(this ILayerStackInfo layerstackinfoIntf, int argDrillNum)
    {
        return layerstackinfoIntf.Internal_GetDrillPairInfo(argDrillNum) as IDrillPairInfo;
    }
}

/// <summary>
/// Wrappers for ILayerStackProvider: stack lookup and export, with the format enum carried as int.
/// </summary>
public static class ILayerStackProviderHelper
{
    public static ILayerStackInfo GetDefaultStack(this ILayerStackProvider layerstackproviderIntf)
    {
        return layerstackproviderIntf.Internal_GetDefaultStack() as ILayerStackInfo;
    }

    public static ILayerStackInfo GetLayerStackInfo(this ILayerStackProvider layerstackproviderIntf, int argStackNum)
    {
        return layerstackproviderIntf.Internal_GetLayerStackInfo(argStackNum) as ILayerStackInfo;
    }

    /// <summary>
    /// The format goes down as int. The path and both precision values are forwarded unchanged,
    /// with no validation here.
    /// </summary>
    public static void ExportToFile(this ILayerStackProvider layerstackproviderIntf, string argPath, TLayerStackDocumentFormat argFormat, int argImperialPrecision, int argMetricPrecision)
    {
        int argFormat1;
        argFormat1 = (int)argFormat;
        layerstackproviderIntf.ExportToFile(argPath, argFormat1, argImperialPrecision, argMetricPrecision);
        return ;
    }

    /// <summary>
    /// Same conversion as ExportToFile, but the interface's string result is returned instead of
    /// being written to a path.
    /// </summary>
    public static string ExportToString(this ILayerStackProvider layerstackproviderIntf, TLayerStackDocumentFormat argFormat, int argImperialPrecision, int argMetricPrecision)
    {
        int argFormat1;
        argFormat1 = (int)argFormat;
        string temp_Result;
        temp_Result = layerstackproviderIntf.ExportToString(argFormat1, argImperialPrecision, argMetricPrecision);
        return (string)temp_Result;
    }
}

/// <summary>
/// Wrappers for IPCB_Wirebond. Each one narrows an object result, so a mismatched type yields null.
/// </summary>
public static class IPCB_WirebondHelper
{
    /// <summary>
    /// GetPrimitivesAtStart and GetPrimitivesAtEnd below call separate interface members but narrow
    /// the same way.
    /// </summary>
    public static IPCB_PrimitiveList GetPrimitivesAtStart(this IPCB_Wirebond pcb_wirebondIntf)
    {
        return pcb_wirebondIntf.Internal_GetPrimitivesAtStart() as IPCB_PrimitiveList;
    }

    public static IPCB_PrimitiveList GetPrimitivesAtEnd(this IPCB_Wirebond pcb_wirebondIntf)
    {
        return pcb_wirebondIntf.Internal_GetPrimitivesAtEnd() as IPCB_PrimitiveList;
    }

    /// <summary>
    /// The wire body is narrowed to IPCB_ComponentBody; any other type gives null.
    /// </summary>
    public static IPCB_ComponentBody GetState_WireBody(this IPCB_Wirebond pcb_wirebondIntf)
    {
        return pcb_wirebondIntf.Internal_GetState_WireBody() as IPCB_ComponentBody;
    }
}

/*
 * Queries a printed-electronics checking context through IDispatch. The two
 * ProducePrimitiveToCheck methods take a pair of primitives, return a Boolean, and hand back an
 * upper and a lower primitive through ref parameters. Layer lists and dielectrics come back as
 * untyped Object values.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IPrintedElectronics
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPrintedElectronics
{
    /// <summary>
    /// Both ref arguments are marshaled as COM interface pointers and may be replaced by the call,
    /// so pass variables rather than values you need to keep.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(520975)]
    Boolean ProducePrimitiveToCheck(Object argPrimitive1, Object argPrimitive2, [MarshalAs(UnmanagedType.Interface)] ref Object argUpperPrimitive, [MarshalAs(UnmanagedType.Interface)] ref Object argLowerPrimitive);

    /// <summary>
    /// Takes the same arguments and ref outputs as ProducePrimitiveToCheck.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(520976)]
    Boolean ProducePrimitiveToCheckOnTopLayerInGroup(Object argPrimitive1, Object argPrimitive2, [MarshalAs(UnmanagedType.Interface)] ref Object argUpperPrimitive, [MarshalAs(UnmanagedType.Interface)] ref Object argLowerPrimitive);

    [DispId(520978)]
    void Clear();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(520979)]
    void RemovePrimitive(Object argPrimitive);

    /// <summary>
    /// Returns an untyped Object that the caller must cast to the expected type.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(520982)]
    Object Internal_GetElectricalLayers();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(520983)]
    Object Internal_GetDielectricalLayers();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(520984)]
    Object Internal_GetLowerDielectricBetweenTwoLayers(IV7_Layer argUpperLayer, IV7_Layer argLowerLayer);

    [DispId(521016)]
    Int32 GetMaxClearance();

    [DispId(521049)]
    Int32 GetState_ArcApproximation();

    /// <summary>
    /// Shares its parameter list with Internal_GetLowerDielectricBetweenTwoLayers but is a separate
    /// dispatch member; pass the upper layer first, as the parameter names require.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(521342)]
    Object Internal_GetDielectricBetweenTwoLayers(IV7_Layer argUpperLayer, IV7_Layer argLowerLayer);

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(521537)]
    Int32 GetMaxViaSizeOnElectricalLayers(Object argPrimitive);
}

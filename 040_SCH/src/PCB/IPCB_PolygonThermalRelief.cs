/*
 * Manages thermal relief settings per layer: each hidden accessor is keyed by an IV7_Layer and
 * reads or writes that layer's int data-type code and IPadViaThermalReliefData record. The manual
 * count, the per-layer removal and the call that sets every relief to the rule act across those
 * per-layer entries.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PolygonThermalRelief
{
    [DispId(521019)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_ThermalReliefDataType(IV7_Layer argDataForLayer);

    [DispId(521020)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_ThermalReliefDataType(IV7_Layer argDataForLayer, int argValue);

    [DispId(521021)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPadViaThermalReliefData Internal_GetProperty_ThermalReliefData(IV7_Layer argDataForLayer);

    [DispId(521022)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetProperty_ThermalReliefData(IV7_Layer argDataForLayer, IPadViaThermalReliefData argReliefData);

    [DispId(521023)]
    int GetProperty_ManualThermalReliefsCount();

    [DispId(521024)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemoveThermalRelief(IV7_Layer argDataForLayer);

    [DispId(521025)]
    void SetAllThermalReliefsToRule();

    /// <summary>
    /// argData is passed by ref, so the caller's reference can come back pointing at a different
    /// record, alongside the bool result.
    /// </summary>
    [DispId(521134)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool EditThermalReliefData(IV7_Layer argDataForLayer, ref IPadViaThermalReliefData argData);
}

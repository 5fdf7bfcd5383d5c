/*
 * Reads the thermal relief settings of a pad or via through late-bound IDispatch getters, each
 * bound by its DispId, so reading every setting costs one dispatch call per value.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IPadViaThermalReliefData
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPadViaThermalReliefData
{
    [DispId(521026)]
    TThermalReliefDefinedType GetDefinedType();

    [DispId(521028)]
    TPlaneConnectStyle GetConnectStyle();

    [DispId(521030)]
    Int32 GetAirGapWidth();

    [DispId(521032)]
    Int32 GetConductorWidth();

    [DispId(521034)]
    TPolygonReliefAngle GetRotation();

    [DispId(521036)]
    UInt32 GetEntries();

    [DispId(521038)]
    Int32 GetExpansion();
}

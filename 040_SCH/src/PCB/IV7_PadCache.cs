/*
 * Reads cached pad settings over IDispatch: plane connection, relief, mask expansions and via
 * height. Most values have a matching getter ending in Valid that returns a TCacheState for that
 * one setting, so reading a value and its state takes two separate dispatch calls.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IV7_PadCache
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IV7_PadCache
{
    [DispId(504337)]
    TPlaneConnectionStyle GetPlaneConnectionStyle();

    [DispId(504339)]
    Int32 GetReliefConductorWidth();

    [DispId(504341)]
    Int16 GetReliefEntries();

    [DispId(504343)]
    Int32 GetReliefAirGap();

    [DispId(504345)]
    Int32 GetPowerPlaneReliefExpansion();

    [DispId(504347)]
    Int32 GetPowerPlaneClearance();

    [DispId(504349)]
    Int32 GetPasteMaskExpansion();

    [DispId(504351)]
    Int32 GetSolderMaskExpansion();

    [DispId(504353)]
    TCacheState GetPlaneConnectionStyleValid();

    [DispId(504355)]
    TCacheState GetReliefConductorWidthValid();

    [DispId(504357)]
    TCacheState GetReliefEntriesValid();

    [DispId(504359)]
    TCacheState GetReliefAirGapValid();

    [DispId(504361)]
    TCacheState GetPowerPlaneReliefExpansionValid();

    [DispId(504363)]
    TCacheState GetPasteMaskExpansionValid();

    [DispId(504365)]
    TCacheState GetSolderMaskExpansionValid();

    [DispId(504367)]
    TCacheState GetPowerPlaneClearanceValid();

    /// <summary>
    /// GetPlanesValid has no matching value getter in this interface.
    /// </summary>
    [DispId(504369)]
    TCacheState GetPlanesValid();

    [DispId(510125)]
    Int32 GetViaHeight();

    [DispId(510127)]
    TCacheState GetViaHeightValid();

    /// <summary>
    /// Neither GetSolderMaskBottomExpansion nor GetUseSeparateExpansions has a Valid getter here.
    /// </summary>
    [DispId(510388)]
    Int32 GetSolderMaskBottomExpansion();

    [DispId(510390)]
    Boolean GetUseSeparateExpansions();
}

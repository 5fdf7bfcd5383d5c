/*
 * Exposes a design-model line as two coordinate pairs, DM_LX/DM_LY and DM_HX/DM_HY, plus a flag
 * telling whether it is inferred from a harness.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP;

/// <summary>Interface</summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILine : IDMObject
{
    [DispId(500423)]
    int DM_LX();
    [DispId(500424)]
    int DM_LY();
    [DispId(500425)]
    int DM_HX();
    [DispId(500426)]
    int DM_HY();
    [DispId(500427)]
    bool DM_IsInferredFromHarness();
}

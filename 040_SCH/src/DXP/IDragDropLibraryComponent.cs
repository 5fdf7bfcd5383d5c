/*
 * Declares a dispatch-only COM contract that extends IDragDropObject for a library component. It
 * exposes footprint and symbol parameter strings along with loaded and drawn flags, each of which
 * can be read and set.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropLibraryComponent : IDragDropObject
{
    /// <summary>
    /// The string is a ref parameter, so the implementer may replace the caller's variable.
    /// </summary>
    [DispId(14)]
    void GetFootprintParameters(ref string argParams);

    [DispId(15)]
    void GetSymbolParameters(ref string argParams);

    [DispId(16)]
    bool GetFootPrintDrawn();

    [DispId(17)]
    bool GetSymbolDrawn();

    [DispId(18)]
    bool GetSymbolLoaded();

    /// <summary>
    /// The spelling FootPrint here differs from SetFootprintLoaded, but dispatch binds by DispId,
    /// so the names never need to match.
    /// </summary>
    [DispId(19)]
    bool GetFootPrintLoaded();

    [DispId(20)]
    void SetFootprintLoaded(bool argValue);

    [DispId(21)]
    void SetFootprintDrawn(bool argValue);

    [DispId(22)]
    void SetSymbolDrawn(bool argValue);

    [DispId(23)]
    void SetSymbolLoaded(bool argValue);

    /// <summary>
    /// Returns the footprint parameters as a value instead of through a ref argument.
    /// </summary>
    [DispId(24)]
    string GetFootprintParametersSafe();

    [DispId(25)]
    string GetSymbolParametersSafe();
}
}

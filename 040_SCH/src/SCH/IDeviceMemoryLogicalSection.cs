/*
 * Declares a dispatch-only COM interface for reading and writing one logical memory section of a
 * device: its index, bus and type strings, start address, size, MAU and flags. Each getter has a
 * matching setter. Calls are routed by DispId rather than by member order, so each number must
 * stay as the server defines it.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDeviceMemoryLogicalSection
{
    [DispId(503891)]
    uint GetDeviceMemoryIndex();

    [DispId(503892)]
    string GetBusName();

    [DispId(503893)]
    string GetBusType();

    [DispId(503894)]
    string GetUsageType();

    [DispId(503895)]
    string GetPhysicalType();

    [DispId(503896)]
    uint GetStartAddress();

    [DispId(503897)]
    uint GetSize();

    [DispId(503898)]
    uint GetMAU();

    [DispId(503899)]
    bool GetIsDefault();

    /// <summary>
    /// Hidden from editor completion and typed as object, so callers cast the parent map;
    /// SetParentMap takes it back the same way.
    /// </summary>
    [DispId(503900)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParentMap();

    [DispId(503901)]
    string GetDesignator();

    [DispId(503902)]
    string GetMemConfig();

    [DispId(503903)]
    bool GetIsExternal();

    [DispId(503904)]
    void SetDeviceMemoryIndex(uint argValue);

    [DispId(503905)]
    void SetIsDefault(bool argValue);

    [DispId(503906)]
    void SetMAU(uint argValue);

    [DispId(503907)]
    void SetBusName(string argValue);

    [DispId(503908)]
    void SetBusType(string argValue);

    [DispId(503909)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetParentMap(object argValue);

    [DispId(503910)]
    void SetSize(uint argValue);

    [DispId(503911)]
    void SetStartAddress(uint argValue);

    [DispId(503912)]
    void SetUsageType(string argValue);

    [DispId(503913)]
    void SetPhysicalType(string argValue);

    [DispId(503914)]
    void SetDesignator(string argValue);

    [DispId(503915)]
    void SetMemConfig(string argValue);

    [DispId(503916)]
    void SetIsExternal(bool argValue);
}

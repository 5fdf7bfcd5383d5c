/*
 * Declares a dispatch interface for a breakpoint tied to a Nexus device. It has flags for enabled,
 * break-on-read and break-on-write, two 16-bit address fields, and an 8-bit data value with an
 * 8-bit mask. Import_FromCore and Export_ToCore move its settings in and out. GetStopped, GetIndex
 * and GetDescription have no setter.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INexusBreakpoint
{
    [DispId(503847)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetNexusDevice();
    /// <summary>
    /// Neither transfer method takes arguments, so whatever they read from or write to is reached
    /// through the implementing object itself.
    /// </summary>
    [DispId(503848)]
    void Import_FromCore();
    [DispId(503849)]
    void Export_ToCore();
    /// <summary>
    /// Kind travels as a plain int here and in SetKind; this interface defines no named values for
    /// it.
    /// </summary>
    [DispId(503850)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetKind();
    [DispId(503851)]
    bool GetEnabled();
    [DispId(503852)]
    bool GetBreakOnRead();
    [DispId(503853)]
    bool GetBreakOnWrite();
    [DispId(503854)]
    byte GetData();
    /// <summary>
    /// Address fields are ushort, so each holds 0 to 65535, while data and mask are byte, 0 to 255.
    /// </summary>
    [DispId(503855)]
    ushort GetAddressLow();
    [DispId(503856)]
    ushort GetAddressHigh();
    [DispId(503857)]
    byte GetDataMask();
    [DispId(503858)]
    bool GetStopped();
    [DispId(503859)]
    int GetIndex();
    [DispId(503860)]
    string GetDescription();
    [DispId(503861)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetKind(int argValue);
    [DispId(503862)]
    void SetEnabled(bool argValue);
    [DispId(503863)]
    void SetBreakOnRead(bool argValue);
    [DispId(503864)]
    void SetBreakOnWrite(bool argValue);
    [DispId(503865)]
    void SetData(byte argValue);
    [DispId(503866)]
    void SetAddressLow(ushort argValue);
    [DispId(503867)]
    void SetAddressHigh(ushort argValue);
    [DispId(503868)]
    void SetDataMask(byte argValue);
}

/*
 * Extends the device channel with GPIO calls that set and read a port's byte value and set the
 * directions of that port's pins from a byte.
 */
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGPIOChannel : IDeviceChannel
{
    [DispId(503626)]
    void GPIO_SetValue(byte argPort, byte argValue);

    [DispId(503627)]
    byte GPIO_GetValue(int argPort);

    [DispId(503628)]
    void GPIO_SetPinsDir(int argPort, byte argPinsDir);
}

using System.Runtime.InteropServices;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// The Win32 POINT structure (two 32-bit coordinates) that ClientToScreen and ScreenToClient
/// convert in place.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct NativePoint
{
    public int X;
    public int Y;

    public NativePoint(int x, int y)
    {
        X = x;
        Y = y;
    }
}

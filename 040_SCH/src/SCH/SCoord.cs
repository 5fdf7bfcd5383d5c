/*
 * Defines an integer rectangle with aliased field names and a double-precision point.
 */
namespace SCH;

using System.Runtime.InteropServices;

/// <summary>
/// Explicit offsets make Left, X1 and Location1 start at the same bytes, so writing one name
/// changes the others.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct SCoordRect
{
	[FieldOffset(0)] public int Left;
	[FieldOffset(4)] public int Bottom;
	[FieldOffset(8)] public int Right;
	[FieldOffset(12)] public int Top;
	[FieldOffset(0)] public int X1;
	[FieldOffset(4)] public int Y1;
	[FieldOffset(8)] public int X2;
	[FieldOffset(12)] public int Y2;
	[FieldOffset(0)] public DXP.SPoint Location1;
	[FieldOffset(8)] public DXP.SPoint Location2;
}

public struct SCoord
{
	public double X;
	public double Y;
}

/*
 * Combines the wave list and primitive list contracts and adds a hidden indexed accessor that
 * returns one entry as an untyped object.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPlottedWaveList : IWaveList, IPrimitiveList
{
	[DispId(507804)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_PlottedWave(int argIndex);
}

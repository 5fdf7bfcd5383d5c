/*
 * Base list contract with a single hidden indexed accessor that returns an untyped object;
 * IPlotList and IPlottedWaveList extend it.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPrimitiveList
{
	[DispId(507272)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_Primitive(int argIndex);
}

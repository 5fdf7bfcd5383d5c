/*
 * Adds to the primitive list a hidden indexed accessor whose result comes back as an untyped
 * object.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPlotList : IPrimitiveList
{
	[DispId(507930)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_Plot(int argIndex);
}

/*
 * Extends the shared interface list with a hidden indexed fetch whose result is an untyped object
 * that the caller must cast or late-bind.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPartSourceList : DXP.IInterfaceList
{
	[DispId(515302)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetPartSource(int argI);
}

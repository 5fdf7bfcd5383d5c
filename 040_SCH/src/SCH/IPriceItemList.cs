/*
 * Extends the shared interface list with a hidden accessor that takes an int position and returns
 * an untyped object.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPriceItemList : DXP.IInterfaceList
{
	[DispId(513725)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetPriceItem(int argI);
}

/*
 * Base contract for drawable items: a hidden integer id plus a bounding rectangle that can be set
 * and read as a DXP rectangle interface.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPrimitive
{
	[DispId(507232)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetProperty_ViewablePrimitiveId();

	/// <summary>
	/// The bounding rectangle is assigned and read back through two hidden dispatch entries with
	/// separate DispIds.
	/// </summary>
	[DispId(507233)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetProperty_BoundingRect(DXP.IRect argValue);

	[DispId(507234)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	DXP.IRect Internal_GetProperty_BoundingRect();
}

/*
 * Adds to the catalog result contract a hidden call that hands back the list as an untyped object
 * rather than as a typed interface.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPartSourceListResult : IPartCatalog2Result
{
	[DispId(515303)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetPartSourceList();
}

/*
 * Returns a metafile as an untyped object that the caller must cast.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IGeneratedPageGdiPlusMetafile
{
	[DispId(501657)]
	object GPMetafile();
}

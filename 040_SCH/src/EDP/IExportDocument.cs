/*
 * Exports to a file name in a format named by a string and returns a bool.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExportDocument
{
	[DispId(510432)]
	bool FileExport(string argFileName, string argFormat);
}

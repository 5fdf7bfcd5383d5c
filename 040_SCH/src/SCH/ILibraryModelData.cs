/*
 * Declares a read-only dispatch interface that returns a model's path, kind, GUID, name, parameter
 * string and default flag. It also exposes two calls for data held in a virtual file store.
 */
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibraryModelData
{
	[DispId(513857)]
	string FilePath();

	[DispId(513859)]
	string Kind();

	[DispId(514110)]
	bool IsVFSFile();

	/// <summary>
	/// Writes to the path given in the argument and returns a bool that reports the outcome.
	/// </summary>
	[DispId(514112)]
	bool ExportVFSDataToFile([In][MarshalAs(UnmanagedType.BStr)] string argFilePath);

	[DispId(514265)]
	string GUID();

	[DispId(514285)]
	string Name();

	[DispId(514447)]
	string Parameters();

	[DispId(514797)]
	bool IsDefault();
}

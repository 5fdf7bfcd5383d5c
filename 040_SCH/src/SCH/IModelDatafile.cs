/*
 * Declares a dispatch interface for a data file: its full path, an indexed list of entity names,
 * and a call that appends an entity by name.
 */
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface IModelDatafile
{
	[DispId(503235)]
	string FullPath();

	[DispId(503236)]
	int EntityCount();

	[DispId(503237)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string EntityName([In] int argnIndex);

	/// <summary>
	/// Takes only a name and returns nothing, so the caller must read EntityCount again to see the
	/// effect.
	/// </summary>
	[DispId(503238)]
	void AddEntity([In][MarshalAs(UnmanagedType.BStr)] string argName);
}

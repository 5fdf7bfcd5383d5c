/*
 * Declares a read-only dispatch interface that describes a file type: a hidden model type object,
 * a parameter-support flag, and kind, filter, description and entity-type strings.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelDatafileType
{
	[DispId(503265)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_ModelType();

	[DispId(503266)]
	bool SupportsParameters();

	[DispId(508242)]
	string FileKind();

	[DispId(508243)]
	string ExtensionFilter();

	[DispId(508244)]
	string Description();

	[DispId(508245)]
	string EntityType();
}

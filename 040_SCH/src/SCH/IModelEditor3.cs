/*
 * Declares a dispatch interface for a read-only variant of model editing and for two string
 * lookups: entity parameters for a name plus a data-file path, and a table of contents read from a
 * library file.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelEditor3
{
	/// <summary>
	/// Takes the same arguments as IModelEditor.EditModel and also returns a VARIANT_BOOL.
	/// </summary>
	[DispId(503255)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool EditModel_ReadOnly([In][MarshalAs(UnmanagedType.IUnknown)] object argSchModel, [In][MarshalAs(UnmanagedType.IUnknown)] object argSchComp, [In] int argContext);

	/// <summary>
	/// Has the same arguments and BSTR result as IModelEditor.GetEntityParameters.
	/// </summary>
	[DispId(510357)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetEntityParametersSkipModels([In][MarshalAs(UnmanagedType.BStr)] string argEntityName, [In][MarshalAs(UnmanagedType.BStr)] string argDatafilePath);

	[DispId(510358)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string ReadComponentParamsTOCFromLibraryFile([In][MarshalAs(UnmanagedType.BStr)] string argDatafilePath);
}

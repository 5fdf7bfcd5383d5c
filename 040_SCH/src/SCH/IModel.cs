/*
 * Declares a dispatch interface for reading and editing a model. It covers the name, description,
 * library flag and a map string, a list of data-file entities, and a parameter list that can be
 * read, written and deleted either by index or by name.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
public interface IModel
{
	/// <summary>
	/// Returns the owner as an untyped object that the caller must cast.
	/// </summary>
	[DispId(503191)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_Get_Owner();

	[DispId(503192)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_ModelName();

	[DispId(503193)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_ModelDescription();

	[DispId(503194)]
	bool Get_UseComponentLibrary();

	[DispId(503195)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_ModelMapAsString();

	/// <summary>
	/// Get_DataFileEntityCount pairs with two getters that take the same int index, one for the
	/// entity name and one for its location.
	/// </summary>
	[DispId(503196)]
	int Get_DataFileEntityCount();

	[DispId(503197)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_DataFileEntityName([In] int argIndex);

	[DispId(503198)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_DataFileEntityLocation([In] int argIndex);

	/// <summary>
	/// Parameters can be read by index as a whole object, as a name, or as a value. All of these
	/// share the count returned here.
	/// </summary>
	[DispId(503199)]
	int Get_ModelParameterCount();

	[DispId(503200)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_Get_ModelParameter([In] int argIndex);

	[DispId(503201)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_ModelParameterName([In] int argIndex);

	[DispId(503202)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_ModelParameterValue([In] int argIndex);

	/// <summary>
	/// Each setter mirrors a getter above. Strings cross as BSTRs and the flag crosses as a
	/// VARIANT_BOOL.
	/// </summary>
	[DispId(503203)]
	void Set_ModelName([In][MarshalAs(UnmanagedType.BStr)] string argValue);

	[DispId(503204)]
	void Set_ModelDescription([In][MarshalAs(UnmanagedType.BStr)] string argValue);

	[DispId(503205)]
	void Set_UseComponentLibrary([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	[DispId(503206)]
	void Set_ModelMapAsString([In][MarshalAs(UnmanagedType.BStr)] string argValue);

	/// <summary>
	/// Lookup by name returns the whole parameter object, while GetModelParameterValueByName
	/// returns only its value string.
	/// </summary>
	[DispId(503207)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetModelParameterByName([In][MarshalAs(UnmanagedType.BStr)] string argName);

	[DispId(503208)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetModelParameterValueByName([In][MarshalAs(UnmanagedType.BStr)] string argName);

	[DispId(503209)]
	void SetModelParameterValueByName([In][MarshalAs(UnmanagedType.BStr)] string argName, [In][MarshalAs(UnmanagedType.BStr)] string argValue);

	/// <summary>
	/// Deletion is offered by index and by name, and neither call returns whether anything was
	/// removed.
	/// </summary>
	[DispId(503210)]
	void DeleteModelParameter([In] int argIndex);

	[DispId(503211)]
	void DeleteModelParameterByName([In][MarshalAs(UnmanagedType.BStr)] string argName);
}

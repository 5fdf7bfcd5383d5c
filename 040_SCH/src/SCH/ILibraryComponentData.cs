/*
 * Declares a dispatch interface that reports parameter, model and part counts next to index-based
 * getters that return untyped objects. It also exposes identity strings and a loaded state.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibraryComponentData
{
	/// <summary>
	/// Parameters, models and parts each pair an int count with a getter that takes an int index.
	/// Their results come back as untyped objects for the caller to cast.
	/// </summary>
	[DispId(513861)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetParameter([In] int argIndex);

	[DispId(513862)]
	int ModelCount();

	[DispId(513863)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetModel([In] int argIndex);

	[DispId(513883)]
	int ParamCount();

	[DispId(514266)]
	string GUID();

	[DispId(514286)]
	string Name();

	/// <summary>
	/// Load takes nothing and returns nothing, so IsLoaded is the only member here that shows the
	/// state afterwards.
	/// </summary>
	[DispId(514490)]
	bool IsLoaded();

	[DispId(514491)]
	void Load();

	[DispId(515035)]
	int PartCount();

	[DispId(515036)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetPart([In] int argIndex);
}

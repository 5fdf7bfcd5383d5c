/*
 * Declares a late-bound COM interface for a part choice list document. ReleaseToVault returns a
 * bool and can hand text back through argErrorMsg, which is passed by reference as a BSTR.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDesignData_PartChoiceListDocument
{
	[DispId(1974)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetPartChoiceListInterface();

	[DispId(1975)]
	bool ReleaseToVault(string argParameters, [MarshalAs(UnmanagedType.BStr)] ref string argErrorMsg);
}

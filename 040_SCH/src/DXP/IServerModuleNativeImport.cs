/*
 * A dispatch interface whose one hidden call creates a document from a kind and a file name, as
 * Internal_CreateDocument does, but also takes a unique id string from the caller.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerModuleNativeImport
	{

		#region COM Interface Wrapper Methods

		[DispId(6332)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateDocumentWithId(string argKind, string argFileName, string argUniqueId);

		#endregion

	}
}

/*
 * A dispatch interface whose one hidden setter hands a document view, as an untyped object, to the
 * implementer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerModuleActionsSupport
	{

		#region COM Interface Wrapper Methods

		[DispId(988)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetServerDocumentView(object argValue);

		#endregion

	}
}

/*
 * A dispatch interface with one call that removes a document view, named by a string rather than
 * passed as an object.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerDocumentEx
	{

		#region COM Interface Wrapper Methods

		[DispId(6164)]
		void RemoveViewByName(string argViewName);

		#endregion

	}
}

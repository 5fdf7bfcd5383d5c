/*
 * Declares a late-bound dispatch interface that extends IServerDocument with an open-document id
 * and a display name that can be read and set.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerDocument2 : IServerDocument
	{

		#region COM Interface Wrapper Methods

		[DispId(4749)]
		string GetOpenDocumentId();

		[DispId(4802)]
		string GetDisplayName();

		[DispId(4803)]
		void SetDisplayName(string argValue);

		#endregion

	}
}

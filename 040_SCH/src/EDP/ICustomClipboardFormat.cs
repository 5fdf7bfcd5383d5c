/*
 * Dispatch interface with one method that takes a clipboard format name and returns an unsigned
 * 32-bit value.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface ICustomClipboardFormat
	{
		[DispId(501560)]
		uint RegisterCustomClipboardFormat(string argFormatName);
	}
}

/*
 * Late-bound COM contract with one hidden member, called by DispId, that runs GenerateTOC on an
 * untyped root object.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITOCGenerator
	{
		[DispId(521588)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		void GenerateTOC(object argRoot);
	}
}

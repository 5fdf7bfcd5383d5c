/*
 * A dispatch interface through which a control reports its preferred width and height as integers.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISizedControl
	{

		#region COM Interface Wrapper Methods

		[DispId(981)]
		int GetPreferredWidth();

		[DispId(982)]
		int GetPreferredHeight();

		#endregion

	}
}

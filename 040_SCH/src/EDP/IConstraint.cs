/*
 * Dispatch interface for one constraint on top of IDMObject, exposed as two strings: a kind and
 * its data.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IConstraint : IDMObject
	{
		[DispId(500554)]
		string DM_Kind();

		[DispId(500555)]
		string DM_Data();
	}
}

/*
 * Late-bound COM contract that reads a three-component float vector through separate X, Y and Z
 * getters.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISpaceBallVector
	{
		[DispId(514776)]
		float GetX();

		[DispId(514778)]
		float GetY();

		[DispId(514780)]
		float GetZ();
	}
}

/*
 * Declares one parameterless ClosePage call that returns nothing.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IGeneratedPage2
{
	[DispId(532430)]
	void ClosePage();
}

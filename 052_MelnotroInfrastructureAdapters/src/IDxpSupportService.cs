/*
 * COM IUnknown interface asking whether a named service is supported, marshaling the name as a
 * BSTR and the result as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Infrastructure.Adapters;

[ComVisible(true)]
[Guid("1DEBA58E-0DF5-4081-93E9-0C1732E7DFAE")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDxpSupportService
{
	[return: MarshalAs(UnmanagedType.I1)]
	bool SupportsService(
		[MarshalAs(UnmanagedType.BStr)] string argServiceName);
}

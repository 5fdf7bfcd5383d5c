/*
 * Exposes SupportsService to COM through IDispatch only, so callers invoke it late-bound by
 * dispatch ID.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Infrastructure.Adapters;

[ComVisible(true)]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDxpDispSupportService
{
    [DispId(1023)]
	bool SupportsService(
		string argServiceName);
}

/*
 * Declares an IDispatch-only COM interface exposing one boolean-returning call.
 */
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_ShareManagerInvalidateTokens
	{
		/// <summary>
		/// Late-bound callers invoke the method by this dispatch ID.
		/// </summary>
		[DispId(5784)]
		bool InvalidateTokens();
	}
}

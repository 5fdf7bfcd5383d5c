namespace DXP
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The interface to the a context server view (docking window) of a server.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IContextServerView
    {

	/// <summary>
	/// Tests whether the server view is available for use.
	/// </summary>
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// Internal use.
	/// </remarks>
	[DispId(6177)]
	bool SupportsContext([In, MarshalAs(UnmanagedType.BStr)] string argDocumentKind, [In, MarshalAs(UnmanagedType.BStr)] string argProjectKind);
    }
}

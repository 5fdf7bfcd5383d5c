namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The interface to a command launcher for a specific editor or server.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommandLauncher
    {

	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(135)]
	void LaunchCommand([In, MarshalAs(UnmanagedType.BStr)] string argCommandName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string argParameters, [In, MarshalAs(UnmanagedType.Struct)] object argContext);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(136)]
	void GetCommandState([In, MarshalAs(UnmanagedType.BStr)] string argCommandName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string argParameters, [In, MarshalAs(UnmanagedType.Struct)] object argContext, [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool argEnabled, [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool argChecked, [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool argVisible, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string argCaption, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string argImageFile);
    }
}

namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The interface to retrieve the state of a command. This interface is implemented by command launchers.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommandGetState
    {

	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use.
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(6194)]
	void GetState([In, MarshalAs(UnmanagedType.BStr)] string argProcess, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string argParameters, [In, MarshalAs(UnmanagedType.Struct)] object argContext, [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool argEnabled, [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool argChecked, [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool argVisible, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string argCaption, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string argImageFile);
    }
}

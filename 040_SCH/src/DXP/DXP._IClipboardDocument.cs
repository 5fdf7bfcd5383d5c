namespace DXP
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Interface to the clipboard
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClipboardDocument
    {
        /// <param name="argFormat">[In, MarshalAs (UnmanagedType.U4)] uint</param>
	/// <returns>System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(587)]
	bool Clipboard_PasteFormat([In, MarshalAs(UnmanagedType.U4)] uint argFormat);
		
        /// <param name="argIndex">[In, MarshalAs (UnmanagedType.I4)] int</param>
	/// <returns>System.UInt32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(588)]
	[return:MarshalAs(UnmanagedType.U4)]
	uint Clipboard_GetFormat([In, MarshalAs(UnmanagedType.I4)] int argIndex);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(589)]
	int Clipboard_GetFormatCount();
    }
}

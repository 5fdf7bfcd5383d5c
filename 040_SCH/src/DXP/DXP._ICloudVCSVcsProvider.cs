namespace DXP
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The interface to the Cloudvcs provider
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICloudVCSVcsProvider : IVcsProvider
    {

	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(2913)]
	string CreatePublicStorage([In, MarshalAs(UnmanagedType.BStr)] string argStorageName, [In, MarshalAs(UnmanagedType.BStr)] string argProjectGUID);
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// For internal use only.
	/// </remarks>
	[DispId(2914)]
	string CreatePrivateStorage([In, MarshalAs(UnmanagedType.BStr)] string argStorageName, [In, MarshalAs(UnmanagedType.BStr)] string argProjectGUID);
    }
}

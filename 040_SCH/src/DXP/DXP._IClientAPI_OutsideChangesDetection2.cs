namespace DXP
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Client API methods related to detection of changes made outside the application.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClientAPI_OutsideChangesDetection2
    {

	/// <returns>
	/// </returns>
	/// <remarks>
	/// Another way to disable detection of modifications done on project files outside the application. This method adds a particular file to the internal ignored files list. The system checks inside this list to see if it must avoid notification for files modified outside of the system. The internal list is filled with files during the current session. While the actual listener function of the 'Modified outside application notification' is called, the system checks if the file is in this list and if it is in the list, the modification is not handled.  This list is filled and managed through the client API methods only (AddFileToIgnored/RemoveFileFromIgnored/IsFileIgnored) therefore the client code has to take care about it.                 At the end of the save for instance of the modified file, the previously added file to the ignored files list must be removed from the internal list. This can be done calling the RemoveFileFromIgnored method for file that was previously added to the ignored list by the AddFileToIgnored method.  Note that this method can also be obtained in DelphiScript from within scripts in DesignExplorer context by calling the DXPSystem_AddFileTolIgnored method.
	/// </remarks>
	[DispId(6498)]
	void AddFileToIgnored([In, MarshalAs(UnmanagedType.BStr)] string argFilePath);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Note that this method can also be obtained in DelphiScript from within scripts in DesignExplorer context by calling the DXPSystem_RemoveFileFromIgnored method.
	/// </remarks>
	[DispId(6499)]
	void RemoveFileFromIgnored([In, MarshalAs(UnmanagedType.BStr)] string argFilePath);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// Note that this method can also be obtained in DelphiScript from within scripts in DesignExplorer context by calling the DXPSystem_IsFileIgnored method.
	/// </remarks>
	[DispId(6500)]
	bool IsFileIgnored([In, MarshalAs(UnmanagedType.BStr)] string argFilePath);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(6555)]
	bool IsNewFileMonitorActive();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(6766)]
	bool WasFileIgnored([In, MarshalAs(UnmanagedType.BStr)] string argFilePath, [In, MarshalAs(UnmanagedType.R8)] double argtTime);
    }
}

namespace DXP
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The interface to the cloud based version control system project.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICloudVCSVcsProject : IVcsProject
    {

	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(2555)]
	string GetStorageID();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(2556)]
	void SetStorageID([In, MarshalAs(UnmanagedType.BStr)] string argValue);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(2830)]
	int GetBaseRevisionNumber();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(2831)]
	void SetBaseRevisionNumber([In, MarshalAs(UnmanagedType.I4)] int argValue);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(2832)]
	void LoadBaseRevisionNumber();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2833)]
	bool SaveToWorkingCopy([In, MarshalAs(UnmanagedType.Struct)] object argFileNames);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2834)]
	bool RemoveFromWorkingCopy([In, MarshalAs(UnmanagedType.Struct)] object argFileNames);
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(2865)]
	bool GetCanCommit();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[DispId(2866)]
	bool GetCanUpdate();
		
	/// <returns>
	/// System.String</returns>
	/// <remarks>
	/// </remarks>
	[DispId(2867)]
	string GetStatusText([In, MarshalAs(UnmanagedType.BStr)] string argFileName);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2868)]
	int CommitWithDialog([In, MarshalAs(UnmanagedType.Struct)] object argFileNames, [In, MarshalAs(UnmanagedType.BStr)] string argComment);
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(3379)]
	void AsyncUpdateStatus();
    }
}

namespace DXP
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;


    /// <summary>
    /// An interface that allows accessing collabroration comment threads on a commentable design element
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentedDocument
    {

	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use from within COMMENT_SERVER_DLL
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2285)]
	void SetActiveCommentThread([In, MarshalAs(UnmanagedType.IDispatch)] object argCommentThread);
		
	/// <summary>
	/// The ICommentThread object which is active on this design element
	/// </summary>
	/// <returns>
	/// Object</returns>
	/// <remarks>
	/// Internal use from within COMMENT_SERVER_DLL.  The return value is of type "!object" (asID_Variant 24).
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2286)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetActiveCommentThread();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// Internal use from within COMMENT_SERVER_DLL
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2287)]
	void AddCommentThread([In, MarshalAs(UnmanagedType.IDispatch)] object argCommentThread);
		
	/// <returns>
	/// Object</returns>
	/// <remarks>
	/// Internal use from within COMMENT_SERVER_DLL.  The return value is of type "!object" (asID_Variant 24).
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2288)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetCommentThread([In, MarshalAs(UnmanagedType.I4)] int argIndex);
		
	/// <returns>
	/// System.Int32</returns>
	/// <remarks>
	/// </remarks>
	[DispId(2289)]
	int GetCommentThreadsCount();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// </remarks>
	[DispId(2290)]
	void ClearCommentThreads();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2291)]
	bool SelectCommentThread([In, MarshalAs(UnmanagedType.IDispatch)] object argCommentThread);
		
	/// <returns>
	/// Object</returns>
	/// <remarks>
	/// Internal use from within COMMENT_SERVER_DLL.  The return value is of type "!object" (asID_Variant 24).
	/// </remarks>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(2546)]
	[return:MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetCommentThreadByGUID([In, MarshalAs(UnmanagedType.BStr)] string argThreadGUID);
    }
}

namespace DXP
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Client API methods related to detection of changes made outside the application.
    /// </summary>
    [GuidAttribute("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IClientAPI_OutsideChangesDetection
    {

	/// <returns>
	/// </returns>
	/// <remarks>
	/// This method serves to temporarily disable detection of modifications done on project files outside the application while it is running. One very common use of this method is when you perform yourself the modifications, but they are done by calling functions that do not mark the documents as modified.  In that case, when in Client API's Save loop you save something and then detection is on, the document is detected as modified outside the application and the user is asked what to do about this: reload the modifications or overwrite them changes. To avoid this warning you add a call to this method when starting to Save loop, typically when clicking "Save All" in Project menu or (in run-time scope) it must be called immediately after saving document or project and before any additional work that would mark document as dirty - this may include refreshing of data in document or even non-user-visible change of the name of the same design object during internal operation, all that will turn document into dirty state and it will ask for overwriting and not save anything in answer of saving actions initiation at once.   When using this method, make sure it is matched by a corresponding call to the IClientAPI_OutsideChangesDetection_DSPtr.EndIgnoreOutsideChanges function after the save operation is done using try-finally structure. If ignoring function is not matched there may be unpredictable result of future document reload.  Note that this method can also be obtained in DelphiScript from within scripts in DesignExplorer context by calling the DXPSystem_BeginIgnoreOutsideChanges method.
	/// </remarks>
	[DispId(6305)]
	void BeginIgnoreOutsideChanges();
		
	/// <returns>
	/// </returns>
	/// <remarks>
	/// To be used in pair with the BeginIgnoreOutsideChanges_DSPtr function.  Note that this method can also be obtained in DelphiScript from within scripts in DesignExplorer context by calling the DXPSystem_EndIgnoreOutsideChanges method.
	/// </remarks>
	[DispId(6307)]
	void EndIgnoreOutsideChanges();
		
	/// <returns>
	/// System.Boolean</returns>
	/// <remarks>
	/// Returns true if the BeginIgnoreOutsideChanges_DSPtr function was called.  Note that this method can also be obtained in DelphiScript from within scripts in DesignExplorer context by calling the GetState_IgnoreOutsideChanges method.
	/// </remarks>
	[DispId(6306)]
	bool IsIgnoreOutsideChanges();
    }
}

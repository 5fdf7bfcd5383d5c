using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// A footprint.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_LibComponent : IPCB_Group, IPCB_Primitive
	{
		/// <summary>
		/// Get the pattern.
		/// </summary>
		[DispId(506113)]
		string GetState_Pattern();
		/// <summary>
		/// Get the height.
		/// </summary>
		[DispId(506114)]
		int GetState_Height();
		/// <summary>
		/// Get the description.
		/// </summary>
		[DispId(506115)]
		string GetState_Description();
		/// <summary>
		/// Get the managed item GUID of this component. It is required both the ItemGUID and ItemRevisionGUID are valid to be considered a managed component.
		/// </summary>
		[DispId(506116)]
		string GetState_ItemGUID();
		/// <summary>
		/// Get the managed item revision GUID of this component. It is required both the ItemGUID and ItemRevisionGUID are valid to be considered a managed component.
		/// </summary>
		[DispId(506117)]
		string GetState_ItemRevisionGUID();
		/// <summary>
		/// Set the pattern.
		/// </summary>
		[DispId(506118)]
		void SetState_Pattern(string argValue);
		/// <summary>
		/// Set the height.
		/// </summary>
		[DispId(506119)]
		void SetState_Height(int argValue);
		/// <summary>
		/// Set the description.
		/// </summary>
		[DispId(506120)]
		void SetState_Description(string argValue);
		/// <summary>
		/// Set the managed item GUID of this component. ItemGUID must be a valid item that can be queried from Vault.
		/// </summary>
		[DispId(506121)]
		void SetState_ItemGUID(string argValue);
		/// <summary>
		/// Set the managed item revision GUID of this component. ItemRevisionGUID must be a valid item revision that can be queried from Vault.
		/// </summary>
		[DispId(506122)]
		void SetState_ItemRevisionGUID(string argValue);
		/// <summary>
		/// Transfer all selected primitives back from the board.
		/// </summary>
		[DispId(506123)]
		void TransferAllPrimitivesBackFromBoard();
		/// <summary>
		/// Transfer all primitives onto the board.
		/// </summary>
		[DispId(506124)]
		void TransferAllPrimitivesOntoBoard();
		/// <summary>
		/// Saves this library footprint to the file specified '&lt;path-to-filename&gt;|VFS:|&lt;library-name&gt;|&lt;component-name&gt;' (Since Release 8).
		/// </summary>
		[DispId(506125)]
		void SaveToFile(string argVFSAddress);
		/// <summary>
		/// PCB Group Inters: Used to copy member objects into another object: can be at board level or branch level.
		/// </summary>
		[DispId(506126)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void CopyTo(object argP, int argCopyMode);
		/// <summary>
		/// Return the Releasable interface to this document. A valid interface will be returned from Design Studio server. A null interface will be returned from other server environments. NOTE: caller is responsible for releasing the interface when it is no longer required.
		/// </summary>
		[DispId(506127)]
		object ReleasableInterface();
		/// <summary>
		/// Set the suppress move flag so that the next parameter based footprint move is overridden with move to origin. This is used by IPCB_Board.AddComponentSynchronised() to avoid an expensive pre-selection save state.
		/// </summary>
		[DispId(510534)]
		void SetSuppressMove(bool argValue);
	}
}

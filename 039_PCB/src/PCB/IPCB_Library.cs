using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
	/// <summary>
	/// Parent object to all footprint objects in a footprint library document.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_Library
	{
		/// <summary>
		/// Get the current component.
		/// </summary>
		[DispId(506128)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_CurrentComponent();
		/// <summary>
		/// Set the current component
		/// </summary>
		[DispId(506129)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_CurrentComponent(object argComponent);
		/// <summary>
		/// Gets the fake PCB Board interface object that this library contains (used for editing).
		/// </summary>
		[DispId(506130)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_Board();
		/// <summary>
		/// Registers an existing footprint in this footprint library.
		/// </summary>
		[DispId(506131)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool RegisterComponent(object argComponent);
		/// <summary>
		/// DeRegisters an existing footprint in this footprint library but doesn't remove the Object, meaning this footprint must already be registered in the library by using RegisterComponent().
		/// </summary>
		[DispId(506132)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool DeRegisterComponent(object argComponent);
		/// <summary>
		/// Get a unique name of the component and suffix any iteration value to the end.
		/// </summary>
		[DispId(506133)]
		string GetUniqueCompName(string argTestCompName);
		/// <summary>
		/// Footprint Library Management: Creates a new footprint (footprints are not yet registered in this footprint library or assigned a name).
		/// </summary>
		[DispId(506134)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateNewComponent();
		/// <summary>
		/// Get a component in this footprint library by name.
		/// </summary>
		[DispId(506135)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetComponentByName(string argCompName);
		/// <summary>
		/// Copies the pad and graphic pimitives of a footprint in this document onto the board.
		/// </summary>
		[DispId(506136)]
		bool SetBoardToComponentByName(string argCompName);
		/// <summary>
		/// Set the current component to the first footprint in the list.
		/// </summary>
		[DispId(506137)]
		void Navigate_FirstComponent();
		/// <summary>
		/// Sets the reference point for the current component in the library.
		/// </summary>
		[DispId(506138)]
		void SetCurrentComponentReference(int argX, int argY);
		/// <summary>
		/// Creates an iterator over the footprints in this library. Each iterator created here must
		/// be released with LibraryIterator_Destroy, in the same way that
		/// Internal_LibraryLoaderSaver_Create is paired with LibraryLoaderSaver_Destroy.
		/// </summary>
		[DispId(506139)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LibraryIterator_Create();
		/// <summary>
		/// Splits a Library .pcblib file into multiple component files of the same name (.pcbcomponent) into specified directory.
		/// </summary>
		[DispId(506140)]
		void SplitIntoComponents(string argOutputDirectoryPath, bool argOverwriteExistingFile, bool argRemoveBadCharactersFromName);
		/// <summary>
		/// Link a document to a vault using the specified parameters.
		/// </summary>
		[DispId(506141)]
		bool LinkDocumentToReleaseVault(string argParameters, ref string argErrorMsg);
		/// <summary>
		/// Release this document to the document release vault. If Successful, the version control interfaces will treat this document as read only.
		/// </summary>
		[DispId(506142)]
		bool ReleaseDocument(string argParameters, ref string argErrorMsg);
		/// <summary>
		/// Footprint Library Management: Save the PCB library into a file.
		/// </summary>
		[DispId(506143)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_LibraryLoaderSaver_Create();
		/// <summary>
		/// Released in V6.9: Get a footprint in this footprint library by index.
		/// </summary>
		[DispId(506144)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetComponent(int argI);
		/// <summary>
		/// Released in V6.9: Get a count of footprints in this footprint library.
		/// </summary>
		[DispId(506145)]
		int ComponentCount();
		/// <summary>
		/// Released in V6.9: Add a footprint reference to the footprint list with the specified name.
		/// </summary>
		[DispId(506146)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_AddComponent(string argName);
		/// <summary>
		/// Refresh this library view.
		/// </summary>
		[DispId(506147)]
		void RefreshView();
		/// <summary>
		/// Get the managed Vault GUID of this document. Value will be empty if document is not managed. It is required both the DocumentFolder and Vault Guids are valid to be considered managed.CAUTION. Do not attempt to set the GUID values individually unless its for client library and its Server counterpart LibIDs are known/unique. Sharing Vault GUID but pointing to different Folders GUIDs will cause inconsitancy between Client library and Server project in regard to version control.
		/// </summary>
		[DispId(506148)]
		string GetState_VaultGUID();
		/// <summary>
		/// Set the document managed Vault GUID.
		/// </summary>
		[DispId(506149)]
		void SetState_VaultGUID(string argValue);
		/// <summary>
		/// Get the managed Vault Folder GUID of this document. Value will be empty if document is not managed. It is required both the DocumentFolder and Vault Guids are valid to be considered managed. CAUTION. Do not attempt to set the GUID values individually unless its for client library and its Server counterpart LibIDs are known/unique. Sharing vault GUID but pointing to different Folder GUIDs will cause inconsitancy between Client library and Server project in regard to version control.
		/// </summary>
		[DispId(506150)]
		string GetState_FolderGUID();
		/// <summary>
		/// Set the document managed Folder GUID.
		/// </summary>
		[DispId(506151)]
		void SetState_FolderGUID(string argValue);
		/// <summary>
		/// Get the managed lifecycle definition GUID from Vault.
		/// </summary>
		[DispId(506152)]
		string GetState_LifeCycleDefinitionGUID();
		/// <summary>
		/// Set the document lifecycle definition GUID.
		/// </summary>
		[DispId(506153)]
		void SetState_LifeCycleDefinitionGUID(string argValue);
		/// <summary>
		/// Get the managed revision naming scheme GUID from Vault.
		/// </summary>
		[DispId(506154)]
		string GetState_RevisionNamingSchemeGUID();
		/// <summary>
		/// Set the document revision naming scheme GUID.
		/// </summary>
		[DispId(506155)]
		void SetState_RevisionNamingSchemeGUID(string argValue);
		/// <summary>
		/// Destroys an existing instance of an object reference to a footprint
		/// </summary>
		[DispId(507085)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RemoveComponent(ref object argComponent);
		/// <summary>
		/// Release: destroy a library iterator created by Internal_LibraryIterator_Create. The
		/// iterator is passed by reference so the caller's variable can be updated, and it must not
		/// be used after this call. Call this once per created iterator.
		/// </summary>
		[DispId(507086)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void LibraryIterator_Destroy(ref object argIterator);
		/// <summary>
		/// Release: Destroy the PCB library loader/saver interface created by Internal_LibraryLoaderSaver_Create.
		/// </summary>
		[DispId(507087)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void LibraryLoaderSaver_Destroy(ref object argLoaderSaver);
		/// <summary>
		/// Does this library contain a document server project interface?
		/// </summary>
		[DispId(510334)]
		bool HasServerDocument();
		/// <summary>
		/// Get the library ID of this document if applicable.
		/// </summary>
		[DispId(510458)]
		int GetState_LibraryID();
		/// <summary>
		/// Get the document update options.
		/// </summary>
		[DispId(512888)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GlobalComponentUpdateOptions();
		/// <summary>
		/// Is library document in single component mode?
		/// </summary>
		[DispId(512889)]
		bool GetState_IsSingleComponentMode();
	}
}

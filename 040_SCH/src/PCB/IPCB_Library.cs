using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Components are found either by name or by index from 0 up to ComponentCount, and arguments
    /// typed object are expected to be IPCB_LibComponent. RegisterComponent and DeRegisterComponent
    /// report success as a bool. Every object from Internal_LibraryIterator_Create or
    /// Internal_LibraryLoaderSaver_Create should be given back to its matching Destroy call, which
    /// takes it by reference. LinkDocumentToReleaseVault and ReleaseDocument return false on
    /// failure and write the reason into argErrorMsg. SaveComponentWithLibrary updates only the
    /// component when the library holds no component with the same name. GetUniqueCompName returns
    /// a name not yet used in the library, so call it before Internal_AddComponent to avoid
    /// duplicate names.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Library
    {
        /// <summary>
        ///  Get the current selected component in this library. Returns IPCB_LibComponent.
        /// </summary>
        [DispId(506128)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_CurrentComponent();

        /// <summary>
        ///  Set the current component. Argument is IPCB_LibComponent.
        /// </summary>
        [DispId(506129)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CurrentComponent(
            object argComponent);

        /// <summary>
        ///  Get the in-memory library board. Returns IPCB_Board.
        /// </summary>
        [DispId(506130)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Board();

        /// <summary>
        ///  Add component to library. Argument is IPCB_LibComponent.
        /// </summary>
        [DispId(506131)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool RegisterComponent(
            object argComponent);

        /// <summary>
        ///  Remove component from library. Argument is IPCB_LibComponent.
        /// </summary>
        [DispId(506132)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool DeRegisterComponent(
            object argComponent);

        /// <summary>
        ///  Returns a component name that it is unique in the library.
        /// </summary>
        [DispId(506133)]
        string GetUniqueCompName(
            string argTestCompName);

        /// <summary>
        ///  Create new component and adds it to the library. Returns IPCB_LibComponent.
        /// </summary>
        [DispId(506134)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateNewComponent();

        /// <summary>
        ///  Returns a component by its name. Returns IPCB_LibComponent.
        /// </summary>
        [DispId(506135)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentByName(
            string argCompName);

        /// <summary>
        ///  Set board to component by its name.
        /// </summary>
        [DispId(506136)]
        bool SetBoardToComponentByName(
            string argCompName);

        /// <summary>
        ///  Update the GUI to the first component in library.
        /// </summary>
        [DispId(506137)]
        void Navigate_FirstComponent();

        /// <summary>
        ///  Set the current component reference at position referenced by TX TY.
        /// </summary>
        [DispId(506138)]
        void SetCurrentComponentReference(
            int argX,
            int argY);

        /// <summary>
        ///  Internal DM API, Not intented to be used directly
        /// </summary>
        [DispId(506139)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LibraryIterator_Create();

        /// <summary>
        ///  Splits the current library into component files
        /// </summary>
        [DispId(506140)]
        void SplitIntoComponents(
            string argOutputDirectoryPath,
            bool argOverwriteExistingFile,
            bool argRemoveBadCharactersFromName);

        /// <summary>
        ///  Linking document (SchLibrary or PcbLibrary)
        /// </summary>
        [DispId(506141)]
        bool LinkDocumentToReleaseVault(
            string argParameters,
            ref string argErrorMsg);

        /// <summary>
        ///  Release file (SchLibrary or PcbLibrary) and all included footprints
        /// </summary>
        [DispId(506142)]
        bool ReleaseDocument(
            string argParameters,
            ref string argErrorMsg);

        /// <summary>
        ///  Returns a IPCB_LibraryLoaderSaver object
        /// </summary>
        [DispId(506143)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_LibraryLoaderSaver_Create();

        /// <summary>
        ///  Returns a component by index. Returns IPCB_LibComponent.
        /// </summary>
        [DispId(506144)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponent(
            int argI);

        /// <summary>
        ///  Number of libcomponents in the library
        /// </summary>
        [DispId(506145)]
        int ComponentCount();

        /// <summary>
        ///  Add a new component to the library by string name. Returns IPCB_LibComponent.
        /// </summary>
        [DispId(506146)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddComponent(
            string argName);

        /// <summary>
        ///  Refreshes the GUI view
        /// </summary>
        [DispId(506147)]
        void RefreshView();

        /// <summary>
        ///  Get GUID of the vault
        /// </summary>
        [DispId(506148)]
        string GetState_VaultGUID();

        /// <summary>
        ///  Set GUID of the vault
        /// </summary>
        [DispId(506149)]
        void SetState_VaultGUID(
            string argValue);

        /// <summary>
        ///  Get GUID of the folder
        /// </summary>
        [DispId(506150)]
        string GetState_FolderGUID();

        /// <summary>
        ///  Set GUID of the folder
        /// </summary>
        [DispId(506151)]
        void SetState_FolderGUID(
            string argValue);

        /// <summary>
        ///  Get GUID of the lifecycle definition
        /// </summary>
        [DispId(506152)]
        string GetState_LifeCycleDefinitionGUID();

        /// <summary>
        ///  Set GUID of the lifecycle definition
        /// </summary>
        [DispId(506153)]
        void SetState_LifeCycleDefinitionGUID(
            string argValue);

        /// <summary>
        ///  Get GUID of the revision naming scheme
        /// </summary>
        [DispId(506154)]
        string GetState_RevisionNamingSchemeGUID();

        /// <summary>
        ///  Set GUID of the revision naming scheme
        /// </summary>
        [DispId(506155)]
        void SetState_RevisionNamingSchemeGUID(
            string argValue);

        /// <summary>
        ///  Remove a component from the library
        /// </summary>
        [DispId(507085)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveComponent(
            [MarshalAs(UnmanagedType.Interface)] ref object argComponent);

        /// <summary>
        ///  Internal DM API, Not intented to be used directly
        /// </summary>
        [DispId(507086)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void LibraryIterator_Destroy(
            [MarshalAs(UnmanagedType.Interface)] ref object argIterator);

        /// <summary>
        ///  Destroys iterator created with Internal_LibraryLoaderSaver_Create
        /// </summary>
        [DispId(507087)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void LibraryLoaderSaver_Destroy(
            [MarshalAs(UnmanagedType.Interface)] ref object argLoaderSaver);

        /// <summary>
        ///  Returns true if the library has a server document.
        /// </summary>
        [DispId(510334)]
        bool HasServerDocument();

        /// <summary>
        ///  Get the ID of the library.
        /// </summary>
        [DispId(510452)]
        int GetState_LibraryID();

        /// <summary>
        ///  True if the footprint is just being edited, otherwise false. Exemples of single component  mode: Edit in PCB in sch,  PcbModel in sch, etc.
        /// </summary>
        [DispId(515260)]
        bool GetState_IsSingleComponentMode();

        /// <summary>
        ///  Save the currently edited component also with the library. Component inside library has to have the same name, otherwise just component is updated.
        /// </summary>
        [DispId(524435)]
        bool SaveComponentWithLibrary(
            string argComponentName,
            string argFileName);

        /// <summary>
        ///  DM API:  Save Empty library despite cmponents presence.
        /// </summary>
        [DispId(524436)]
        bool SaveEmptyLibrary(
            string argFileName);
    }
}

/*
 * Exposes a schematic library document through late-bound dispatch, combining document,
 * parameter-group, graphical and container members with library state. Much of that state centres
 * on a current component, which can be set directly, given parts and display modes, or have its
 * part id, display mode and library reference set. Components are added, removed, looked up by
 * library reference and iterated through object-typed members. The library can also be loaded,
 * saved, split into separate component files or released.
 */
namespace SCH
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Lib : ISch_Document, ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
    {
        [DispId(0x7aad0)]
        void SetState_ShowHiddenPins(bool argValue);
        [DispId(0x7aad1)]
        void SetState_Description(string argValue);
        [DispId(0x7aad2), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Current_SchComponent(object argValue);
        [DispId(0x7aad3)]
        void SetState_ReleaseVaultGUID(string argValue);
        [DispId(0x7aad4)]
        void SetState_FolderGUID(string argValue);
        [DispId(0x7aad5)]
        bool GetState_ShowHiddenPins();
        [DispId(0x7aad6)]
        string GetState_Description();
        [DispId(0x7aad7), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Current_SchComponent();
        /// <summary>
        /// These four take no arguments, so the component they change comes from the object's own
        /// state, not from the call.
        /// </summary>
        [DispId(0x7aad8)]
        void SetState_CurrentSchComponentAddPart();
        [DispId(0x7aad9)]
        void SetState_CurrentSchComponentAddDisplayMode();
        [DispId(0x7aada)]
        void SetState_CurrentSchComponentRemovePart();
        [DispId(0x7aadb)]
        void SetState_CurrentSchComponentRemoveDisplayMode();
        [DispId(0x7aadc)]
        void SetState_CurrentSchComponentPartId(int argPartId);
        [DispId(0x7aadd)]
        int GetState_CurrentSchComponentPartId();
        [DispId(0x7aade)]
        void SetState_CurrentSchComponentDisplayMode(byte argDisplayMode);
        [DispId(0x7aadf)]
        byte GetState_CurrentSchComponentDisplayMode();
        [DispId(0x7aae0)]
        string GetState_ReleaseVaultGUID();
        [DispId(0x7aae1)]
        string GetState_FolderGUID();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7aae2)]
        void AddSchComponent(object argComponent);
        [DispId(0x7aae3), EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveSchComponent(object argComponent);
        /// <summary>
        /// The iterator comes back as a plain object, so its concrete interface is not fixed by
        /// this signature.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7aae4)]
        object Internal_SchLibIterator_Create();
        [DispId(0x7aae5)]
        bool LibIsEmpty();
        [DispId(0x7aae6)]
        void TransferComponentsPrimitivesBackFromEditor();
        [DispId(0x7aae7)]
        void TransferComponentsPrimitivesToEditor();
        /// <summary>
        /// Pairs with Sch_LibraryRuleChecker_Destroy below, which takes the checker by ref and
        /// marshals it as an interface pointer, so that call can change the caller's variable.
        /// </summary>
        [DispId(0x7aae8), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Sch_LibraryRuleChecker_Create();
        /// <summary>
        /// The flags choose whether existing files are overwritten and whether parameters, models
        /// and bad name characters are removed from each split-out component.
        /// </summary>
        [DispId(0x7aae9)]
        void SplitIntoComponents(string argOutputDirectoryPath, bool argOverwriteExistingFile, bool argRemoveParameter, bool argRemoveModel, bool argRemoveBadCharactersFromName);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7aaea)]
        object Internal_GetState_SchComponentByLibRef(string argLibRef);
        /// <summary>
        /// Both release calls return a success flag and can hand back a message through the ref
        /// string, replacing the caller's variable.
        /// </summary>
        [DispId(0x7aaeb)]
        bool LinkDocumentToReleaseVault(string argParameters, ref string argErrorMsg);
        [DispId(0x7aaec)]
        bool ReleaseDocument(string argParameters, ref string argErrorMsg);
        /// <summary>
        /// The getter ids here are one above their setters, although each getter is declared first.
        /// Dispatch resolves members by DispId, so declaration order has no effect, but the ids
        /// must stay unchanged for existing callers.
        /// </summary>
        [DispId(0x7aaee)]
        string GetState_LifeCycleDefinitionGUID();
        [DispId(0x7aaed)]
        void SetState_LifeCycleDefinitionGUID(string argValue);
        [DispId(0x7aaf0)]
        string GetState_RevisionNamingSchemeGUID();
        [DispId(0x7aaef)]
        void SetState_RevisionNamingSchemeGUID(string argValue);
        [DispId(0x7aaf1)]
        void LoadFromFile(string argVFSAddress);
        [DispId(0x7aaf2)]
        void SaveToFile(string argVFSAddress);
        [DispId(0x7bcc5), EditorBrowsable(EditorBrowsableState.Never)]
        void Sch_LibraryRuleChecker_Destroy([MarshalAs(UnmanagedType.Interface)] ref object argRuleChecker);
        [DispId(0x7dcc2)]
        string GetState_CurrentSchComponentLibReference();
        [DispId(0x7dcc3)]
        void SetState_CurrentSchComponentLibReference(string argValue);
    }
}

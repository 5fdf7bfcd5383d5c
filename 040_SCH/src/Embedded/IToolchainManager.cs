/*
 * Drives a toolchain over dispatch: compiling one document, building or rebuilding, stopping a run
 * and asking whether one is running, plus reading project paths and the toolchain and processor
 * names. Listeners and the options store pass as plain object arguments, so nothing in these
 * signatures ties them to IStageStateListener, IStageCreatedListener or any store type, and a
 * mismatch fails only at run time. Members hidden with EditorBrowsable(Never) stay callable
 * through dispatch; the attribute only hides them from IntelliSense.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IToolchainManager
    {
        /// <summary>
        /// Both Internal_Get*Dialog members return the dialog as object, so the caller has to cast
        /// it, and a wrong cast fails only at run time.
        /// </summary>
        [DispId(508644)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsDialog(
            string argFileName,
            string argFocusedToolId);


        [DispId(508645)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFilesWithOptionsDialog();


        [DispId(508646)]
        void ShowOptionsDialog(
            string argFileName,
            string argFocusedToolId);


        /// <summary>
        /// ExecuteCompile and ExecuteCompileNoDep have the same parameter types and return type, so
        /// dispatch tells them apart only by DispId.
        /// </summary>
        [DispId(508647)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteCompile(
            string argSourceDocument,
            string argToolId,
            object argProcessFlowRunner);


        [DispId(508648)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteCompileNoDep(
            string argSrcDocFullPath,
            string argToolId,
            object argProcessFlowRunner);


        /// <summary>
        /// Build and rebuild take only the runner object and report through the bool result.
        /// </summary>
        [DispId(508649)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteBuild(
            object argProcessFlowRunner);


        [DispId(508650)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteRebuild(
            object argProcessFlowRunner);


        [DispId(508651)]
        void StopExecution();

        [DispId(508652)]
        bool ISRunning();

        [DispId(508653)]
        void SetModified();

        /// <summary>
        /// BeforeRename and AfterRename take no arguments, so any state carried from one call to
        /// the other lives in the implementation.
        /// </summary>
        [DispId(508654)]
        void BeforeRename();

        [DispId(508655)]
        void AfterRename();

        [DispId(508656)]
        void ChildDocumentRename(
            string argOldName,
            string argNewName);

        [DispId(508657)]
        void SetUseErrFile(
            bool argValue);

        [DispId(508658)]
        void SetUseProgressDialog(
            bool argValue);

        [DispId(508659)]
        void RegenerateMakefile();

        [DispId(508660)]
        void UpdateStageState();

        /// <summary>
        /// Takes the listener as object; the caller must pass something the implementation can call
        /// back, since the type is not checked here.
        /// </summary>
        [DispId(508661)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddStageStateListener(
            object argListener);


        [DispId(508662)]
        void SetAdditionalOutputDir(
            string argRelativeToOut);

        [DispId(508663)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetStageCreatedListener(
            object argListener);


        [DispId(508664)]
        void SetToolchain(
            string argToolchainName);

        [DispId(508665)]
        void UpdateToolchainFromDevice(
            string argDeviceName);

        [DispId(508666)]
        string GetProductDirectory();

        /// <summary>
        /// The three Get*FilesPaths members each return a whole path list as one string; the
        /// separator is not fixed by this declaration.
        /// </summary>
        [DispId(508667)]
        string GetProjectExecutableFilesPaths();

        [DispId(508668)]
        string GetProjectIncludeFilesPaths();

        [DispId(508669)]
        string GetProjectLibraryFilesPaths();

        [DispId(508670)]
        string GetProjectSwPlatformPath();

        /// <summary>
        /// SetOptionsStore and Internal_GetOptionsStore hand the store across as object, so setter
        /// and getter meet only through the implementation, not through a shared type.
        /// </summary>
        [DispId(508671)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetOptionsStore(
            object argOptionsStore);


        [DispId(508672)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsStore();


        [DispId(508673)]
        string GetOptionDefaultValue(
            string argnOptionID);

        /// <summary>
        /// ConvertMacros and GetToolCmdOption both return rewritten strings; the syntax they accept
        /// is not defined by this declaration.
        /// </summary>
        [DispId(508674)]
        string ConvertMacros(
            string argSource);

        [DispId(508675)]
        string GetToolCmdOption(
            string argToolId,
            string argSource);

        [DispId(508676)]
        string GetToolchain();

        [DispId(508677)]
        string GetProcessor();

        [DispId(508678)]
        void InvalidateToolchain();

        [DispId(508679)]
        void SetProjectName(
            string argName);

        [DispId(508680)]
        void SetDocumentName(
            string argName);

        [DispId(508681)]
        void SetUseLogicalDocuments(
            bool argValue);

        /// <summary>
        /// IsReady and CheckToolchainValid share one bool argument and a bool result, so here they
        /// differ only in name and DispId.
        /// </summary>
        [DispId(508683)]
        bool IsReady(
            bool argIgnoreAllowed);

        [DispId(508684)]
        bool CheckToolchainValid(
            bool argIgnoreAllowed);

    }
    
}

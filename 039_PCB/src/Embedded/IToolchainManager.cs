/*
 * Controls an embedded toolchain through late-bound COM dispatch. It covers compiling, building
 * and stopping, option dialogs, renames and modification, choosing the toolchain, paths and option
 * values, and registering stage listeners. Every member that takes or returns an untyped object,
 * such as the process flow runner, a listener or the options store, is hidden from the editor,
 * while the rest stay visible. Each call resolves by its DispId, so those numbers must stay fixed.
 */
namespace Embedded
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IToolchainManager
    {
        /// <summary>
        /// The dialog comes back as an object for the caller to cast. ShowOptionsDialog below takes
        /// the same two strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508644)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsDialog(string argFileName, string argFocusedToolId);
        
        [System.Runtime.InteropServices.DispIdAttribute(508645)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFilesWithOptionsDialog();
        
        [System.Runtime.InteropServices.DispIdAttribute(508646)]
        void ShowOptionsDialog(string argFileName, string argFocusedToolId);
        
        /// <summary>
        /// The two compile calls share one shape: a source document string, a tool id and a runner
        /// object. They differ in DispId and the NoDep suffix, and the second names its parameter
        /// as a full path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508647)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteCompile(string argSourceDocument, string argToolId, object argProcessFlowRunner);
        
        [System.Runtime.InteropServices.DispIdAttribute(508648)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteCompileNoDep(string argSrcDocFullPath, string argToolId, object argProcessFlowRunner);
        
        /// <summary>
        /// Build and rebuild take only the runner, and each reports success as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508649)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteBuild(object argProcessFlowRunner);
        
        [System.Runtime.InteropServices.DispIdAttribute(508650)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ExecuteRebuild(object argProcessFlowRunner);
        
        /// <summary>
        /// StopExecution and ISRunning take no arguments, so neither names which run it refers to.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508651)]
        void StopExecution();
        
        [System.Runtime.InteropServices.DispIdAttribute(508652)]
        bool ISRunning();
        
        [System.Runtime.InteropServices.DispIdAttribute(508653)]
        void SetModified();
        
        /// <summary>
        /// BeforeRename and AfterRename carry no names at all, unlike ChildDocumentRename below,
        /// which passes both the old and the new name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508654)]
        void BeforeRename();
        
        [System.Runtime.InteropServices.DispIdAttribute(508655)]
        void AfterRename();
        
        [System.Runtime.InteropServices.DispIdAttribute(508656)]
        void ChildDocumentRename(string argOldName, string argNewName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508657)]
        void SetUseErrFile(bool argValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(508658)]
        void SetUseProgressDialog(bool argValue);
        
        [System.Runtime.InteropServices.DispIdAttribute(508659)]
        void RegenerateMakefile();
        
        [System.Runtime.InteropServices.DispIdAttribute(508660)]
        void UpdateStageState();
        
        /// <summary>
        /// Stage state listeners go through a method named Add, and the stage-created listener
        /// through one named Set. Both are passed as untyped objects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508661)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddStageStateListener(object argListener);
        
        [System.Runtime.InteropServices.DispIdAttribute(508662)]
        void SetAdditionalOutputDir(string argRelativeToOut);
        
        [System.Runtime.InteropServices.DispIdAttribute(508663)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetStageCreatedListener(object argListener);
        
        /// <summary>
        /// SetToolchain takes the toolchain name directly, UpdateToolchainFromDevice takes a device
        /// name instead, and GetToolchain returns the current value as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508664)]
        void SetToolchain(string argToolchainName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508665)]
        void UpdateToolchainFromDevice(string argDeviceName);
        
        /// <summary>
        /// Each path getter returns a single string, so a list of several paths comes back in one
        /// string whose separator the caller must know.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508666)]
        string GetProductDirectory();
        
        [System.Runtime.InteropServices.DispIdAttribute(508667)]
        string GetProjectExecutableFilesPaths();
        
        [System.Runtime.InteropServices.DispIdAttribute(508668)]
        string GetProjectIncludeFilesPaths();
        
        [System.Runtime.InteropServices.DispIdAttribute(508669)]
        string GetProjectLibraryFilesPaths();
        
        [System.Runtime.InteropServices.DispIdAttribute(508670)]
        string GetProjectSwPlatformPath();
        
        /// <summary>
        /// SetOptionsStore and Internal_GetOptionsStore pass the store as an untyped object in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508671)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetOptionsStore(object argOptionsStore);
        
        [System.Runtime.InteropServices.DispIdAttribute(508672)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsStore();
        
        [System.Runtime.InteropServices.DispIdAttribute(508673)]
        string GetOptionDefaultValue(string argnOptionID);
        
        /// <summary>
        /// Both calls take text and return new text, since .NET strings cannot be changed in place;
        /// the caller must use the returned value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508674)]
        string ConvertMacros(string argSource);
        
        [System.Runtime.InteropServices.DispIdAttribute(508675)]
        string GetToolCmdOption(string argToolId, string argSource);
        
        [System.Runtime.InteropServices.DispIdAttribute(508676)]
        string GetToolchain();
        
        [System.Runtime.InteropServices.DispIdAttribute(508677)]
        string GetProcessor();
        
        [System.Runtime.InteropServices.DispIdAttribute(508678)]
        void InvalidateToolchain();
        
        [System.Runtime.InteropServices.DispIdAttribute(508679)]
        void SetProjectName(string argName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508680)]
        void SetDocumentName(string argName);
        
        [System.Runtime.InteropServices.DispIdAttribute(508681)]
        void SetUseLogicalDocuments(bool argValue);
        
        /// <summary>
        /// IsReady and CheckToolchainValid both take argIgnoreAllowed and return a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508683)]
        bool IsReady(bool argIgnoreAllowed);
        
        [System.Runtime.InteropServices.DispIdAttribute(508684)]
        bool CheckToolchainValid(bool argIgnoreAllowed);
    }
}

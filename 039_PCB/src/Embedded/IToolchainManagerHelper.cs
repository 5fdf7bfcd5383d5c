/*
 * Extends IToolchainManager with wrappers for its option dialogs, compile and build runs, stage
 * listeners and options store. The dialog and options-store getters narrow Internal_ results with
 * as, so a mismatch gives null. The run methods pass a process-flow runner and strings through
 * unchanged and return the manager's bool. The listener and store setters only forward their
 * argument.
 */
namespace Embedded
{
    public static class IToolchainManagerHelper
    {
        public static IToolchainManagerOptionDlg GetOptionsDialog(this IToolchainManager toolchainmanagerIntf, string argFileName, string argFocusedToolId)
        {
            var __wrappedRetVal = toolchainmanagerIntf.Internal_GetOptionsDialog(argFileName, argFocusedToolId);
            return __wrappedRetVal as IToolchainManagerOptionDlg;
        }

        public static IToolchainManagerGenericOptionDlg GetFilesWithOptionsDialog(this IToolchainManager toolchainmanagerIntf)
        {
            var __wrappedRetVal = toolchainmanagerIntf.Internal_GetFilesWithOptionsDialog();
            return __wrappedRetVal as IToolchainManagerGenericOptionDlg;
        }

        /// <summary>
        /// ExecuteCompile takes a source document string, while ExecuteCompileNoDep takes a full
        /// source path. Both pass the tool id and runner on untouched.
        /// </summary>
        public static bool ExecuteCompile(this IToolchainManager toolchainmanagerIntf, string argSourceDocument, string argToolId, SCH.IProcessFlowRunner argProcessFlowRunner)
        {
            var __tmp0 = argProcessFlowRunner;

            var __wrappedRetVal = toolchainmanagerIntf.ExecuteCompile(argSourceDocument, argToolId, __tmp0);
            return __wrappedRetVal;
        }

        public static bool ExecuteCompileNoDep(this IToolchainManager toolchainmanagerIntf, string argSrcDocFullPath, string argToolId, SCH.IProcessFlowRunner argProcessFlowRunner)
        {
            var __tmp0 = argProcessFlowRunner;

            var __wrappedRetVal = toolchainmanagerIntf.ExecuteCompileNoDep(argSrcDocFullPath, argToolId, __tmp0);
            return __wrappedRetVal;
        }

        /// <summary>
        /// ExecuteBuild and ExecuteRebuild take only the runner, so what gets built is decided by
        /// the manager, not by these wrappers.
        /// </summary>
        public static bool ExecuteBuild(this IToolchainManager toolchainmanagerIntf, SCH.IProcessFlowRunner argProcessFlowRunner)
        {
            var __tmp0 = argProcessFlowRunner;

            var __wrappedRetVal = toolchainmanagerIntf.ExecuteBuild(__tmp0);
            return __wrappedRetVal;
        }

        public static bool ExecuteRebuild(this IToolchainManager toolchainmanagerIntf, SCH.IProcessFlowRunner argProcessFlowRunner)
        {
            var __tmp0 = argProcessFlowRunner;

            var __wrappedRetVal = toolchainmanagerIntf.ExecuteRebuild(__tmp0);
            return __wrappedRetVal;
        }

        /// <summary>
        /// AddStageStateListener and SetStageCreatedListener only forward the listener. Whether
        /// several listeners can be registered is up to the manager.
        /// </summary>
        public static void AddStageStateListener(this IToolchainManager toolchainmanagerIntf, IStageStateListener argListener)
        {
            var __tmp0 = argListener;

            toolchainmanagerIntf.AddStageStateListener(__tmp0);
        }

        public static void SetStageCreatedListener(this IToolchainManager toolchainmanagerIntf, IStageCreatedListener argListener)
        {
            var __tmp0 = argListener;

            toolchainmanagerIntf.SetStageCreatedListener(__tmp0);
        }

        /// <summary>
        /// SetOptionsStore and GetOptionsStore form a pair over DXP.IOptionsStorage, the same type
        /// that IProject's DM_OptionsStorage returns.
        /// </summary>
        public static void SetOptionsStore(this IToolchainManager toolchainmanagerIntf, DXP.IOptionsStorage argOptionsStore)
        {
            var __tmp0 = argOptionsStore;

            toolchainmanagerIntf.SetOptionsStore(__tmp0);
        }

        public static DXP.IOptionsStorage GetOptionsStore(this IToolchainManager toolchainmanagerIntf)
        {
            var __wrappedRetVal = toolchainmanagerIntf.Internal_GetOptionsStore();
            return __wrappedRetVal as DXP.IOptionsStorage;
        }
    }
}

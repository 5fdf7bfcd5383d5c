/*
 * Declares a late-bound COM interface for one stage of a process flow. Its methods describe the
 * stage in text, run it in four ways through a runner passed as object, and report whether it is
 * running, its flow state and its last result. They also hold a base path and a list of report
 * paths, and link the stage to a parent, to children and to dependencies. InterfaceIsIDispatch
 * means callers reach each member by its DispId and not by declaration order. Members marked
 * EditorBrowsable Never take or return plain object and are hidden from editor completion.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProcessFlow
    {
        /// <summary>
        /// The DispIds here run without a gap from 0x7af99 to 0x7afbb, and IProcessFlowRunner
        /// carries on at 0x7afbc. Renumbering any of them breaks callers bound by number.
        /// </summary>
        [DispId(0x7af99)]
        string StageName();
        [DispId(0x7af9a)]
        string StageCaption();
        [DispId(0x7af9b)]
        string StageDescription();
        [DispId(0x7af9c)]
        string InputDescription();
        [DispId(0x7af9d)]
        string OutputDescription();
        [DispId(0x7af9e)]
        bool CanRun();
        [DispId(0x7af9f)]
        bool IsCategory();
        /// <summary>
        /// The four Internal_Run variants all take argRunner as object and return an int code.
        /// Nothing in the signature limits what object may be passed in.
        /// </summary>
        [DispId(0x7afa0)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Run(object argRunner);
        [DispId(0x7afa1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_RunIfOutOfDate(object argRunner);
        [DispId(0x7afa2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_RunAll(object argRunner);
        [DispId(0x7afa3)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_RunWholeStage(object argRunner);
        [DispId(0x7afa4)]
        void Stop();
        [DispId(0x7afa5)]
        bool UpdateFlowState();
        [DispId(0x7afa6)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_FlowState();
        [DispId(0x7afa7)]
        bool IsRunning();
        [DispId(0x7afa8)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_RunningStage();
        [DispId(0x7afa9)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_LastRunResult();
        [DispId(0x7afaa)]
        void ClearLastRunResult();
        [DispId(0x7afab)]
        void ProjectChanged(string argProjectPath);
        [DispId(0x7afac)]
        void SetBasePath(string argPath);
        [DispId(0x7afad)]
        string GetBasePath();
        [DispId(0x7afae)]
        bool CanEditProperties();
        [DispId(0x7afaf)]
        void EditProperties();
        [DispId(0x7afb0)]
        int ReportCount();
        /// <summary>
        /// ReportPath is read by index, and ReportCount gives how many paths exist to ask for.
        /// </summary>
        [DispId(0x7afb1)]
        string ReportPath(int argIndex);
        /// <summary>
        /// Parent, child and dependency stages all cross this interface as object, so each caller
        /// must cast them back itself.
        /// </summary>
        [DispId(0x7afb2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParentStage();
        [DispId(0x7afb3)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetParentStage(object argStage);
        [DispId(0x7afb4)]
        int GetChildStageCount();
        /// <summary>
        /// The argIndex of Internal_GetChildStage goes with GetChildStageCount, and ClearChildren
        /// and AddChildStage rebuild that same list.
        /// </summary>
        [DispId(0x7afb5)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetChildStage(int argIndex);
        [DispId(0x7afb6)]
        void ClearChildren();
        [DispId(0x7afb7)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddChildStage(object argStage);
        [DispId(0x7afb8)]
        int GetDependenciesCount();
        /// <summary>
        /// Internal_GetDependency is indexed against GetDependenciesCount, and ClearDependencies
        /// and AddDependency rebuild that list.
        /// </summary>
        [DispId(0x7afb9)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDependency(int argIndex);
        [DispId(0x7afba)]
        void ClearDependencies();
        [DispId(0x7afbb)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddDependency(object argStage);
    }
}

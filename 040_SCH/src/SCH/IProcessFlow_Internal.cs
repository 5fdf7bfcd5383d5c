/*
 * Declares a late-bound COM interface for the inner steps of running a flow stage. These are a run
 * with three force flags, paired broadcast and notify calls for start and stop, and recording a
 * child's int result. It also has checks on whether this stage's output exists and when it was
 * updated, and the same checks for the stage's immediate dependencies, together with an overall
 * up-to-date test.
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
    public interface IProcessFlow_Internal
    {
        /// <summary>
        /// The three force flags and the runner object are passed in together, and an int result
        /// comes back, like IProcessFlow's Internal_Run variants.
        /// </summary>
        [DispId(0x7c453)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Internal_Run(bool argForceLastStage, bool argForceThisStage, bool argForceAllStages, object argRunner);
        [DispId(0x7c454)]
        void BroadcastRunStarting();
        [DispId(0x7c455)]
        void BroadcastRunStopped();
        [DispId(0x7c456)]
        void NotifyRunStarting();
        [DispId(0x7c457)]
        void NotifyRunStopped();
        [DispId(0x7c458)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RegisterChildRunResult(int argResult);
        /// <summary>
        /// The output-exists check (bool) and the update time (double) are given first for this
        /// stage and then for its immediate dependencies, so both can be asked for in the same way.
        /// </summary>
        [DispId(0x7c459)]
        bool ThisStage_OutputExists();
        [DispId(0x7c45a)]
        double ThisStage_DateTimeUpdated();
        /// <summary>
        /// Internal_Dependencies_Run takes a single force flag and the runner, and returns an int.
        /// </summary>
        [DispId(0x7c45b)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Dependencies_Run(bool argForce, object argRunner);
        [DispId(0x7c45c)]
        bool ImmediateDependencies_OutputExists();
        [DispId(0x7c45d)]
        double ImmediateDependencies_DateTimeUpdated();
        [DispId(0x7c45e)]
        bool Dependencies_UpToDate();
    }
}

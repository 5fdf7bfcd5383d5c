/*
 * Keeps one static harness-mapping session and moves it through a guarded sequence. Start creates
 * or clears it, CaptureConnectorPaths records connector id paths, and ArmAfterMappingCallbacks
 * lets feature redefines act. OnFeatureRedefinePost then queues a Creo macro command once checks
 * pass, TryConsumeContinuationCommand claims that command, and OnContinuationCommandFinished
 * releases it. Most steps first revalidate the session against its project id and stored assembly
 * handles through SessionIsCurrent. The partial DelayedRouting class also gains a three-value wire
 * routing outcome enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>Outcome of routing a single wire.</summary>
        private enum RouteWireResult
        {
            Failed,
            Routed,
            Deferred
        }
    }

    /// <summary>
    /// Tracks one harness mapping session. After the mapping callbacks are
    /// armed, the first matching feature redefine queues a one-shot
    /// finish-only Creo command that completes the delayed changes.
    /// </summary>
    internal static class HarnessMappingContinuation
    {
        /// <summary>
        /// Per-session state. Names are kept so fresh models can be looked up again, and handles
        /// are kept so those models can be compared by identity. The boolean flags form a small
        /// state machine: armed, then queued, then running plus consumed.
        /// </summary>
        private sealed class SessionContext
        {
            public string TopAssemblyName { get; set; }
            public string CablingAssemblyName { get; set; }
            public string HarnessName { get; set; }
            public string ProjectId { get; set; }
            /// <summary>
            /// The three handles are IntPtr.Zero when the matching model was absent at Start.
            /// SessionOwnsEvent rejects a zero owner, so a zero handle never matches a feature.
            /// </summary>
            public IntPtr TopAssemblyHandle { get; set; }
            public IntPtr CablingAssemblyHandle { get; set; }
            public IntPtr CablingDataHandle { get; set; }
            /// <summary>
            /// Holds connector id arrays rather than connector objects, so ReacquireConnectorPaths
            /// can rebuild connectors against the assembly that is active later. Keys compare
            /// case-insensitively and the map starts empty until CaptureConnectorPaths fills it.
            /// </summary>
            public Dictionary<string, int[]> ConnectorPathIds { get; set; }

            /// <summary>
            /// True when this session was started for a fresh new Creo
            /// assembly harness.
            /// </summary>
            public bool IsFreshNewCreoAsmHarness { get; set; }

            /// <summary>
            /// True when this session was started by assigning designs to the
            /// active Creo assembly.
            /// </summary>
            public bool IsExistingMemberAssignment { get; set; }

            /// <summary>
            /// True when this session was started by replacing a connector on
            /// the active Creo assembly.
            /// </summary>
            public bool IsConnectorReplacement { get; set; }

            /// <summary>True for any of the three session modes above.</summary>
            public bool SupportsFinalization
            {
                get
                {
                    return IsFreshNewCreoAsmHarness || IsExistingMemberAssignment || IsConnectorReplacement;
                }
            }

            /// <summary>Set by ArmAfterMappingCallbacks once mapping has finished.</summary>
            public bool AfterMappingCallbacksArmed { get; set; }

            /// <summary>Guards re-entrant callbacks for this session.</summary>
            public bool CallbackBusy { get; set; }

            /// <summary>True after the finish-only command for this session has
            /// been queued and not yet consumed.</summary>
            public bool ContinuationQueued { get; set; }

            /// <summary>Prevents recursion if callbacks fire while continuing.</summary>
            public bool ContinuationRunning { get; set; }

            /// <summary>Prevents repeated callbacks after continuation.</summary>
            public bool ContinuationConsumed { get; set; }
        }

        /// <summary>
        /// The only session. Each Start replaces it. It is set to null by Start when no mode is
        /// given, and by OnContinuationCommandFinished when a replacement session's finalize
        /// context is gone. Other sessions stay with ContinuationConsumed set, which blocks further
        /// queueing until the next Start.
        /// </summary>
        private static SessionContext current;

        public static void Start(CreoApp.CreoHost.ProAssembly topAssembly,
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            CreoApp.CreoHost.ProHarness harness,
            bool isFreshNewCreoAsmHarness,
            string projectId,
            bool isExistingMemberAssignment = false,
            bool isConnectorReplacement = false)
        {
            // With no mode flag the old session is dropped, and every later entry point returns
            // early because current is null.
            if (!isFreshNewCreoAsmHarness
                && !isExistingMemberAssignment
                && !isConnectorReplacement)
            {
                current = null;
                return;
            }

            // A null assembly or harness leaves its name null and its handle zero.
            // FindFreshAssembly then returns null for that name, and SessionIsCurrent passes zero
            // handles on to SessionIdentityMatches.
            current = new SessionContext
            {
                TopAssemblyName = topAssembly?.ModelName,
                CablingAssemblyName = cablingAssembly?.ModelName,
                HarnessName = harness?.ModelName,
                ProjectId = projectId,
                TopAssemblyHandle = topAssembly != null
                    ? topAssembly.Handle
                    : IntPtr.Zero,
                CablingAssemblyHandle = cablingAssembly != null
                    ? cablingAssembly.Handle
                    : IntPtr.Zero,
                CablingDataHandle = FindDirectCablingData(cablingAssembly)?.Handle
                    ?? IntPtr.Zero,
                ConnectorPathIds = new Dictionary<string, int[]>(
                    StringComparer.OrdinalIgnoreCase),
                IsFreshNewCreoAsmHarness = isFreshNewCreoAsmHarness,
                IsExistingMemberAssignment = isExistingMemberAssignment,
                IsConnectorReplacement = isConnectorReplacement
            };
        }

        public static void CaptureConnectorPaths(IDictionary<string, CreoApp.CreoHost.ProConnector> connectorPaths)
        {
            // Paths are captured only while the session still passes SessionIsCurrent, so ids from
            // another project or a reloaded assembly are ignored.
            if (current == null || !current.SupportsFinalization
                || !SessionIsCurrent(current))
            {
                return;
            }
            CaptureStableConnectorPaths(connectorPaths);
        }

        /// <summary>
        /// Walks the cabling assembly's features and keeps component features. It turns each into
        /// its component model as an assembly and returns the first whose name starts with
        /// "CABLING_DATA", ignoring case. It returns null when none matches, when a component is
        /// not an assembly, or when the input is null.
        /// </summary>
        private static CreoApp.CreoHost.ProAssembly FindDirectCablingData(CreoApp.CreoHost.ProAssembly cablingAssembly)
        {
            if (cablingAssembly == null)
            {
                return null;
            }

            return new AssemblyInspector(cablingAssembly).GetFeatures()
                .Where(feature => feature.FeatureType == (int)CreoApp.CreoHost.ProFeatureType.PRO_FEAT_COMPONENT)
                .Select(CreoApp.CreoHost.ProAssemblyComponent.FromFeature)
                .Select(component => component?.ComponentModel?.AsAssembly())
                .FirstOrDefault(model =>
                    model?.ModelName.StartsWith("CABLING_DATA", StringComparison.OrdinalIgnoreCase) == true);
        }

        /// <summary>
        /// An event belongs to the session only when the feature's owner is the cabling assembly
        /// itself or its cabling data subassembly. Any exception while reading the owner counts as
        /// not owned.
        /// </summary>
        private static bool SessionOwnsEvent(SessionContext session,
            CreoApp.CreoHost.ProFeature feature)
        {
            try
            {
                IntPtr ownerHandle = feature?.Owner?.Handle ?? IntPtr.Zero;
                return ownerHandle != IntPtr.Zero
                    && (ownerHandle == session.CablingAssemblyHandle
                        || ownerHandle == session.CablingDataHandle);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool SessionIsCurrent(SessionContext session)
        {
            // Replacement and fresh-harness sessions get their expected project id from
            // DelayedRouting.ReplacementCurrentProjectId; the other mode uses the add-in's current
            // project id. A null session takes the second branch without dereferencing and then
            // fails the check below.
            string currentProject =
                session?.IsConnectorReplacement == true
                || session?.IsFreshNewCreoAsmHarness == true
                    ? DelayedRouting.ReplacementCurrentProjectId(
                        session.ProjectId,
                        session.CablingAssemblyHandle)
                    : CreoApp.CreoHost.MechatronicAddin.CurrentProjectId;
            // Fails on a missing session, an empty stored project id, or a case-insensitive
            // mismatch. For example, a stored "p1" against a current "P1" passes on to the
            // identity check.
            if (session == null || string.IsNullOrEmpty(session.ProjectId)
                || !string.Equals(session.ProjectId, currentProject,
                    StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            try
            {
                // The models are found again by name on each check, so a closed or reopened model
                // shows up as null or as a different handle. That handle is passed alongside the
                // stored one.
                var topAssembly = FindFreshAssembly(session.TopAssemblyName);
                var cablingAssembly = FindFreshAssembly(session.CablingAssemblyName);
                return DelayedRouting.SessionIdentityMatches(
                    session.ProjectId,
                    currentProject,
                    topAssembly == null ? null
                        : DocumentProperties.GetModelStringProperty(
                            topAssembly, "MelnotroMCAD_ProjectGuid"),
                    session.TopAssemblyHandle,
                    topAssembly != null ? topAssembly.Handle : IntPtr.Zero,
                    session.CablingAssemblyHandle,
                    cablingAssembly != null ? cablingAssembly.Handle : IntPtr.Zero);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void ArmAfterMappingCallbacks()
        {
            // Only a redefine after this marker may queue the finish-only command.
            if (current == null || !current.SupportsFinalization
                || !SessionIsCurrent(current))
            {
                return;
            }
            // Arming also requires a current session; if the session is stale here, later
            // redefines stay ignored.
            current.AfterMappingCallbacksArmed = true;
        }

        public static void OnFeatureRedefinePost(CreoApp.CreoHost.ProFeature feature)
        {
            var session = current;
            // Once any of queued, running or consumed is set, further redefines do nothing until
            // OnContinuationCommandFinished resets the state.
            if (session == null || !session.SupportsFinalization
                || !session.AfterMappingCallbacksArmed || session.CallbackBusy
                || session.ContinuationQueued
                || session.ContinuationRunning
                || session.ContinuationConsumed)
            {
                return;
            }
            bool ownsFreshHarnessEvent = SessionOwnsEvent(session, feature);
            // Feature ownership is required only for existing-member-assignment sessions.
            // Replacement and fresh-harness sessions accept a redefine from any owner.
            if (!ownsFreshHarnessEvent
                && !session.IsConnectorReplacement
                && !session.IsFreshNewCreoAsmHarness)
            {
                return;
            }
            if (!SessionIsCurrent(session))
            {
                return;
            }
            DelayedRouting.DelayedChangesApplicationContext active;
            // Both assembly names and the project id must match an active delayed-change context.
            if (!DelayedRouting.TryGetActivePostMappingFinalizeContext(
                    session.TopAssemblyName,
                    session.CablingAssemblyName,
                    session.ProjectId,
                    out active))
            {
                // The delayed-change context is not published yet; keep the
                // session alive for a later callback.
                return;
            }
            // A replacement whose finalization is already running must not queue a second command.
            if (session.IsConnectorReplacement
                && active.ReplacementFinalizationRunning)
            {
                return;
            }
            // Mark the session busy so nested callbacks cannot queue the
            // command while this one is still running.
            session.CallbackBusy = true;
            try
            {
                // For non-replacement sessions the persisted harness must still resolve to the
                // same cabling assembly handle captured at Start. That assembly is then made
                // active and checked once more, and the connector gate must pass before queueing.
                if (!session.IsConnectorReplacement)
                {
                    var contextTopAssembly = FindFreshAssembly(session.TopAssemblyName);
                    var persistedCablingAssembly =
                        HarnessAssemblyContext.Resolve(
                            contextTopAssembly, false, session.HarnessName, CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService)
                            ?.CablingAssembly;
                    if (persistedCablingAssembly == null
                        || persistedCablingAssembly.Handle
                            != session.CablingAssemblyHandle)
                    {
                        return;
                    }

                    var activeAssembly = CreoApp.CreoHost.ProAssembly.ActiveAssembly();
                    if (activeAssembly == null
                        || activeAssembly.Handle != session.CablingAssemblyHandle)
                    {
                        // SetActiveAssembly's result is not trusted directly; the active assembly
                        // is read again below to confirm the switch took effect.
                        CreoApp.CreoHost.MechatronicAddin.HostingService.SetActiveAssembly(
                            persistedCablingAssembly);
                    }

                    var reacquiredAssembly = CreoApp.CreoHost.ProAssembly.ActiveAssembly();
                    if (reacquiredAssembly == null
                        || reacquiredAssembly.Handle != session.CablingAssemblyHandle)
                    {
                        return;
                    }

                    // Connectors are rebuilt from the stored ids against the now-active assembly.
                    // With no captured paths this is an empty map, which is handed to the gate as
                    // is.
                    var reacquiredPaths =
                        ReacquireConnectorPaths(reacquiredAssembly, session.ConnectorPathIds);
                    if (!DelayedRouting.VerifyMappingCompleteConnectorGate(
                            active, reacquiredAssembly, reacquiredPaths))
                    {
                        return;
                    }
                }

                // Queue a finish-only command instead of finishing the delayed
                // changes from inside this callback.
                if (session.ContinuationQueued)
                {
                    return;
                }
                // The flag is set before the macro is loaded, so any callback raised during the
                // load sees the session as queued. A nonzero ApiLoadMacro result counts as failure
                // and clears the flag, so a later redefine can retry.
                session.ContinuationQueued = true;
                if (CreoApp.CreoHost.CreoApplication.ApiLoadMacro(
                        "~Command `MelnotroContinueHarnessAfterMapping`;") != 0)
                {
                    session.ContinuationQueued = false;
                    return;
                }
            }
            catch (Exception)
            {
                // A failure before queueing must not permanently block a later
                // callback from queueing the command.
                if (!session.ContinuationConsumed && !session.ContinuationRunning)
                {
                    // Once the command has been claimed or is running, the queued state belongs to
                    // that flow and is left alone.
                    session.ContinuationQueued = false;
                }
                return;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try, so one failed
                // attempt never leaves the session stuck busy.
                session.CallbackBusy = false;
            }
        }

        /// <summary>Consumes the one-shot finish-only command. Only a queued
        /// session that is still current may run.</summary>
        public static bool TryConsumeContinuationCommand()
        {
            // Staleness is checked first, so a queued command from an outdated session is refused
            // and its flags stay untouched.
            if (current == null
                || !SessionIsCurrent(current)
                || !current.SupportsFinalization
                || !current.ContinuationQueued
                || current.ContinuationRunning
                || current.ContinuationConsumed)
            {
                return false;
            }
            // Queued becomes running and consumed in one step. A second call returns false,
            // because ContinuationQueued is now false and ContinuationRunning is true.
            current.ContinuationQueued = false;
            current.ContinuationRunning = true;
            current.ContinuationConsumed = true;
            return true;
        }

        public static void OnContinuationCommandFinished()
        {
            if (current == null || !current.SupportsFinalization)
            {
                return;
            }
            // Non-replacement sessions keep ContinuationConsumed true, so their command can run
            // only once per Start.
            current.ContinuationRunning = false;
            if (current.IsConnectorReplacement)
            {
                // Keep a replacement session alive while its finalize context
                // is still active, so a later callback can queue the command again.
                DelayedRouting.DelayedChangesApplicationContext activeReplacement;
                // A replacement that is still current with an active finalize context is reopened
                // for another redefine by clearing ContinuationConsumed. Otherwise the session is
                // discarded entirely.
                if (SessionIsCurrent(current)
                    && DelayedRouting.TryGetActivePostMappingFinalizeContext(
                        current.TopAssemblyName,
                        current.CablingAssemblyName,
                        current.ProjectId,
                        out activeReplacement))
                {
                    current.ContinuationConsumed = false;
                    return;
                }
                current = null;
            }
        }

        private static void CaptureStableConnectorPaths(IDictionary<string, CreoApp.CreoHost.ProConnector> connectorPaths)
        {
            // A null input leaves earlier captured ids in place.
            if (current == null || !current.SupportsFinalization || connectorPaths == null)
            {
                return;
            }
            // Replaces the whole map rather than merging, so keys missing from a later capture are
            // dropped. Entries with empty keys or null connectors are skipped. If the source has
            // keys that differ only in case, ToDictionary throws on the duplicate and the
            // exception reaches the caller.
            current.ConnectorPathIds = connectorPaths
                .Where(path => !string.IsNullOrEmpty(path.Key) && path.Value != null)
                .ToDictionary(
                    path => path.Key,
                    path => path.Value.ToArray().ToArray(),
                    StringComparer.OrdinalIgnoreCase);
        }

        private static Dictionary<string, CreoApp.CreoHost.ProConnector> ReacquireConnectorPaths(
            CreoApp.CreoHost.ProAssembly cablingAssembly,
            IDictionary<string, int[]> connectorPathIds)
        {
            // Returns an empty map on null input, so the caller can always pass the result on.
            if (cablingAssembly == null || connectorPathIds == null)
            {
                return new Dictionary<string, CreoApp.CreoHost.ProConnector>(StringComparer.OrdinalIgnoreCase);
            }

            // Entries with null or empty id arrays are skipped. Each array is copied, so the new
            // connector never shares the stored session array.
            return connectorPathIds
                .Where(path => path.Value != null && path.Value.Length > 0)
                .ToDictionary(
                    path => path.Key,
                    path => new CreoApp.CreoHost.ProConnector(cablingAssembly, path.Value.ToArray()),
                    StringComparer.OrdinalIgnoreCase);
        }

        private static CreoApp.CreoHost.ProAssembly FindFreshAssembly(string modelName)
        {
            // An empty name yields null without a lookup. Otherwise the assembly-typed model is
            // searched by name, and null results when none is loaded.
            return string.IsNullOrEmpty(modelName)
                ? null
                : CreoApp.CreoHost.ProModel.FindByName(
                    modelName, CreoApp.CreoHost.ProModel.MdlType.PRO_ASSEMBLY)?.AsAssembly();
        }
    }
}

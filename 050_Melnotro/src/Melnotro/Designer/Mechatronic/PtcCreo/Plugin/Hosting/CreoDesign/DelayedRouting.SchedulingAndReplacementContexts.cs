/*
 * Holds delayed routing and connector-replacement work in a static dictionary keyed by project id
 * and the top and cabling assembly handles, plus one post-mapping finalize slot that can hold a
 * context after it has left the dictionary. Each lookup re-checks that a context still belongs to
 * the live session: the project id must match, the assemblies found again by their recorded names
 * must have the same handles, and the top assembly's project property must match. Replacement
 * contexts move from scheduled to pending to awaiting server commit, and are then cleared on
 * confirmation or failure, or put back as pending. Routing helpers commit a shared trunk for
 * several parent cables and then route each parent's branch from its own connector to the
 * committed junction location.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    /// <summary>
    /// Some actions in Creo can't be done during model loading, they are registered here to apply after the load is done. 
    /// </summary>
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Routes the shared trunk of the existing parent cables, then routes each parent's
        /// branch from its own connector to the committed junction location.
        /// </summary>
        private static bool TryRouteFreshSharedParentTrunkAndBranches(
            ProAssembly cablingAssembly,
            ProHarness harness,
            FreshSharedParentRoute route,
            Dictionary<string, ProConnector> physicalConnectorPaths,
            Dictionary<string, string> connectorNameMap,
            Dictionary<string, string> objectNameMap,
            out string failure)
        {
            // Cleared on entry; every false return below sets it to a reason first.
            failure = null;
            // Designators are remapped through objectNameMap so they match the cable names in the
            // harness. The list keeps the order of route.Parents, and the branch loop relies on
            // that by index.
            var parentNames = route.Parents
                .Select(parent => RemapObjectName(parent.Designator, objectNameMap))
                .ToList();
            // Each name takes the first case-insensitive match; a name with no cable leaves null
            // at its index.
            var parentCables = parentNames
                .Select(name => harness.Cables.FirstOrDefault(cable =>
                    string.Equals(cable.Name, name, StringComparison.OrdinalIgnoreCase)))
                .ToList();
            // Any unresolved parent aborts before a routing session starts, so the trunk is never
            // routed for only some of the parents.
            if (parentCables.Any(parent => parent == null))
            {
                failure = "Fresh shared parent cable is missing";
                return false;
            }

            // Both trunk ends are resolved before routing. The junction is also referenced as a
            // connector location while the trunk is routed.
            var sharedConnectorSelection = GetConnectorCs0Selection(
                cablingAssembly,
                route.SharedConnector,
                physicalConnectorPaths,
                connectorNameMap);
            var junctionSelection = GetSharedJunctionSelection(
                cablingAssembly,
                route.JunctionPoint,
                physicalConnectorPaths,
                connectorNameMap);
            if (sharedConnectorSelection == null || junctionSelection == null)
            {
                failure = $"Cannot resolve shared trunk locations '{route.SharedConnector}->{route.JunctionPoint?.Designator}'";
                return false;
            }

            // Declared outside the using block so the results can be checked after the routing
            // session is disposed.
            int startResult;
            int sharedConnectorResult;
            bool ended;
            // All parent cables go into one session so they are routed together along the same
            // trunk.
            using (var routing = ProRouting.Start(cablingAssembly, parentCables.ToProArray()))
            {
                if (routing == null)
                {
                    failure = "Cannot start Fresh shared trunk routing";
                    return false;
                }

                var sharedConnectorReference = routing.CreateLocationReference(
                    ProCablelocationType.PRO_LOC_CONNECTOR,
                    sharedConnectorSelection,
                    true);
                var junctionReference = routing.CreateLocationReference(
                    ProCablelocationType.PRO_LOC_CONNECTOR,
                    junctionSelection,
                    true);
                // The steps are chained: the junction is routed only if the shared connector
                // returned 0, and End runs only if both returned 0. int.MinValue marks a skipped
                // step. For example, startResult -1 gives sharedConnectorResult int.MinValue and
                // ended false.
                startResult = routing.RouteThroughtLocationCode(sharedConnectorReference);
                sharedConnectorResult = startResult == 0 ? routing.RouteThroughtLocationCode(junctionReference) : int.MinValue;
                ended = sharedConnectorResult == 0 && routing.End();
            }

            // Any nonzero step code or a failed End counts as an uncommitted trunk.
            if (startResult != 0 || sharedConnectorResult != 0 || !ended)
            {
                failure = "Cannot commit shared parent trunk";
                return false;
            }

            // Regenerating lets the committed trunk location be searched for. The harness is
            // fetched again by handle so the cable lookups below use the harness as the assembly
            // now reports it.
            cablingAssembly.Regenerate();
            // If the assembly reports no harness with the same handle after regeneration, the
            // harness passed in is kept rather than failing here.
            harness = cablingAssembly.Harnesses.FirstOrDefault(candidate =>
                candidate.Handle == harness.Handle) ?? harness;
            // Cables are looked up again by the same names and in the same order, so index i still
            // pairs with route.Parents[i].
            parentCables = parentNames
                .Select(name => harness.Cables.FirstOrDefault(cable =>
                    string.Equals(cable.Name, name, StringComparison.OrdinalIgnoreCase)))
                .ToList();
            // The case-insensitive name set and the first parent cable are used to find the
            // location the trunk committed for the parents.
            var parentNameSet = parentNames.ToHashSet(StringComparer.OrdinalIgnoreCase);
            var committedJunction = GetCommittedSharedJunctionLocation(
                cablingAssembly,
                parentCables.FirstOrDefault(),
                parentNameSet);
            // Without a committed junction location, no branch has anything to attach to, so no
            // branch is attempted.
            if (committedJunction == null)
            {
                failure = "Shared parent trunk has no committed two-location membership";
                return false;
            }

            // The index pairs each branch description with the re-fetched cable at the same
            // position.
            for (int index = 0; index < route.Parents.Count; index++)
            {
                var branch = route.Parents[index];
                var parentCable = parentCables[index];
                // The branch end is whichever designator is not the shared connector, compared
                // case-insensitively. For example, From "X1", To "X5" with SharedConnector "x1"
                // gives "X5". If neither end matches, DesignatorFrom is used.
                var formRoute = string.Equals(
                    branch.DesignatorFrom,
                    route.SharedConnector,
                    StringComparison.OrdinalIgnoreCase)
                    ? branch.DesignatorTo
                    : branch.DesignatorFrom;
                var formSelection = GetConnectorCs0Selection(
                    cablingAssembly,
                    formRoute,
                    physicalConnectorPaths,
                    connectorNameMap);
                if (formSelection == null)
                {
                    failure = $"Cannot resolve branch connector CS0 '{formRoute}'";
                    return false;
                }

                int branchStartResult;
                int branchTargetResult;
                bool branchEnded;
                // Each branch gets its own session with only its parent cable, so one branch's
                // routing does not move the other parents.
                using (var routing = ProRouting.Start(
                    cablingAssembly,
                    new List<ProCable> { parentCable }.ToProArray()))
                {
                    if (routing == null)
                    {
                        failure = $"Cannot start parent branch routing for '{branch.Designator}'";
                        return false;
                    }

                    // The committed junction is addressed as a cable-location model item of the
                    // harness by its id. This lets it be referenced as an existing location
                    // (PRO_LOC_LOC) rather than as a connector.
                    var committedSelection = new ProSelection(
                        new ProModelitem(
                            harness.Handle,
                            ProType.PRO_CABLE_LOCATION,
                            committedJunction.ModelItemId),
                        null);
                    var junctionReference = routing.CreateLocationReference(
                        ProCablelocationType.PRO_LOC_LOC,
                        committedSelection,
                        true);
                    var formReference = routing.CreateLocationReference(
                        ProCablelocationType.PRO_LOC_CONNECTOR,
                        formSelection,
                        true);
                    // Routing goes from the branch connector first, then to the junction;
                    // branchTargetResult holds that first step. The same int.MinValue skip marker
                    // and End-only-on-success chaining apply as for the trunk.
                    branchTargetResult = routing.RouteThroughtLocationCode(formReference);
                    branchStartResult = branchTargetResult == 0
                        ? routing.RouteThroughtLocationCode(junctionReference)
                        : int.MinValue;
                    branchEnded = branchStartResult == 0 && routing.End();
                }

                if (branchStartResult != 0 || branchTargetResult != 0 || !branchEnded)
                {
                    failure = $"Cannot commit parent branch for '{branch.Designator}'";
                    return false;
                }
            }
            // Reached only after every branch committed. A branch failure returns false with the
            // trunk and any earlier branches already committed; nothing here undoes them.
            return true;
        }

        /// <summary>
        /// Records names and native handles of both assemblies on the context, then stores the
        /// context under the key project:top:cabling. Scheduling again for the same triple replaces
        /// the earlier entry.
        /// </summary>
        public static void ScheduleApplyChanges(ProAssembly topAssembly, ProAssembly cablingAssembly, DelayedChangesApplicationContext context)
        {
            context.TopAssemblyName = topAssembly.ModelName;
            context.CablingAssemblyName = cablingAssembly.ModelName;
            context.CablingDataAssemblyName = context.CablingDataAssembly?.ModelName;
            // Each path list is copied into an array in a case-insensitive dictionary; a null
            // PhysicalConnectorPaths leaves the ids null.
            context.PhysicalConnectorPathIds = context.PhysicalConnectorPaths
                ?.ToDictionary(path => path.Key, path => path.Value.ToArray(), StringComparer.OrdinalIgnoreCase);
            // The expected replacement ids are captured only when neither is set yet, so a later
            // reschedule keeps the first snapshot as the expectation.
            if (IsReplacementRoutingContext(context) && context.ReplacementExpectedHarnessPathIds == null
                && context.ReplacementExpectedConnectorPathIds == null)
            {
                context.ReplacementExpectedHarnessPathIds = context.HarnessComponentPath?.ToArray();
                context.ReplacementExpectedConnectorPathIds = context.PhysicalConnectorPathIds
                    ?.ToDictionary(
                        path => path.Key,
                        path => path.Value.ToArray(),
                        StringComparer.OrdinalIgnoreCase);
            }
            context.TopAssembly = topAssembly;
            context.CablingAssembly = cablingAssembly;
            context.ProjectId = context.Project?.ID;
            context.TopAssemblyIdentity = topAssembly.Handle;
            context.CablingAssemblyIdentity = cablingAssembly.Handle;
            // Handles become decimal Int64 text. For example, project "P1", top handle 0x10 and
            // cabling handle 0x20 give the key "P1:16:32".
            changesScheduled[string.Format("{0}:{1}:{2}", context.ProjectId,
                ((IntPtr)topAssembly.Handle).ToInt64(), ((IntPtr)cablingAssembly.Handle).ToInt64())] = context;
            // The finalize slot holds one context, so a later qualifying schedule overwrites the
            // previous one.
            if ((context.IsFreshNewCreoAsmHarness || context.IsExistingMemberAssignment)
                && context.PostMappingFinalizePending)
            {
                postMappingFinalizeContext = context;
            }
        }

        /// <summary>
        /// Returns the first live context, in dictionary order, whose top or cabling handle equals
        /// the assembly.
        /// </summary>
        private static DelayedChangesApplicationContext FindScheduledContext(ProAssembly assembly)
        {
            return changesScheduled.Values.FirstOrDefault(context => ContextMatchesAssembly(context, assembly));
        }

        /// <summary>
        /// True only if the expected project is non-empty and equals both the current and the
        /// actual project (case-insensitive), and both expected handles are non-zero and equal to
        /// the actual ones. An expected handle of IntPtr.Zero fails even when the actual handle is
        /// also zero.
        /// </summary>
        internal static bool SessionIdentityMatches(string expectedProject,
            string currentProject, string actualProject,
            IntPtr expectedTop, IntPtr actualTop,
            IntPtr expectedHarness, IntPtr actualHarness)
        {
            return !string.IsNullOrEmpty(expectedProject)
                && string.Equals(expectedProject, currentProject, StringComparison.OrdinalIgnoreCase)
                && string.Equals(expectedProject, actualProject, StringComparison.OrdinalIgnoreCase)
                && expectedTop != IntPtr.Zero && expectedTop == actualTop
                && expectedHarness != IntPtr.Zero && expectedHarness == actualHarness;
        }

        /// <summary>
        /// When the current model is the harness whose handle is given, the context's own project
        /// id is treated as current; otherwise the add-in's current project id is used.
        /// </summary>
        internal static string ReplacementCurrentProjectId(
            string projectId,
            IntPtr harnessHandle)
        {
            try
            {
                var current = ProModel.GetCurrent();
                return current != null && harnessHandle != IntPtr.Zero
                    && current.Handle == harnessHandle
                    ? projectId
                    : MechatronicAddin.CurrentProjectId;
            }
            catch (Exception)
            {
                // A dismissed native prompt must not escape through the
                // identity predicate.
                return MechatronicAddin.CurrentProjectId;
            }
        }

        /// <summary>
        /// Only replacement and fresh-harness contexts may use their stored project id; a null
        /// context falls through to the add-in's current project.
        /// </summary>
        private static string CurrentProjectIdFor(DelayedChangesApplicationContext context)
        {
            return IsReplacementRoutingContext(context) || context?.IsFreshNewCreoAsmHarness == true
                ? ReplacementCurrentProjectId(context.ProjectId, context.CablingAssemblyIdentity)
                : MechatronicAddin.CurrentProjectId;
        }

        /// <summary>
        /// The project must match both the context and the current-project rule before any native
        /// lookup. Then the assemblies are found again by their recorded names, and their handles
        /// and the top's project property are compared.
        /// </summary>
        private static bool HasLiveContextIdentity(DelayedChangesApplicationContext context,
            string projectId)
        {
            if (context == null || string.IsNullOrEmpty(projectId)
                || !string.Equals(context.ProjectId, projectId, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(projectId, CurrentProjectIdFor(context), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            try
            {
                // A missing assembly gives a zero handle or null project, which makes
                // SessionIdentityMatches return false.
                var top = FindFreshAssembly(context.TopAssemblyName);
                var cabling = FindFreshAssembly(context.CablingAssemblyName);
                return SessionIdentityMatches(
                    context.ProjectId,
                    projectId,
                    top == null ? null : DocumentProperties.GetModelStringProperty(top, "MelnotroMCAD_ProjectGuid"),
                    context.TopAssemblyIdentity,
                    top?.Handle ?? IntPtr.Zero,
                    context.CablingAssemblyIdentity,
                    cabling?.Handle ?? IntPtr.Zero);
            }
            catch (Exception)
            {
                // A failed native lookup cannot prove the identity.
                return false;
            }
        }

        /// <summary>
        /// The assembly may be either the top or the cabling assembly of a live context.
        /// </summary>
        private static bool ContextMatchesAssembly(DelayedChangesApplicationContext context,
            ProAssembly assembly)
        {
            return assembly != null
                && HasLiveContextIdentity(context, CurrentProjectIdFor(context))
                && ((IntPtr)assembly.Handle == context.TopAssemblyIdentity
                    || (IntPtr)assembly.Handle == context.CablingAssemblyIdentity);
        }

        public static bool IsDelayedRoutingScheduled(ProAssembly assembly)
        {
            return FindScheduledContext(assembly) != null;
        }

        /// <summary>
        /// A stored mapping message takes precedence. Otherwise the removed designators are joined,
        /// for example ["X1","X2"] gives "X1, X2", and inserted into both localized messages,
        /// separated by a blank line.
        /// </summary>
        private static string GetReplacementMappingMessage(DelayedChangesApplicationContext context)
        {
            if (!string.IsNullOrEmpty(context.ReplacementMappingMessage))
            {
                return context.ReplacementMappingMessage;
            }
            
            var removed = string.Join(", ", context.ReplacementConnectorDesignators ?? Array.Empty<string>());
            return string.Format(LocalizedStrings.RemovedConnectorManualActionMessage, removed)
                   + "\n\n"
                   + string.Format(LocalizedStrings.NewCreoAsmHarnessPullCompletedMessage, removed);
        }

        /// <summary>
        /// A context is a replacement if it lists replaced connectors or replaced connector wires.
        /// A null context or null lists give false, because a lifted null compared with &gt; 0 is
        /// false.
        /// </summary>
        private static bool IsReplacementRoutingContext(DelayedChangesApplicationContext context)
        {
            return context?.ReplacementConnectorDesignators?.Count > 0
                || context?.ReplacedConnectorWireDesignators?.Count > 0;
        }

        /// <summary>
        /// The finalize slot is appended even when null; the replacement test rejects null before
        /// ContextMatchesAssembly runs.
        /// </summary>
        private static DelayedChangesApplicationContext FindReplacementRoutingContext(ProAssembly assembly)
        {
            if (assembly == null) return null;
            // Revalidate each context's project and identity.
            return changesScheduled.Values
                .Concat(new[] { postMappingFinalizeContext })
                .FirstOrDefault(context => IsReplacementRoutingContext(context)
                    && ContextMatchesAssembly(context, assembly));
        }

        public static bool HasPendingReplacementRouting(ProAssembly topAssembly)
        {
            return FindPendingReplacementContext(topAssembly) != null;
        }

        /// <summary>
        /// Pending means finalize not completed or still awaiting the server commit. The extra
        /// handle test restricts matches to contexts whose top assembly is this one, not whose
        /// cabling assembly is.
        /// </summary>
        private static DelayedChangesApplicationContext FindPendingReplacementContext(ProAssembly topAssembly)
        {
            if (topAssembly == null) return null;
            // Only an unfinished or unconfirmed replacement bound to this top assembly counts.
            return changesScheduled.Values
                .Concat(new[] { postMappingFinalizeContext })
                .FirstOrDefault(context => IsReplacementRoutingContext(context)
                    && (!context.PostMappingFinalizeCompleted
                        || context.ReplacementAwaitingServerCommit)
                    && ContextMatchesAssembly(context, topAssembly)
                    && (IntPtr)context.TopAssemblyIdentity == topAssembly.Handle);
        }

        /// <summary>
        /// Clears the one replacement that is awaiting the server for this project once the server
        /// confirms it.
        /// </summary>
        public static void ConfirmReplacementServerCommit(string projectId)
        {
            // Distinct removes the duplicate when the same context sits in the dictionary and in
            // the finalize slot.
            var matches = changesScheduled.Values
                .Concat(new[] { postMappingFinalizeContext })
                .Where(context => IsReplacementRoutingContext(context)
                    && context.ReplacementAwaitingServerCommit
                    && string.Equals(context.ProjectId, projectId,
                        StringComparison.OrdinalIgnoreCase)
                    && HasLiveContextIdentity(context, projectId))
                .Distinct()
                .ToList();
            // No match is a silent no-op.
            if (matches.Count == 0)
            {
                return;
            }
            // Two or more matches, or a match that has not finished finalizing, retiring old
            // occurrences and attempting the save, throws instead of clearing.
            if (matches.Count != 1 || !matches[0].PostMappingFinalizeCompleted
                || !matches[0].ReplacementOldOccurrencesRetired
                || !matches[0].ReplacementSaveAttempted)
            {
                throw new InformationMessageException(
                    "Replacement server commit acknowledgment has no unique saved transaction.");
            }
            ClearReplacementRoutingContext(matches[0]);
        }

        /// <summary>
        /// Returns false only when nothing is pending for the top assembly; every other failure is
        /// thrown.
        /// </summary>
        public static bool TryResumePendingReplacement(ProAssembly topAssembly,
            string projectId)
        {
            var context = FindPendingReplacementContext(topAssembly);
            if (context == null)
            {
                return false;
            }
            try
            {
                // Uses Project?.ID and the recorded top name, not the handle checks already done
                // by the lookup.
                var contextProject = string.Equals(context.Project?.ID, projectId,
                    StringComparison.OrdinalIgnoreCase);
                var topMatches = string.Equals(context.TopAssemblyName, topAssembly.ModelName,
                    StringComparison.OrdinalIgnoreCase);
                if (!contextProject || !topMatches)
                {
                    throw new InformationMessageException(
                        "Pending replacement project/top assembly identity does not match the current design.");
                }
                // Flagged as pending so the catch below rethrows it without re-marking the
                // context.
                if (context.ReplacementAwaitingServerCommit)
                {
                    throw new InformationMessageException(
                        "The connector replacement is waiting for the server to confirm the update.")
                    { Data = { ["CreoHarnessReplacementPending"] = true } };
                }
                // Reacquired first, so the prerequisite checks below see the refreshed state.
                ReacquireReplacementContext(context);
                var routing = context.ReplacementPhysicalRoutingVerified;
                // Names each missing prerequisite. For example, unverified routing and null old
                // ids give "physicalRoutingPrepared,oldIdentity".
                var missing = new[]
                {
                    context.PostMappingFinalizePending ? null : "pending",
                    routing ? null : "physicalRoutingPrepared",
                    context.ReplacementOldOccurrenceIds != null ? null : "oldIdentity",
                    context.PhysicalConnectorPathIds != null ? null : "newIdentity"
                }.Where(value => value != null).ToArray();
                if (missing.Length != 0)
                {
                    throw new InformationMessageException(
                        "Pending replacement live prerequisites are unavailable: "
                        + string.Join(",", missing) + ".");
                }
                // A failed finalize prefers the context's pending reason over the mapping message
                // and is flagged pending.
                if (!TryFinalizeReplacementAfterMapping(context))
                {
                    throw new InformationMessageException(
                        string.IsNullOrEmpty(context.ReplacementPendingReason)
                            ? GetReplacementMappingMessage(context)
                            : context.ReplacementPendingReason)
                    { Data = { ["CreoHarnessReplacementPending"] = true } };
                }
                return true;
            }
            catch (Exception exception)
            {
                // Only unflagged failures re-mark the context pending, with logging suppressed;
                // every exception is rethrown unchanged.
                if (!(exception.Data["CreoHarnessReplacementPending"] is bool pending && pending))
                {
                    PreservePendingReplacementFailure(context, exception, false);
                }
                throw;
            }
        }

        /// <summary>
        /// Removes every dictionary key that holds this same instance. The keys are collected with
        /// ToList first so the dictionary is not modified while it is being enumerated.
        /// </summary>
        private static void ClearReplacementRoutingContext(DelayedChangesApplicationContext context)
        {
            foreach (var key in changesScheduled
                .Where(pair => ReferenceEquals(pair.Value, context))
                .Select(pair => pair.Key)
                .ToList())
            {
                changesScheduled.Remove(key);
            }
            // The slot is emptied only if it holds this exact context, leaving another context's
            // finalize untouched.
            if (ReferenceEquals(postMappingFinalizeContext, context))
            {
                postMappingFinalizeContext = null;
            }
            context.PostMappingFinalizePending = false;
            context.ReplacementAwaitingServerCommit = false;
            context.PhysicalConnectorPaths = null;
            context.PhysicalConnectorPathIds = null;
            context.ReplacementPhysicalRoutes = null;
        }

        /// <summary>
        /// Tags the exception with a failure flag and stage, passes it to the completion callback,
        /// removes the context from scheduling, and then logs the message.
        /// </summary>
        private static void HandleReplacementRoutingFailure(
            DelayedChangesApplicationContext context,
            InformationMessageException exception,
            string stage)
        {
            exception.Data["CreoHarnessReplacementFailure"] = true;
            exception.Data["CreoHarnessReplacementStage"] = stage;
            context.ReplacementCompleted?.Invoke(exception);
            ClearReplacementRoutingContext(context);
            MechatronicAddin.ErrorHandlingService.LogError(exception.Message);
        }

        /// <summary>
        /// With no live replacement context for the assembly, the error is only logged and nothing
        /// is cleared.
        /// </summary>
        public static void HandleReplacementRoutingFailure(ProAssembly assembly,
            InformationMessageException exception, string stage)
        {
            var context = FindReplacementRoutingContext(assembly);
            if (context != null)
            {
                HandleReplacementRoutingFailure(context, exception, stage);
            }
            else
            {
                MechatronicAddin.ErrorHandlingService.LogError(exception.Message);
            }
        }

        /// <summary>
        /// Marks the context for finalize again and puts it back in the slot, so
        /// FindPendingReplacementContext can find it even after it has left the dictionary.
        /// </summary>
        private static void PreservePendingReplacementFailure(
            DelayedChangesApplicationContext context, Exception exception,
            bool reportError = true)
        {
            context.PostMappingFinalizeCompleted = false;
            context.PostMappingFinalizePending = true;
            postMappingFinalizeContext = context;
            if (reportError)
            {
                MechatronicAddin.ErrorHandlingService.LogError(exception.Message);
            }
        }

        /// <summary>
        /// Throws unless every status succeeded and both window ids are non-negative. The harness
        /// and top windows must also differ, and the current window and current model must both be
        /// the cabling assembly.
        /// </summary>
        private static void RequireReplacementWindowContext(
            ProWindow.HarnessWindowContextSnapshot state, ProAssembly cablingAssembly)
        {
            // The current window and its model must be the harness, and the
            // harness window must differ from the top window.
            if (state.CurrentWindowStatus != StatusCode.Success
                || state.HarnessWindowStatus != StatusCode.Success
                || state.TopWindowStatus != StatusCode.Success
                || state.CurrentModelStatus != StatusCode.Success
                || state.CurrentWindowModelStatus != StatusCode.Success
                || state.HarnessWindow < 0 || state.TopWindow < 0
                || state.HarnessWindow == state.TopWindow
                || state.CurrentWindow != state.HarnessWindow
                || state.CurrentModelHandle != cablingAssembly.Handle
                || state.CurrentWindowModelHandle != cablingAssembly.Handle)
            {
                throw new InformationMessageException(
                    "The delayed replacement continuation is not in the independent active harness window.");
            }
        }

        private static void RegenerateAfterNewCreoAsmRouting(ProAssembly cablingAssembly)
        {
            cablingAssembly.Regenerate();
        }

        /// <summary>
        /// Restores the top assembly as active first. If that fails, only a warning is logged and
        /// the generated window is left as it is.
        /// </summary>
        private static void CloseGeneratedNewCreoAsmHarnessAssembly(ProAssembly topAssembly, ProAssembly cablingAssembly, bool keepGeneratedWindowOpen)
        {
            bool activeRestored;
            try
            {
                MechatronicAddin.HostingService.SetActiveAssembly(topAssembly);
                activeRestored = true;
            }
            catch (Exception exception)
            {
                activeRestored = false;
                MechatronicAddin.ErrorHandlingService.LogWarning(
                    $"Failed to restore active top-level assembly '{topAssembly.ModelName}' after Creo 12 harness build: {exception.Message}");
            }
            if (!activeRestored)
            {
                return;
            }

            try
            {
                // A window id of -1 means no window, so there is nothing to delete; the document
                // is still refreshed.
                int cablingWindowId = cablingAssembly.WindowId;
                if (!keepGeneratedWindowOpen && cablingWindowId != -1)
                {
                    new ProWindow(cablingWindowId).Delete();
                }

                MechatronicAddin.HostingService.RefreshCurrentDocument();
            }
            catch (Exception exception)
            {
                MechatronicAddin.ErrorHandlingService.LogWarning(
                    $"Failed to close generated Creo 12 harness assembly '{cablingAssembly.ModelName}' after Pull: {exception.Message}");
            }
        }

        /// <summary>
        /// Reuses an existing cable location of the connector in the harness as a PRO_LOC_LOC
        /// reference when one is found. Otherwise it references the connector selection directly;
        /// the cable and endpoint arguments are not used.
        /// </summary>
        private static IntPtr CreateExistingConnectorLocationReference(
            ProRouting routing, ProHarness harness, string cable, string endpoint,
            ProSelection selection)
        {
            var connectorLocation = FindExistingConnectorLocation(harness, selection);
            var referenceType = connectorLocation.HasValue
                ? ProCablelocationType.PRO_LOC_LOC
                : ProCablelocationType.PRO_LOC_CONNECTOR;
            var referenceSelection = connectorLocation.HasValue
                ? new ProSelection(
                    new ProModelitem(harness.Handle, ProType.PRO_CABLE_LOCATION,
                        connectorLocation.Value),
                    null)
                : selection;
            return routing.CreateLocationReference(referenceType, referenceSelection, true);
        }
    }
}

/*
 * Continues a harness build once connector mapping has finished. It takes the pending post-mapping
 * context and sends replacement and existing-member cases to their own finalizers. A fresh harness
 * instead passes a chain of verification gates. It then removes and recreates the provisional
 * multicore cable families from logical data and hands the result to the apply-changes scheduler.
 * Each gate logs a warning and returns early. The harness and connector paths are reacquired after
 * every step that changes the model, and the shared static postMappingFinalizeContext is cleared
 * only on the two successful exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static partial class DelayedRouting
    {
        /// <summary>
        /// Refreshes the connector replacement display for the cabling and top assemblies, then
        /// refreshes the model tree only when the current window shows one of them; all exceptions
        /// are swallowed, so a call from a finally block never throws.
        /// </summary>
        private static void RefreshReplacementDisplay(DelayedRouting.DelayedChangesApplicationContext context)
        {
            // Null models are skipped, and grouping by Handle refreshes a shared model once; for
            // example, if both assemblies have handle 7, only one refresh runs.
            foreach (var assembly in (from model in new[] { context.CablingAssembly, context.TopAssembly }
                                      where model != null
                                      group model by model.Handle into g
                                      select g.First()))
            {
                // Each assembly gets its own try, so a failure on the cabling assembly still lets
                // the top assembly refresh.
                try
                {
                    Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness.Creo12ConnectorDesignator.RefreshReplacementDisplay(assembly, out _, out _);
                }
                catch (Exception ex)
                {
                }
            }

            try
            {
                var snapshot = CreoApp.CreoHost.ProWindow.ReadHarnessContext(context.CablingAssembly, context.TopAssembly);
                // Proceeds only when every status is zero, the window index is non-negative, the
                // window's model is the current model, and that model is one of the two
                // assemblies.
                if (snapshot.CurrentWindowStatus == 0 && snapshot.CurrentWindow >= 0 &&
                    snapshot.CurrentWindowModelStatus == 0 && snapshot.CurrentModelStatus == 0 &&
                    snapshot.CurrentWindowModelHandle == snapshot.CurrentModelHandle &&
                    (snapshot.CurrentModelHandle == context.CablingAssembly.Handle ||
                     snapshot.CurrentModelHandle == context.TopAssembly.Handle))
                {
                    // The tree refresh goes through the cabling assembly even when the current
                    // model is the top assembly.
                    context.CablingAssembly.TreetoolRefresh();
                }

                CreoApp.CreoHost.ProWindow.ReadHarnessContext(context.CablingAssembly, context.TopAssembly);
            }
            catch (Exception ex2)
            {
            }
        }

        public static void ContinueHarnessAfterMapping()
        {
            HashSet<string> preservedFanoutFamilies;
            // A null context means nothing is waiting to be finalized, so the method does nothing.
            DelayedRouting.DelayedChangesApplicationContext decisionContext = GetPostMappingFinalizeContext();
            if (decisionContext == null)
            {
                return;
            }

            CreoApp.CreoHost.ProAssembly cablingAssembly;
            CreoApp.CreoHost.ProHarness harness;
            Dictionary<string, CreoApp.CreoHost.ProConnector> physicalConnectorPaths;
            List<RegularMulticoreFamily> regularMulticoreFamilies;
            List<ExpectedConductorEndpoint> expectedConductorEndpoints;
            var ownConductorAssignmentsVerified = false;
            int actualCreatedCount;
            int expectedCreatedCount;
            CreoApp.CreoHost.ProAssembly topAssembly;

            // Replacement contexts finalize on their own path; a failure is recorded as a pending
            // replacement failure, and the display is refreshed whether or not finalization
            // succeeded.
            if (IsReplacementRoutingContext(decisionContext))
            {
                try
                {
                    TryFinalizeReplacementAfterMapping(decisionContext);
                }
                catch (Exception ex)
                {
                    PreservePendingReplacementFailure(decisionContext, ex, true);
                }
                finally
                {
                    RefreshReplacementDisplay(decisionContext);
                }
                return;
            }

            if (decisionContext.IsExistingMemberAssignment)
            {
                FinalizeExistingMemberAssignments(decisionContext);
                return;
            }

            if (!decisionContext.IsFreshNewCreoAsmHarness)
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='not Fresh NewCreoAsm harness'");
                return;
            }

            // The flag is set before any family is removed, so a run that stops later still blocks
            // retries of the destructive steps.
            if (decisionContext.PostMappingReplacementAttempted)
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='replacement already attempted'");
                return;
            }

            if (!TryReacquirePostMappingHarness(decisionContext, out cablingAssembly, out harness, out physicalConnectorPaths))
            {
                return;
            }

            if (!TryGetRegularMulticoreFamilies(decisionContext, out regularMulticoreFamilies))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='regular multicore definitions unavailable'");
                return;
            }

            // Flattens every family's expected endpoints into one list; it is recomputed after
            // preserved families are filtered out.
            expectedConductorEndpoints = (from family in regularMulticoreFamilies
                                          from endpoint in family.ExpectedEndpoints
                                          select endpoint).ToList();
            if (!VerifyMappingCompleteConnectorGate(decisionContext, cablingAssembly, physicalConnectorPaths))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='mapping-complete connector gate failed'");
                return;
            }
            // The result is checked only after twist finalization, so a twist failure is reported
            // first and twists are finalized even when assignments fail.
            ownConductorAssignmentsVerified = CompleteFreshFanoutMemberAssignments(
                decisionContext,
                cablingAssembly,
                harness,
                physicalConnectorPaths,
                regularMulticoreFamilies);
            if (!FinalizeDeferredFreshFanoutTwists(
                    decisionContext, cablingAssembly, harness, physicalConnectorPaths))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(
                    "[FanoutTwistJacket] state=STOP; deferred Fresh family did not pass physical completion. No deletion or recreation attempted.");
                return;
            }
            if (!ownConductorAssignmentsVerified)
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(
                    "[FreshFanoutMemberAssignment] state=STOP; own conductor entry-point assignments or physical preservation could not be verified. No deletion or rerouting attempted.");
                return;
            }
            if (!FinalizeFreshTwistParentCs0(decisionContext, cablingAssembly, harness, physicalConnectorPaths))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[TwistParentCs0] state=STOP; parent CS0 binding or preservation of conductor ports could not be verified.");
                return;
            }

            // Families returned here are kept as mapped and excluded from removal and recreation.
            if (!TryPreserveMappedFreshFanoutFamilies(
                    decisionContext,
                    cablingAssembly,
                    harness,
                    physicalConnectorPaths,
                    regularMulticoreFamilies,
                    out preservedFanoutFamilies))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(
                    "[FreshFanoutPreservation] state=STOP beforeRemoval=true; cannot verify the mapped fan-out family's physical ports, completion and shared jacket. No family was deleted or rerouted.");
                return;
            }
            decisionContext.PreservedFreshFanoutFamilies = preservedFanoutFamilies;
            // Filters by the parent cable designator; for example, families A, B and C with B
            // preserved leave A and C for replacement.
            regularMulticoreFamilies = regularMulticoreFamilies
                .Where(family => !preservedFanoutFamilies.Contains(family.ParentCable.Designator))
                .ToList();
            expectedConductorEndpoints = regularMulticoreFamilies
                .SelectMany(family => family.ExpectedEndpoints)
                .ToList();

            // Marks the attempt before the first destructive step, so any later early return still
            // counts as attempted.
            decisionContext.PostMappingReplacementAttempted = true;

            // With no families left to replace, the context is finalized without removal, using
            // the same bookkeeping as the normal exit.
            if (regularMulticoreFamilies.Count == 0)
            {
                topAssembly = FindFreshAssembly(decisionContext.TopAssemblyName);
                decisionContext.TopAssembly = topAssembly;
                decisionContext.CablingAssembly = cablingAssembly;
                decisionContext.CablingDataAssembly = null;
                decisionContext.HarnessComponentPath = new CreoApp.CreoHost.ProAsmcomppath(cablingAssembly, null);
                decisionContext.PhysicalConnectorPaths = physicalConnectorPaths;
                decisionContext.PostMappingFinalizeCompleted = true;
                decisionContext.PostMappingFinalizePending = false;
                // Clears the shared pending context so that later continuations find nothing to
                // finalize.
                postMappingFinalizeContext = null;
                ScheduleApplyChanges(decisionContext.TopAssembly, cablingAssembly, decisionContext);
                ApplyChangesAsNeeded(cablingAssembly);
                return;
            }

            // Stops before recreation if removal fails, leaving the context unfinished.
            if (!RemoveProvisionalCableFamilies(cablingAssembly, harness, regularMulticoreFamilies))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='provisional family removal failed'");
                return;
            }

            // Removal changed the harness, so the assembly, harness and connector paths are
            // resolved again before cables are created.
            if (!TryReacquirePostMappingHarness(decisionContext, out cablingAssembly, out harness, out physicalConnectorPaths))
            {
                return;
            }

            actualCreatedCount = harness.CreateCablesFromLogical();
            // Each family yields one parent cable plus one conductor per expected endpoint;
            // families with 4 and 2 endpoints give (1+4)+(1+2)=8.
            expectedCreatedCount = regularMulticoreFamilies.Sum(family => 1 + family.ExpectedEndpoints.Count);
            if (actualCreatedCount != expectedCreatedCount)
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(string.Format(
                    "[PostMappingReplacement] continuation=STOP reason='createdCount mismatch' expected={0} actual={1}",
                    expectedCreatedCount,
                    actualCreatedCount));
                return;
            }

            // Regenerates and then reacquires the harness so that logical ends are read from the
            // rebuilt model.
            cablingAssembly.Regenerate();
            if (!TryReacquirePostMappingHarness(decisionContext, out cablingAssembly, out harness, out physicalConnectorPaths))
            {
                return;
            }

            // Checks against the endpoints of the replaced families only, computed before removal.
            if (!VerifyDeferredConductorLogicalEnds(harness, expectedConductorEndpoints))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='conductor logical ends mismatch' routing=STOPPED");
                return;
            }

            // Stores the freshly resolved handles in the context; the cabling data assembly is
            // cleared and the component path is rebuilt from the cabling assembly with a null
            // path.
            topAssembly = FindFreshAssembly(decisionContext.TopAssemblyName);
            decisionContext.TopAssembly = topAssembly;
            decisionContext.CablingAssembly = cablingAssembly;
            decisionContext.CablingDataAssembly = null;
            decisionContext.HarnessComponentPath = new CreoApp.CreoHost.ProAsmcomppath(cablingAssembly, null);
            decisionContext.PhysicalConnectorPaths = physicalConnectorPaths;
            decisionContext.PostMappingFinalizeCompleted = true;
            decisionContext.PostMappingFinalizePending = false;
            postMappingFinalizeContext = null;
            // Schedules the pending changes for the top and cabling assemblies, then applies them
            // to the cabling assembly.
            ScheduleApplyChanges(topAssembly, cablingAssembly, decisionContext);
            ApplyChangesAsNeeded(cablingAssembly);
        }

        /// <summary>
        /// Finds the top assembly by name, resolves its harness context, activates the cabling
        /// assembly and confirms by name that it is active, then returns its first harness and the
        /// rebuilt connector paths.
        /// </summary>
        private static bool TryReacquirePostMappingHarness(DelayedRouting.DelayedChangesApplicationContext context, out CreoApp.CreoHost.ProAssembly cablingAssembly, out CreoApp.CreoHost.ProHarness harness, out Dictionary<string, CreoApp.CreoHost.ProConnector> physicalConnectorPaths)
        {
            // All outputs start as null, so callers see null values on any early false return.
            cablingAssembly = null;
            harness = null;
            physicalConnectorPaths = null;

            CreoApp.CreoHost.ProAssembly selectedTopAssembly = FindFreshAssembly(context.TopAssemblyName);
            var assemblyContext = Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness.HarnessAssemblyContext.Resolve(selectedTopAssembly, false, context?.Project?.ModelName, CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService);
            // The resolved cabling assembly must match the stored name, compared
            // case-insensitively.
            if (assemblyContext?.CablingAssembly == null ||
                !string.Equals(assemblyContext.CablingAssembly.ModelName, context.CablingAssemblyName, StringComparison.OrdinalIgnoreCase))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='HarnessAssemblyContext reacquire failed'");
                return false;
            }

            // Re-reads the active assembly after activating it, so the check confirms the switch
            // actually happened.
            CreoApp.CreoHost.MechatronicAddin.HostingService.SetActiveAssembly(assemblyContext.CablingAssembly);
            cablingAssembly = CreoApp.CreoHost.ProAssembly.ActiveAssembly();
            if (cablingAssembly == null ||
                !string.Equals(cablingAssembly.ModelName, context.CablingAssemblyName, StringComparison.OrdinalIgnoreCase))
            {
                CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning("[PostMappingReplacement] continuation=STOP reason='fresh cabling assembly is not active'");
                return false;
            }

            harness = cablingAssembly.Harnesses.FirstOrDefault();
            // Connector paths are rebuilt from the stored path ids against the current assembly.
            physicalConnectorPaths = ReacquirePhysicalConnectorPaths(cablingAssembly, context.PhysicalConnectorPathIds);
            // Success depends only on finding a harness; the connector path dictionary is not
            // checked here.
            return harness != null;
        }
    }
}

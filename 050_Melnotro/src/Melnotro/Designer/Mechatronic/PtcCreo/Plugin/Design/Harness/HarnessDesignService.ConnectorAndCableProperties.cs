/*
 * Compares harness design data and applies connector and cable property changes to a Creo
 * assembly. Static helpers decide whether accepted changes add a cable that is in neither the
 * current data nor the physical Creo names, and which connector designators disappear between
 * current and incoming data. Instance methods work on live Creo objects: they restore the
 * top-level assembly context, log bundle segment completeness, remove wire cables with their spool
 * features, and update connector and spool parameters. Parameter updates compare old and new
 * name/value pairs normalized through ChangeDetectionHelper and upper-cased. Names found only in
 * the new data are added, changed values are rewritten, and parameters found only in the old data
 * are left in place.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService
    {
        /// <summary>
        /// Returns true when any accepted Added change carries a Cable whose designator is absent
        /// from the current cables and whose mapped name is absent from the physical names. Both
        /// checks ignore case, and null collections count as empty. Example: current {W1}, physical
        /// {CBL_W2}, map W2→CBL_W2; an added W2 maps to CBL_W2, which is found, so it gives false,
        /// while an added W3 with no mapping gives true.
        /// </summary>
        internal static bool HasAddedMissingRegularCable(
            IHarnessDesign currentData,
            IEnumerable<DesignChangeItem> acceptedChanges,
            IEnumerable<string> physicalCableNames,
            IDictionary<string, string> objectNameMap)
        {
            // The current-data check uses the raw designator, while the physical check below uses
            // the mapped name.
            var currentNames = new HashSet<string>((currentData?.Cables ?? new List<Cable>()).Select(cable => cable.Designator),
                StringComparer.OrdinalIgnoreCase);
            var physicalNames = new HashSet<string>(physicalCableNames ?? Enumerable.Empty<string>(), StringComparer.OrdinalIgnoreCase);

            return (acceptedChanges ?? Enumerable.Empty<DesignChangeItem>())
                .Where(change => change != null
                    && change.ObjectType == DataChangeObjectType.Cable
                    && change.ChangeType == DataChangeType.Added)
                .Select(change => change.NewObject as Cable)
                .Where(cable => cable != null)
                .Any(cable => !currentNames.Contains(cable.Designator)
                    && !physicalNames.Contains(objectNameMap != null && objectNameMap.TryGetValue(cable.Designator, out var physicalName)
                        ? physicalName
                        : cable.Designator));
        }

        /// <summary>
        /// Returns the distinct designators of non-cable connectors in the current list that are
        /// missing from the incoming list, compared without case. Empty designators are skipped.
        /// Example: current {J1, j1, P2} and incoming {J1} give [P2], because j1 collapses into J1
        /// and J1 is still present.
        /// </summary>
        internal static IReadOnlyList<string> DetectRemovedConnectorLikeDesignators(
            IEnumerable<Connector> currentConnectors,
            IEnumerable<Connector> incomingConnectors)
        {
            var incomingDesignators = new HashSet<string>(
                (incomingConnectors ?? Enumerable.Empty<Connector>())
                    .Where(IsConnectorLike)
                    .Select(connector => connector.Designator)
                    .Where(designator => !string.IsNullOrEmpty(designator)),
                StringComparer.OrdinalIgnoreCase);

            return (currentConnectors ?? Enumerable.Empty<Connector>())
                .Where(IsConnectorLike)
                .Select(connector => connector.Designator)
                .Where(designator => !string.IsNullOrEmpty(designator))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Where(designator => !incomingDesignators.Contains(designator))
                .ToList();
        }

        /// <summary>
        /// Excludes null entries and connectors of Cable type, so those entries never count as
        /// added or removed.
        /// </summary>
        private static bool IsConnectorLike(Connector connector)
        {
            return connector != null && connector.Type != ConnectorType.Cable;
        }

        /// <summary>
        /// Makes the top-level assembly the active Creo context again, brings its window
        /// to the front and logs whether the active assembly is the top-level one afterwards.
        /// </summary>
        private void RestoreNewCreoAsmTopLevelContext(CreoApp.CreoHost.ProAssembly topAssembly)
        {
            // verified stays false when topAssembly is null or any step throws, and the result is
            // still logged below.
            var verified = false;
            try
            {
                if (topAssembly != null)
                {
                    // The steps run in order: display the model, point the hosting service at it,
                    // make its window current and active, then verify.
                    topAssembly.Display();

                    // Keep the hosting service pointed at the top-level assembly.
                    creoHostingService?.SetActiveAssembly(topAssembly);

                    // Bring the assembly's window back to the front.
                    var topWindow = CreoApp.CreoHost.ProWindow.Create(topAssembly.ModelName, CreoApp.CreoHost.ProModel.MdlType.PRO_ASSEMBLY);
                    topWindow?.SetCurrent();
                    topWindow?.Activate();

                    var current = CreoApp.CreoHost.ProAssembly.ActiveAssembly();
                    // Success means the active assembly has the same handle as the requested one;
                    // a null active assembly gives false.
                    verified = current?.Handle == topAssembly.Handle;
                }
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn($"[ContextRestore] Could not restore top-level assembly: {ex.Message}");
            }

            // This runs on every path, so a null assembly logs 'null' with success=false.
            errorHandlingService.Logger.Info($"[ContextRestore] restoredTopLevel='{topAssembly?.ModelName ?? "null"}', success={verified}");
        }

        /// <summary>
        /// Logs how many incoming bundle segments have both endpoint CP IDs and how many lack one.
        /// </summary>
        private void LogNewCreoAsmBundleSegmentIdentity(IHarnessDesign incomingData)
        {
            if (incomingData == null)
            {
                return;
            }

            // A null BundleSegments list gives zero for both counts.
            var completeCount = (incomingData.BundleSegments ?? new List<BundleSegment>())
                .Count(segment => !IsIncompleteNewCreoAsmBundleSegment(segment));
            // Incomplete is the total minus the complete count, so null entries in the list are
            // counted as incomplete.
            var incompleteCount = (incomingData.BundleSegments?.Count ?? 0) - completeCount;
            errorHandlingService.Logger.Info($"[SegmentIdentity] complete={completeCount}, incomplete={incompleteCount}");
        }

        /// <summary>
        /// A segment is incomplete if it is null or either endpoint CP ID is null or empty.
        /// </summary>
        private static bool IsIncompleteNewCreoAsmBundleSegment(BundleSegment segment)
        {
            return segment == null
                   || string.IsNullOrEmpty(segment.StartCPId)
                   || string.IsNullOrEmpty(segment.EndCPId);
        }

        /// <summary>
        /// Pairs each feature whose type code is 999 with the spool name at the same position in
        /// assembly.Spools. The pairing relies on both lists being in the same order and on Spools
        /// having at least as many entries as there are such features.
        /// </summary>
        private List<Tuple<string, CreoApp.CreoHost.ProFeature>> GetSpoolFeatures(CreoApp.CreoHost.ProAssembly assembly)
        {
            var itemsToBeRemoved = new List<Tuple<string, CreoApp.CreoHost.ProFeature>>();
            var inspector = new Hosting.AssemblyInspector(assembly);
            var spoolFeatures = inspector.GetFeatures().Where(f => f.FeatureType == 999).ToList();
            for (var i = 0; i < spoolFeatures.Count; i++)
            {
                itemsToBeRemoved.Add(new Tuple<string, CreoApp.CreoHost.ProFeature>(assembly.Spools[i].Name, spoolFeatures[i]));
            }

            return itemsToBeRemoved;
        }

        private void RemoveWires(CreoApp.CreoHost.ProAssembly assembly, CreoApp.CreoHost.ProHarness harness, List<Wire> wires,
            IDictionary<string, string> objectNameMap = null)
        {
            // Both the wires and the spoolFeatures are created at the same time, therefore their Count needs to be the same.
            // This is not garanteed if something in the cable design was changed or wrong.
            // To handle this situation we need to find the correct spoolFeature based on its name.
            var spoolFeatures = GetSpoolFeatures(assembly);

            foreach (var cable in harness.Cables)
            {
                // Only wire-type cables are considered; a cable with no matching entry in wires is
                // left untouched.
                if (cable.Type == CreoApp.CreoHost.ProCableType.PRO_CABLETYPE_WIRE)
                {
                    // Compare against the wire's resolved Creo name.
                    var matchedWire = wires.FirstOrDefault(w =>
                        ResolveNewCreoAsmObjectName(w.Designator, objectNameMap).Equals(cable.Name, StringComparison.CurrentCultureIgnoreCase));
                    if (matchedWire != null)
                    {
                        // Remove the cable feature
                        foreach (var childFeature in cable.GetChildrenFeatures())
                        {
                            childFeature.Remove();
                        }
                        cable.Remove();

                        // Remove the spool feature, matched by the resolved Creo spool name.
                        var resolvedSpoolName = ResolveNewCreoAsmSpoolName(assembly, matchedWire.SpoolName);
                        var matchedSpoolFeature = spoolFeatures.FirstOrDefault(s => s.Item1.Equals(resolvedSpoolName, StringComparison.CurrentCultureIgnoreCase));
                        // If no spool feature has the resolved name, the cable is still removed
                        // and only the spool removal is skipped.
                        matchedSpoolFeature?.Item2.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Connectors are matched by exact, case-sensitive designator, first between the new and
        /// old data, then against the assembly context. Connectors without a match in both places
        /// are skipped.
        /// </summary>
        private void UpdateConnectorProperties(HarnessAssemblyContext harnessAssemblyContext, IEnumerable<Connector> oldConnectors, IEnumerable<Connector> newConnectors)
        {
            foreach (var connector in newConnectors)
            {
                var oldConnector = oldConnectors.FirstOrDefault(c => c.Designator == connector.Designator);
                if (oldConnector != null)
                {
                    var addinConnector = harnessAssemblyContext.Connectors.FirstOrDefault(c => c.Designator == oldConnector.Designator);
                    if (addinConnector != null)
                    {
                        // These projections are lazy, so each lookup below normalizes the old list
                        // again. Example: old (COLOR, RED) and new (COLOR, BLUE) rewrite COLOR,
                        // while a new (LENGTH, 5) with no old entry is added.
                        var oldParameters = oldConnector.Parameters.Select(p => new Tuple<string, string>(
                            ChangeDetectionHelper.CorrectNameForCreo(p.Item1)?.ToUpper(),
                            ChangeDetectionHelper.CorrectValueCreo(p.Item2)?.ToUpper()));
                        var newParameters = connector.Parameters.Select(p => new Tuple<string, string>(
                            ChangeDetectionHelper.CorrectNameForCreo(p.Item1)?.ToUpper(),
                            ChangeDetectionHelper.CorrectValueCreo(p.Item2)?.ToUpper()));

                        foreach (var newParameter in newParameters)
                        {
                            // Names are compared after upper-casing, so old and new names
                            // differing only in case count as the same parameter.
                            var corosspondingOldParameter = oldParameters.FirstOrDefault(o => o.Item1 == newParameter.Item1);
                            if (corosspondingOldParameter == null)
                            {
                                // A null value is written as an empty string.
                                CreoApp.CreoHost.ProParameterValue param = new() { StringValue = newParameter.Item2 ?? string.Empty };
                                addinConnector.AddParameter(newParameter.Item1, param);
                            }
                            else if (corosspondingOldParameter.Item2 != newParameter.Item2)
                            {
                                var creoOldParamater = addinConnector.GetParameter(corosspondingOldParameter.Item1);
                                if (creoOldParamater == null)
                                {
                                    errorHandlingService.LogWarning(
                                        $"Can not find parameter {corosspondingOldParameter.Item1} of connector {oldConnector.Designator}",
                                        LogEntry.LogType.Passive);
                                    // A missing Creo parameter is logged and skipped, and the loop
                                    // continues with the next new parameter.
                                    continue;
                                }

                                creoOldParamater.StringValue = newParameter.Item2 ?? string.Empty;
                                addinConnector.SetParameter(corosspondingOldParameter.Item1, creoOldParamater);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The old cable is found by comparing its designator with the new designator after Creo
        /// name correction and upper-casing. The spool is resolved from the old cable's spool name.
        /// UpdateSpoolParameter is then called without a base index, so all reads and writes use
        /// -1.
        /// </summary>
        private void UpdateCableProperties(CreoApp.CreoHost.ProAssembly assembly, IEnumerable<Cable> oldCables, IEnumerable<Cable> newCables)
        {
            foreach (var cable in newCables)
            {
                var oldCable = oldCables.FirstOrDefault(c => c.Designator == ChangeDetectionHelper.CorrectNameForCreo(cable.Designator).ToUpper());
                if (oldCable != null)
                {
                    var resolvedSpoolName = ResolveNewCreoAsmSpoolName(assembly, ChangeDetectionHelper.CorrectNameForCreo(oldCable.SpoolName).ToUpper());
                    var spool = assembly.Spools.FirstOrDefault(c => c.Name.Equals(resolvedSpoolName, StringComparison.OrdinalIgnoreCase));
                    if (spool != null)
                    {
                        // Units are separated both before and after default geometry is applied,
                        // so the second call runs on whatever parameter list
                        // SetDefaultWireGeometry leaves.
                        ParameterHelper.SeparateUnitsFromValues(cable);
                        SetDefaultWireGeometry(cable.Designator, cable.Parameters, DefaultCableDiameter, 0.001);
                        ParameterHelper.SeparateUnitsFromValues(cable);
                        var oldParameters = oldCable.Parameters.Select(p => new Tuple<string, string>(ChangeDetectionHelper.CorrectNameForCreo(p.Item1).ToUpper(),
                            ChangeDetectionHelper.CorrectValueCreo(p.Item2).ToUpper()));
                        var newParameters = cable.Parameters.Select(p => new Tuple<string, string>(
                            ChangeDetectionHelper.CorrectNameForCreo(p.Item1).ToUpper(),
                            ChangeDetectionHelper.CorrectValueCreo(p.Item2).ToUpper()));
                        UpdateSpoolParameter(spool, oldParameters, newParameters, oldCable.SpoolName);
                    }
                }
            }
        }

        /// <summary>
        /// With the default indexOfBaseParameter of -1, that value goes straight to the spool
        /// calls. Otherwise, an old parameter's index is the base plus its position in
        /// oldParameters. New names are mapped to Creo names and added at indexOfBaseParameter.
        /// </summary>
        private void UpdateSpoolParameter(CreoApp.CreoHost.ProSpool spool, IEnumerable<Tuple<string, string>> oldParameters, IEnumerable<Tuple<string, string>> newParameters,
            string spoolName, int indexOfBaseParameter = -1)
        {
            foreach (var newParameter in newParameters)
            {
                var corosspondingOldParameter = oldParameters.FirstOrDefault(o => o.Item1 == newParameter.Item1);
                if (corosspondingOldParameter == null)
                {
                    var paramName = ParameterMapper.MapParameterNameToCreo(newParameter.Item1);
                    CreoApp.CreoHost.ProParameterValue paramaterValue = new() { StringValue = newParameter.Item2 };
                    spool.AddParameter(paramName, paramaterValue, indexOfBaseParameter);
                }
                else if (corosspondingOldParameter.Item2 != newParameter.Item2)
                {
                    // Example: with base 4 and the old parameter third in oldParameters, at
                    // position 2, index is 6.
                    var index = indexOfBaseParameter == -1
                        ? indexOfBaseParameter
                        : indexOfBaseParameter + oldParameters.ToList().IndexOf(corosspondingOldParameter);
                    var paramName = ParameterMapper.MapParameterNameToCreo(corosspondingOldParameter.Item1);
                    var oldParameter = spool.GetParameter(paramName, index);
                    if (oldParameter == null)
                    {
                        errorHandlingService.LogWarning($"Can not find parameter {corosspondingOldParameter.Item1} of spool {spoolName}", LogEntry.LogType.Passive);
                    }
                    else
                    {
                        // Prefer the parameter's position among the spool's current parameters when it points elsewhere.
                        var actualIndex = indexOfBaseParameter == -1
                            ? indexOfBaseParameter
                            : indexOfBaseParameter + spool.Parameters.Skip(indexOfBaseParameter)
                                .Select(p => new Tuple<string, string>(p.Item1, Utils.ProParameterValueUtils.ParameterValueToString(p.Item2)))
                                .ToList()
                                .IndexOf(corosspondingOldParameter);
                        var atActualIndex = spool.GetParameter(paramName, actualIndex);
                        // The handle comparison switches target only when a different parameter
                        // object sits at the recomputed index; otherwise the first lookup and its
                        // index are kept.
                        if (atActualIndex != null && atActualIndex.Handle != oldParameter.Handle)
                        {
                            oldParameter = atActualIndex;
                            index = actualIndex;
                        }

                        // The new value is set as a string, then written back under the mapped
                        // name at the chosen index.
                        CreoApp.CreoHost.CablingExtenstions.SetValueByString(oldParameter, newParameter.Item2);
                        spool.SetParameter(paramName, oldParameter, index);
                    }
                }
            }
        }
    }
}

/*
 * Keeps a Creo cable harness in step with an edited harness design. Wire edits are matched to
 * existing wires by Creo-corrected designator, and their parameters go either to the wire's own
 * spool or, for a wire inside a cable, to one conductor position in the cable's spool. Cables are
 * removed in two passes: conductors inside cables first, then branch cables together with their
 * spool features. For deferred connector replacement, one method rebuilds the shared
 * connectorPathRegistry and the context's connector paths from fresh live lookups, and another
 * checks each replacement against those registry entries before regeneration.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using static Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign.DelayedRouting;
using CreoApp.CreoHost;
using NLog;

#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        #region Private 
        /// <summary>
        /// Each new wire is a pair of an identifier and its design data; the identifier takes the
        /// form "cable:wire" when the wire sits inside a cable. New wires with no matching old wire
        /// are skipped.
        /// </summary>
        private void UpdateWireProperties(IHarnessDesign design, ProAssembly assembly, ProHarness harness, IEnumerable<Wire> oldWires,
                                    IEnumerable<Tuple<string, Wire>> newWires)
        {
            foreach (var newWire in newWires)
            {
                // The first old wire whose Creo-corrected designator equals the new one's
                // corrected, upper-cased designator is taken.
                var oldWire = oldWires.FirstOrDefault(c => ChangeDetectionHelper.CorrectNameForCreo(c.Designator) == ChangeDetectionHelper.CorrectNameForCreo(newWire.Item2.Designator).ToUpper());
                if (oldWire != null)
                {
                    // The old and new wire both go through the same unit separation before their
                    // parameters are read.
                    ParameterHelper.SeparateUnitsFromValues(oldWire);
                    var oldParams = oldWire.Parameters;
                    ParameterHelper.SeparateUnitsFromValues(newWire.Item2);
                    // This runs before newParams is defined, so any default geometry it adds is
                    // part of the compared parameter set.
                    SetDefaultWireGeometry(newWire.Item2.Designator, newWire.Item2.Parameters, 0.001, 0.001);
                    // newParams is a deferred query with names and values corrected for Creo and
                    // upper-cased; it is evaluated each time UpdateSpoolParameter enumerates it.
                    var newParams = newWire.Item2.Parameters.Select(p => new Tuple<string, string>(ChangeDetectionHelper.CorrectNameForCreo(p.Item1).ToUpper(), ChangeDetectionHelper.CorrectValueCreo(p.Item2).ToUpper()));
                    bool handled = false;
                    // The spool name from the old wire is resolved against the assembly, then
                    // looked up ignoring case.
                    var resolvedWireSpoolName = ResolveNewCreoAsmSpoolName(assembly, oldWire.SpoolName);
                    var spool = assembly.Spools.FirstOrDefault(c => c.Name.Equals(resolvedWireSpoolName, StringComparison.OrdinalIgnoreCase));

                    if (spool == null)
                    {
                        //wire is inside cable, change params of strand
                        var cableWireId = newWire.Item1.Split(':');
                        // Without a colon there is no cable part in the identifier, so the wire
                        // cannot be placed in a cable and is skipped.
                        if (cableWireId.Length < 2)
                            continue;
                        var cable = design.Cables.FirstOrDefault(c => c.Designator.Equals(cableWireId[0], StringComparison.OrdinalIgnoreCase));
                        if (cable == null)
                            continue;
                        // The cable's spool name is corrected and resolved before the harness
                        // cable is looked up by it.
                        var resolvedCableSpoolName = ResolveNewCreoAsmSpoolName(assembly, ChangeDetectionHelper.CorrectNameForCreo(cable.SpoolName));
                        var harnessCable = harness.Cables.FirstOrDefault(c => string.Equals(c.SpoolName, resolvedCableSpoolName, StringComparison.OrdinalIgnoreCase));
                        if (harnessCable == null)
                        {
                            continue;
                        }
                        // The dictionary uses the default case-sensitive comparer, so the
                        // upper-cased lookup below matches only a spool whose name is stored in
                        // upper case. Duplicate spool names would make ToDictionary throw.
                        var spools = assembly.Spools.ToDictionary(s => s.Name);
                        // This gives the 1-based conductor position of the wire in the cable. For
                        // conductors [W1, W2, W3] and a cable wire W2, IndexOf returns 1, so the
                        // position is 2. A wire not in the list gives -1 + 1 = 0.
                        var wireInCable = harnessCable.WiresInOrdetOfConductors.Select(w => ChangeDetectionHelper.CorrectNameForCreo(w).ToUpper()).ToList().IndexOf(ChangeDetectionHelper.CorrectNameForCreo(cableWireId[1]).ToUpper()) + 1;
                        if (spools.TryGetValue(resolvedCableSpoolName.ToUpper(), out ProSpool spool2)){
                            bool cableFound = false;
                            int j = 0;
                            // j counts the spool parameters before the first COND_ID parameter
                            // equal to the conductor position. For parameters [NAME, COND_ID=1, X,
                            // COND_ID=2] and position 2, j ends at 3. Once the match is found, the
                            // same iteration updates the spool and exits the loop.
                            foreach(var p in spool2.Parameters)
                            {
                                if(p.Item1 == "COND_ID" && p.Item2.IntegerValue == wireInCable)
                                {
                                    if (cableFound)
                                        break;
                                    else
                                        cableFound = true;

                                }
                                if (!cableFound)
                                    j++;
                                if (cableFound)
                                {
                                    spool = spool2;
                                    handled = true;
                                    //change wire parameters
                                    UpdateSpoolParameter(spool, oldParams, newParams, ChangeDetectionHelper.CorrectNameForCreo(cable.SpoolName).ToUpper(), j);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // If the cable spool cannot be found, this wire is logged and skipped.
                            errorHandlingService.Logger.Warn("Cannot resolve spool for " + cable.SpoolName);
                            continue;
                        }
                        
                    }
                    // This point is reached when the wire had its own spool, or when no matching
                    // conductor was found in the cable spool.
                    if (!handled)
                        UpdateSpoolParameter(spool, oldParams, newParams, oldWire.SpoolName, -1);
                }
            }
        }

        /// <summary>
        /// Cable designators can be remapped through objectNameMap before they are compared with
        /// Creo cable names, in both passes.
        /// </summary>
        private void RemoveCables(ProAssembly assembly, ProHarness harness, List<Cable> cables, IDictionary<string, string> objectNameMap = null)
        {
            // Spool features are collected once, before anything is removed, so the second pass
            // can look up spools of cables it has just deleted.
            var spoolFeatures = GetSpoolFeatures(assembly);
            var wireDesignators = cables.Select(c => ResolveNewCreoAsmObjectName(c.Designator, objectNameMap)).ToList();
            // First pass: a conductor named "C1:W1" is removed when C1 is one of the cable
            // designators. Its child features are removed before the conductor itself.
            foreach (var cable in harness.Cables)
            {
                //first remove wires within  because the features are created after the cable.
                if (cable.Type == ProCableType.PRO_CABLETYPE_CONDUCTOR && wireDesignators.Any(d => d.Equals(cable.Name.Split(':')[0], StringComparison.CurrentCultureIgnoreCase)))
                {
                    //remove wire
                    foreach (var feature in cable.GetChildrenFeatures())
                        feature.Remove();
                    cable.Remove();
                }
            }

            foreach (var cable in harness.Cables)
            {
                // Second pass: a branch cable's whole name must match a designator. After the
                // cable and its children are removed, the spool feature with the resolved spool
                // name is removed too, if there is one.
                if (cable.Type == ProCableType.PRO_CABLETYPE_BRANCH)
                {
                    var wire = cables.FirstOrDefault(w => ResolveNewCreoAsmObjectName(w.Designator, objectNameMap).Equals(cable.Name, StringComparison.CurrentCultureIgnoreCase));
                    if (wire != null)
                    {
                        //remove wire
                        foreach (var feature in cable.GetChildrenFeatures())
                            feature.Remove();
                        cable.Remove();
                        var resolvedSpoolName = ResolveNewCreoAsmSpoolName(assembly, wire.SpoolName);
                        var spool = spoolFeatures.FirstOrDefault(s => s.Item1.Equals(resolvedSpoolName, StringComparison.CurrentCultureIgnoreCase));
                        spool?.Item2.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Validates that every reconstructed connector has a unique single-member live placement,
        /// a valid current occurrence and unambiguous physical entry coordinate systems
        /// before harness regeneration.
        /// </summary>
        private void ValidateReconstructedPhysicalConnectors(
            ProAssembly cablingAssembly,
            IEnumerable<Connector> incomingConnectors,
            IList<Tuple<string, ProAssemblyComponent, ProModel>> replacements,
            IDictionary<string, int> oldIds)
        {
            // Each replacement carries the reference designator, the reconstructed component and
            // the model placed for it.
            foreach (var replacement in replacements)
            {
                var refDes = replacement.Item1;
                var connectorComponentId = replacement.Item2.ModelItemId;

                // --- 1. Explicit placement identity at the reconstructed component ---
                if (!connectorPathRegistry.TryGetValue(refDes, out var registryEntry)
                    || registryEntry.ComponentId != connectorComponentId
                    || registryEntry.MemberIds?.SequenceEqual(new[] { connectorComponentId }) != true)
                {
                    // The registry entry must have the same component id and a member path of
                    // exactly that one id. A null MemberIds also fails, because the comparison
                    // yields null rather than true.
                    throw new InformationMessageException(
                        $"Reconstructed connector '{refDes}' has no unique single-member live placement identity component id {connectorComponentId}.");
                }

                // The oldIds indexer throws if refDes has no recorded id. An unchanged id means
                // the component was not actually replaced.
                if (connectorComponentId == oldIds[refDes])
                    throw new InformationMessageException(
                        $"Reconstructed connector '{refDes}' still references its previous live component id. Wait for reload reconciliation.");

                var currentComponentHandle = replacement.Item2.ComponentModel?.Handle;
                var placedModel = replacement.Item3;
                // The component's current model must be the very model that was placed, compared
                // by handle.
                if (currentComponentHandle == null || currentComponentHandle != placedModel.Handle)
                    throw new InformationMessageException($"Reconstructed connector '{refDes}' has an invalid current occurrence.");

                // --- 2. Logical entry and its exact packet before regeneration ---
                var incoming = incomingConnectors.Single(connector =>
                    string.Equals(connector.Designator, refDes, StringComparison.OrdinalIgnoreCase));
                // Each pin's expected entry name is its CS value, with the pin ID used instead
                // when CS is empty. Single above throws if zero or several incoming connectors
                // share the designator.
                var expectedEntries = incoming.Pins.Select(pin => string.IsNullOrEmpty(pin.CS) ? pin.ID : pin.CS).ToList();
                // The using block disposes the path even when one of the checks below throws.
                using (var connectorPath = new ProConnector(cablingAssembly, registryEntry.MemberIds))
                {
                    // The owner, the member path, a zero ModelGet result and the model handle must
                    // all agree with the placement before coordinate systems are read.
                    var modelResult = connectorPath.ModelGet(out var connectorModel);
                    if (connectorPath.OwnerGet()?.Handle != cablingAssembly.Handle
                        || !connectorPath.ToArray().SequenceEqual(new[] { connectorComponentId })
                        || modelResult != 0
                        || connectorModel?.Handle != placedModel.Handle)
                    {
                        throw new InformationMessageException($"Reconstructed connector '{refDes}' has correlated physical state mismatch.");
                    }

                    // --- 3. Physical coordinate-system validation ---
                    var physicalPorts = GetPhysicalConnectorCoordinateSystems(cablingAssembly, connectorPath);
                    var receptacleIsValid = connectorPath.IsConnectorCode() == 1
                        && string.Equals(connectorPath.Designator, refDes, StringComparison.OrdinalIgnoreCase);
                    // Every expected entry must match exactly one physical coordinate system; both
                    // zero and two matches fail.
                    var entriesAreUnambiguousAndFound = expectedEntries.All(port =>
                        physicalPorts.Count(csys => EntryPortNameMatches(csys.ModelItemName, port)) == 1);
                    if (!receptacleIsValid || !entriesAreUnambiguousAndFound)
                    {
                        // --- 4. Regeneration prerequisite fails closed ---
                        throw new InformationMessageException(
                            $"Reconstructed connector '{refDes}' physical routing prerequisites failed. Reload the saved design before retrying.");
                    }
                }
            }
        }

        /// <summary>
        /// Reacquires the expected live top assembly, harness, logical owner and connector paths,
        /// and replaces the registry entries only after all of them have been validated.
        /// </summary>
        private HarnessAssemblyContext ReacquireReplacementLiveContext(
            DelayedChangesApplicationContext context,
            string expectedHarnessName,
            int[] expectedHarnessIds,
            IReadOnlyList<ConnectorPathSnapshot> connectorIdentities)
        {
            // The top assembly is accepted only if it is found by name, has a non-zero handle and
            // carries a project GUID property equal, ignoring case, to the context project's ID.
            var top = ProModel.FindByName(context.TopAssemblyName, ProModel.MdlType.PRO_ASSEMBLY)?.AsAssembly();
            if (top == null || top.Handle == IntPtr.Zero
                || string.IsNullOrEmpty(context.Project?.ID)
                || !string.Equals(DocumentProperties.GetModelStringProperty(top, "MelnotroMCAD_ProjectGuid"), context.Project.ID, StringComparison.OrdinalIgnoreCase))
            {
                throw new InformationMessageException("The pending replacement top assembly is not the current expected project model.");
            }

            // The harness hierarchy must resolve fully, with matching cabling assembly and harness
            // names and a component path identical, element by element, to the expected ids.
            var harnessContext = HarnessAssemblyContext.Resolve(top, false, context.Project.ModelName, errorHandlingService);
            if (harnessContext?.CablingAssembly == null || harnessContext.Harness == null
                || harnessContext.HarnessComponentPath == null
                || !string.Equals(harnessContext.CablingAssembly.ModelName, context.CablingAssemblyName, StringComparison.OrdinalIgnoreCase)
                || !string.Equals(harnessContext.Harness.ModelName, expectedHarnessName, StringComparison.OrdinalIgnoreCase)
                || expectedHarnessIds == null || !harnessContext.HarnessComponentPath.ToArray().SequenceEqual(expectedHarnessIds))
            {
                throw new InformationMessageException("The pending replacement harness is missing or differs from the expected live hierarchy.");
            }

            var cablingDataAssembly = harnessContext.CablingAssembly;
            // When a distinct cabling data assembly name is set, exactly one component assembly of
            // that name must exist among the cabling assembly's features. Otherwise the cabling
            // assembly itself is used.
            if (!string.IsNullOrEmpty(context.CablingDataAssemblyName)
                && !string.Equals(context.CablingDataAssemblyName, harnessContext.CablingAssembly.ModelName, StringComparison.OrdinalIgnoreCase))
            {
                var ownerMatches = new AssemblyInspector(harnessContext.CablingAssembly).GetFeatures()
                    .Where(feature => feature.FeatureType == 1000)
                    .Select(ProAssemblyComponent.FromFeature)
                    .Select(component => component?.ComponentModel?.AsAssembly())
                    .Where(model => model != null && string.Equals(model.ModelName, context.CablingDataAssemblyName, StringComparison.OrdinalIgnoreCase))
                    .ToList();
                if (ownerMatches.Count != 1)
                    throw new InformationMessageException("The current expected logical owner is missing or ambiguous beneath the live harness.");
                cablingDataAssembly = ownerMatches[0];
            }

            // Reference designators must be non-empty in count and unique ignoring case, which
            // also keeps the Add calls below from meeting a duplicate key.
            if (connectorIdentities == null || connectorIdentities.Count == 0
                || connectorIdentities.Select(identity => identity.ReferenceDesignator).Distinct(StringComparer.OrdinalIgnoreCase).Count()
                    != connectorIdentities.Count)
            {
                throw new InformationMessageException("The pending replacement has no unique semantic connector identities.");
            }

            // New paths are gathered here first; the registry is changed only after every one of
            // them has been acquired.
            var refreshed = new Dictionary<string, ConnectorPathEntry>(StringComparer.OrdinalIgnoreCase);
            try
            {
                foreach (var identity in connectorIdentities)
                {
                    // Only a direct path is accepted: one member id under the expected cabling
                    // assembly.
                    if (identity.MemberIds == null || identity.MemberIds.Length != 1
                        || !string.Equals(identity.RootAssemblyName, context.CablingAssemblyName, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InformationMessageException($"Connector '{identity.ReferenceDesignator}' has no expected direct live harness path.");
                    }
                    var path = new ProConnector(harnessContext.CablingAssembly, identity.MemberIds);
                    var mdlResult = path.ModelGet(out var pathModel);
                    if (mdlResult != 0 || pathModel == null
                        || pathModel.ModelType != ProModel.MdlType.PRO_PART
                        || !string.Equals(pathModel.ModelName, identity.PhysicalModelName, StringComparison.OrdinalIgnoreCase))
                    {
                        // This path is not yet in refreshed, so the catch below would not dispose
                        // it.
                        path.Dispose();
                        throw new InformationMessageException($"Connector '{identity.ReferenceDesignator}' is unavailable or differs from its expected model.");
                    }
                    refreshed.Add(identity.ReferenceDesignator, new ConnectorPathEntry
                    {
                        ReferenceDesignator = identity.ReferenceDesignator,
                        PhysicalModelName = pathModel.ModelName,
                        LogicalConnectorName = identity.LogicalConnectorName,
                        RootAssemblyName = harnessContext.CablingAssembly.ModelName,
                        ComponentId = identity.MemberIds[0],
                        MemberIds = identity.MemberIds.ToArray(),
                        ConnectorPath = path,
                    });
                }
            }
            catch
            {
                // A failure disposes every path acquired so far and rethrows, leaving the registry
                // and the context unchanged.
                foreach (var acquired in refreshed.Values) acquired.ConnectorPath.Dispose();
                throw;
            }

            // --- Commit registry: retire stale pair entries only after complete validation ---
            var stale = connectorPathRegistry
                .Where(pair => refreshed.ContainsKey(pair.Value.ReferenceDesignator))
                .Select(pair => pair.Value)
                .Distinct()
                .ToList();
            // Every key whose entry is being refreshed is removed, including alias keys. The keys
            // are copied with ToList first, because removing while enumerating the dictionary
            // would throw. The stale entries are collected with Distinct since one entry sits
            // under several keys and should be disposed once.
            foreach (var key in connectorPathRegistry
                .Where(pair => refreshed.ContainsKey(pair.Value.ReferenceDesignator))
                .Select(pair => pair.Key)
                .ToList())
            {
                connectorPathRegistry.Remove(key);
            }
            foreach (var replacement in refreshed.Values)
            {
                // The physical model name key is added only if no other entry already holds it,
                // while the logical name and reference designator keys overwrite. The composite
                // key for component 42 with members [42] is "42:42".
                if (!connectorPathRegistry.ContainsKey(replacement.PhysicalModelName))
                    connectorPathRegistry[replacement.PhysicalModelName] = replacement;
                if (!string.IsNullOrEmpty(replacement.LogicalConnectorName))
                    connectorPathRegistry[replacement.LogicalConnectorName] = replacement;
                connectorPathRegistry[replacement.ReferenceDesignator] = replacement;
                connectorPathRegistry[$"{replacement.ComponentId}:{string.Join(",", replacement.MemberIds)}"] = replacement;
            }

            // The context is updated only after the registry commit has succeeded.
            context.TopAssembly = top;
            context.CablingAssembly = harnessContext.CablingAssembly;
            context.CablingDataAssembly = cablingDataAssembly;
            // The previous harness component path is disposed before it is replaced.
            context.HarnessComponentPath?.Dispose();
            context.HarnessComponentPath = new ProAsmcomppath(harnessContext.CablingAssembly);
            // Each connector path is published under up to three names. Empty names are dropped,
            // and when two entries share a name, ignoring case, the first one wins.
            context.PhysicalConnectorPaths = refreshed.Values
                .SelectMany(entry => new[]
                {
                    new KeyValuePair<string, ProConnector>(entry.PhysicalModelName, entry.ConnectorPath),
                    new KeyValuePair<string, ProConnector>(entry.LogicalConnectorName, entry.ConnectorPath),
                    new KeyValuePair<string, ProConnector>(entry.ReferenceDesignator, entry.ConnectorPath),
                })
                .Where(pair => !string.IsNullOrEmpty(pair.Key))
                .GroupBy(pair => pair.Key, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(group => group.Key, group => group.First().Value, StringComparer.OrdinalIgnoreCase);
            // The member id arrays are captured for each key next to the path objects.
            context.PhysicalConnectorPathIds = context.PhysicalConnectorPaths.ToDictionary(
                pair => pair.Key, pair => pair.Value.ToArray(), StringComparer.OrdinalIgnoreCase);
            // Stale paths are disposed last, once nothing in the registry or the context refers to
            // them any more.
            foreach (var replaced in stale) replaced.ConnectorPath?.Dispose();
            // The validated harness context is returned so the caller works with the same live
            // objects that were stored in the context.
            return harnessContext;
        }
    }
}
#endregion

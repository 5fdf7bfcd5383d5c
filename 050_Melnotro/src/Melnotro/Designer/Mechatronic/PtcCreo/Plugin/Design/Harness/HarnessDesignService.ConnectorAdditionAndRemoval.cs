/*
 * Adds and removes harness connectors in a Creo assembly, and records which wires change when
 * connectors are replaced. Replacement capture marks each wire that touches a replaced connector
 * as removed from the current design and added from the incoming one, then returns the incoming
 * wire and cable designators involved. Removal deletes assembly components and harness datum
 * points whose names match the given designators. Two placement paths load or build a part for
 * each connector and place it at its location, or stepped along X when it has none. The New Creo
 * ASM path also regenerates the assembly, writes occurrence parameters and records each connector
 * in the class's connectorPathRegistry under several keys; for splices it reuses, recreates or
 * generates a part with one coordinate system per pin plus CS0.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.Properties;
using CreoApp;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Appends to the caller's changes list in place and returns designators from the incoming
        /// design only; the caller owns the list, and entries already present are not duplicated.
        /// </summary>
        private static IReadOnlyList<string> CaptureReplacementWireChanges(
            IHarnessDesign currentData,
            IHarnessDesign incomingData,
            List<DesignChangeItem> changes,
            IReadOnlyList<string> replacedDesignators)
        {
            // With nothing replaced, no wire can qualify, so the list is left untouched.
            if (replacedDesignators.Count == 0)
            {
                return Array.Empty<string>();
            }

            // The set joins both designs, so a wire that touches a replaced connector on either
            // side counts, compared case-insensitively. Example: W1 runs J1 to J2 and J1 is
            // replaced; W1 is in both designs, so it gets one Removed entry holding the old wire
            // and one Added entry holding the new one.
            var affected = new HashSet<string>(
                currentData.Wires.Concat(incomingData.Wires)
                    .Where(wire => IsWireConnectedToReplacedConnector(wire, replacedDesignators))
                    .Select(wire => wire.Designator),
                StringComparer.OrdinalIgnoreCase);
            // Only wires that exist in the current design can be removed; each gets a Removed
            // entry unless a Removed wire change with the same designator is already listed.
            foreach (Wire wire in currentData.Wires.Where(wire => affected.Contains(wire.Designator)))
            {
                if (!changes.Any(change => change.ObjectType == DataChangeObjectType.Wire && change.ChangeType == DataChangeType.Removed &&
                                          string.Equals(change.ObjectDesignator, wire.Designator, StringComparison.OrdinalIgnoreCase)))
                {
                    changes.Add(new DesignChangeItem
                    {
                        ObjectType = DataChangeObjectType.Wire,
                        ChangeType = DataChangeType.Removed,
                        ObjectDesignator = wire.Designator,
                        OldObject = wire,
                        AcceptForbidden = false
                    });
                }
            }

            // Only wires in the incoming design can be added; the same duplicate check applies to
            // Added entries.
            foreach (Wire wire in incomingData.Wires.Where(wire => affected.Contains(wire.Designator)))
            {
                if (!changes.Any(change => change.ObjectType == DataChangeObjectType.Wire && change.ChangeType == DataChangeType.Added &&
                                          string.Equals(change.ObjectDesignator, wire.Designator, StringComparison.OrdinalIgnoreCase)))
                {
                    changes.Add(new DesignChangeItem
                    {
                        ObjectType = DataChangeObjectType.Wire,
                        ChangeType = DataChangeType.Added,
                        ObjectDesignator = wire.Designator,
                        NewObject = wire,
                        AcceptForbidden = false
                    });
                }
            }

            // A cable qualifies if either cable end, or any wire inside it, touches a replaced
            // connector. The query is lazy and is enumerated twice below.
            var replacementCables = incomingData.Cables.Where(cable => IsCableConnectedToReplacedConnector(cable, replacedDesignators));
            // The result joins the qualifying incoming wires, the qualifying cables and every wire
            // inside those cables, drops blank designators and removes case-insensitive
            // duplicates.
            return incomingData.Wires
                .Where(wire => IsWireConnectedToReplacedConnector(wire, replacedDesignators))
                .Select(wire => wire.Designator)
                .Concat(replacementCables.Select(cable => cable.Designator))
                .Concat(replacementCables.SelectMany(cable => cable.Wires).Select(wire => wire.Designator))
                .Where(designator => !string.IsNullOrWhiteSpace(designator))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// True when either end of the wire names one of the designators, ignoring case.
        /// </summary>
        private static bool IsWireConnectedToReplacedConnector(Wire wire, IReadOnlyList<string> designators)
        {
            return designators.Contains(wire.DesignatorFrom, StringComparer.OrdinalIgnoreCase) ||
                   designators.Contains(wire.DesignatorTo, StringComparer.OrdinalIgnoreCase);
        }

        private static bool IsCableConnectedToReplacedConnector(Cable cable, IReadOnlyList<string> designators)
        {
            // A null cable never qualifies, and a null wire list or null wires inside it are
            // skipped rather than matched.
            return cable != null &&
                   (designators.Contains(cable.DesignatorFrom, StringComparer.OrdinalIgnoreCase) ||
                    designators.Contains(cable.DesignatorTo, StringComparer.OrdinalIgnoreCase) ||
                    cable.Wires?.Any(wire => wire != null &&
                                             IsWireConnectedToReplacedConnector(wire, designators)) == true);
        }

        /// <summary>
        /// Yields the cable's non-null wires as links, or the cable itself as the single link when
        /// it has no usable wires.
        /// </summary>
        private static IEnumerable<HarnessLink> GetCableEndpointLinks(Cable cable)
        {
            if (cable == null)
                return Enumerable.Empty<HarnessLink>();
            var endpoints = cable.Wires?.Where(wire => wire != null).Cast<HarnessLink>().ToList();
            // An empty or missing wire list falls back to the cable, so the result holds at least
            // one link for any non-null cable.
            return endpoints != null && endpoints.Any() ? endpoints : new HarnessLink[] { cable };
        }

        private void RemoveConnectors(HarnessAssemblyContext harnessAssemblyContext, List<Connector> connectors)
        {
            // The cabling assembly is searched when it holds connectors; otherwise the top
            // assembly is used.
            AssemblyInspector inspector = new AssemblyInspector(harnessAssemblyContext.CablingAssembly.Connectors.Any() ? harnessAssemblyContext.CablingAssembly : harnessAssemblyContext.TopAssembly);

            List<ProAssemblyComponent> components = new List<ProAssemblyComponent>();
            // Only features of type 1000 are turned into assembly components for matching.
            foreach (ProFeature feature in inspector.GetFeatures().Where(f => f.FeatureType == 1000))
                components.Add(ProAssemblyComponent.FromFeature(feature));

            foreach (ProConnector connector in harnessAssemblyContext.Connectors)
            {
                // A harness connector is removed only when its designator matches a requested
                // connector, ignoring case under the invariant culture.
                if (connectors.Any(c => c.Designator.Equals(connector.Designator, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // The component is matched by the first id in the connector's path; with no
                    // match, nothing is removed and no error is raised.
                    ProAssemblyComponent component = components.FirstOrDefault(c => c.ModelItemId == connector.ToArray().First());
                    component?.Remove();
                }
            }
        }

        private void RemoveConnectionPoints(ProHarness harness, List<ConnectionPoint> connectionpoints)
        {
            List<string> designators = connectionpoints.Select(cp => cp.Designator).ToList();
            // Each datum point whose name matches a connection point designator, ignoring case
            // under the current culture, is removed from the harness.
            foreach (ProFeature feature in harness.DatumPoints)
            {
                if (designators.Any(d => d.Equals(feature.ModelItemName, StringComparison.CurrentCultureIgnoreCase)))
                {
                    feature.Remove();
                }
            }
        }

        private void AddConnectors(ProAssembly assembly, List<Connector> connectors, List<Connector> connectorsShapeChanged,
            ServerSettingsLazyCache serverSettingCache)
        {
            // The DMS mapping property is passed only when native MCAD models are in use;
            // otherwise an empty string is passed.
            string dmsModelMappingProperty = serverSettingsService.UseNativeMCADModels ? serverSettingsService.DMSComponentName : string.Empty;
            GeometryTransformService footprintService = new GeometryTransformService(assembly);
            // Seed for the fallback X position; the first connector without a location lands at -1
            // plus four inches in Creo units.
            double placeX = -1;
            List<string> pinCountNotFoundConnectors = new List<string>();
            foreach (Connector connector in connectors)
            {
                ProModel connectormodel = GetConnectorPart(connector, dmsModelMappingProperty, out bool pinCountNotFound, out string partName, connectorsShapeChanged.Contains(connector), serverSettingCache);

                if (connectormodel != null)
                {
                    double x = footprintService.AdToCreo(connector.Location.X);
                    double y = footprintService.AdToCreo(connector.Location.Y);
                    // A location of exactly (0,0) counts as unplaced. Example: if the last
                    // connector sat at x = 10, the next unplaced one goes to 10 plus four inches
                    // in Creo units, with y left at 0.
                    if (x == 0 && y == 0)
                    {
                        x = placeX + footprintService.InchToCreo(4);
                    }
                    // The placement matrix is built from x and y alone; the other arguments stay
                    // fixed.
                    double[] transformationMatrix = GeometryTransformService.GetCreoTransform(0, 0, 0, x,
                        y, 0, 1, 1, 1);

                    ProAssemblyComponent connectorComponent = new ProAssemblyComponent(assembly, connectormodel.AsSolid(), transformationMatrix)
                    {
                        ModelItemName = connector.Designator
                    };

                    // The connector path holds just the new component id and is designated with
                    // the connector's designator.
                    ProConnector connectorRef = new ProConnector(assembly, new int[] { connectorComponent.ModelItemId });
                    connectorRef.DesignateWithAllParams(true, connector.Designator);
                    // Updated for every placed connector, so the next unplaced connector steps
                    // from the last placed one, located or not.
                    placeX = x;

                    if (pinCountNotFound)
                    {
                        pinCountNotFoundConnectors.Add(partName);
                    }
                }
                else
                {
                    // A missing model is only logged, and the loop goes on with the remaining
                    // connectors.
                    errorHandlingService.LogError($"Cannot place connector {connector.TypeId}");
                }
            }

            if (pinCountNotFoundConnectors.Any())
            {
                // Parts whose pin count was not found are reported together in one warning.
                errorHandlingService.LogWarning(string.Format(LocalizedStrings.WarningHarnessDesignEmbed3DModel, string.Join(",", pinCountNotFoundConnectors)));
            }
        }

        /// <summary>
        /// Returns the placed connectors keyed by designator, ignoring case, each paired with its
        /// connector path and physical model name. A later connector with the same designator
        /// overwrites the earlier entry.
        /// </summary>
        private Dictionary<string, Tuple<ProConnector, string>> AddNewCreoAsmConnectors(ProAssembly cablingAssembly, List<Connector> connectors, List<Connector> connectorsShapeChanged,
            ServerSettingsLazyCache serverSettingCache, bool convertImportUnits)
        {
            Dictionary<string, Tuple<ProConnector, string>> addedConnectors = new Dictionary<string, Tuple<ProConnector, string>>(StringComparer.OrdinalIgnoreCase);
            string dmsModelMappingProperty = serverSettingsService.UseNativeMCADModels ? serverSettingsService.DMSComponentName : string.Empty;
            GeometryTransformService footprintService = new GeometryTransformService(cablingAssembly);
            double placeX = -1;
            List<string> pinCountNotFoundConnectors = new List<string>();

            foreach (Connector connector in connectors)
            {
                // Runs for every connector, so the cabling assembly is active again before each
                // placement.
                EnsureNewCreoAsmCablingAssemblyActive(cablingAssembly, "ConnectorPlacement");
                string connectorModelName = ResolvePhysicalConnectorModelNameForCreo12Asm(connector, dmsModelMappingProperty, serverSettingCache);
                // Splice-like connectors are decided from the connector and its resolved model
                // name. They take the splice part route, where pinCountNotFound stays false.
                bool isPhysicalSpliceConnector = IsNewCreoAsmPhysicalSpliceConnectorLike(connector, connectorModelName);
                bool pinCountNotFound = false;
                string partName;
                ProModel connectormodel = isPhysicalSpliceConnector
                    ? GetOrCreateNewCreoAsmSplicePart(connector, dmsModelMappingProperty, serverSettingCache, out partName)
                    : GetConnectorPartForCreo12Asm(connector, dmsModelMappingProperty, out pinCountNotFound, out partName,
                        connectorsShapeChanged.Contains(connector), serverSettingCache, convertImportUnits);

                if (connectormodel != null)
                {
                    double x = footprintService.AdToCreo(connector.Location.X);
                    double y = footprintService.AdToCreo(connector.Location.Y);
                    if (x == 0 && y == 0)
                    {
                        x = placeX + footprintService.InchToCreo(4);
                    }

                    double[] transformationMatrix = GeometryTransformService.GetCreoTransform(0, 0, 0, x,
                        y, 0, 1, 1, 1);

                    ProAssemblyComponent connectorComponent = new ProAssemblyComponent(
                        cablingAssembly, connectormodel.AsSolid(), transformationMatrix)
                    {
                        ModelItemName = connector.Designator
                    };
                    // Regenerates before looking up the placed component; the lookup may return a
                    // different component, and the newly created one is kept when it returns null.
                    cablingAssembly.Regenerate();
                    connectorComponent = ResolveNewCreoAsmPlacedConnectorComponent(
                        cablingAssembly, connector.Designator, connectorComponent.ModelItemId) ?? connectorComponent;
                    WriteNewCreoAsmConnectorOccurrenceDesignator(connectorComponent, connector.Designator);
                    if (isPhysicalSpliceConnector)
                    {
                        WriteNewCreoAsmSpliceOccurrenceParameters(connectorComponent, connector);
                    }
                    // The path is built from the possibly resolved component id, so the registry
                    // and the designation refer to the same occurrence.
                    ProConnector connectorRef = new ProConnector(cablingAssembly, new int[] { connectorComponent.ModelItemId });
                    string connectorPhysicalModelName = connectormodel.ModelName;
                    int[] connectorMemberIds = connectorRef.ToArray();
                    var registryEntry = new ConnectorPathEntry
                    {
                        ReferenceDesignator = connector.Designator,
                        PhysicalModelName = connectorPhysicalModelName,
                        RootAssemblyName = cablingAssembly.ModelName,
                        ComponentId = connectorComponent.ModelItemId,
                        MemberIds = connectorMemberIds,
                        ConnectorPath = connectorRef
                    };

                    // Only the first connector placed from a given physical model keeps that
                    // model-name key. The designator key and the "componentId:memberIds" key are
                    // always overwritten; for example, component 12 with members [12] gives
                    // "12:12".
                    if (!connectorPathRegistry.ContainsKey(connectorPhysicalModelName))
                    {
                        connectorPathRegistry[connectorPhysicalModelName] = registryEntry;
                    }
                    connectorPathRegistry[connector.Designator] = registryEntry;
                    connectorPathRegistry[string.Format("{0}:{1}",
                        connectorComponent.ModelItemId,
                        string.Join(",", connectorMemberIds))] = registryEntry;
                    // Designation runs right after registration, while the registry entry is
                    // current.
                    DesignatePhysicalConnectorImmediately(registryEntry, cablingAssembly);
                    // The same path object is returned that the registry holds.
                    addedConnectors[connector.Designator] = Tuple.Create(connectorRef, connectorPhysicalModelName);

                    placeX = x;

                    if (pinCountNotFound)
                    {
                        pinCountNotFoundConnectors.Add(partName);
                    }
                }
                else
                {
                    // A missing model stops the whole placement at once; connectors placed earlier
                    // stay in the assembly, and the trailing warning is not logged.
                    throw new InformationMessageException(
                        $"Physical connector model '{partName}' for '{connector.Designator}' could not be loaded or downloaded. Pull was stopped before routing.");
                }
            }

            if (pinCountNotFoundConnectors.Any())
            {
                errorHandlingService.LogWarning(string.Format(LocalizedStrings.WarningHarnessDesignEmbed3DModel, string.Join(",", pinCountNotFoundConnectors)));
            }

            return addedConnectors;
        }

        /// <summary>
        /// Returns a splice part for a New Creo ASM connector. A recognized
        /// connector model that is not generated as version=1 is external
        /// data and must never be deleted by regeneration.
        /// </summary>
        private ProPart GetOrCreateNewCreoAsmSplicePart(Connector splice,
            string dmsModelMappingProperty,
            ServerSettingsLazyCache serverSettingCache, out string nametouse)
        {
            // An empty resolved name yields null, which makes the caller stop with its load error.
            nametouse = ResolveNewCreoAsmSplicePhysicalModelName(splice, dmsModelMappingProperty, serverSettingCache);
            if (string.IsNullOrEmpty(nametouse)) return null;

            // An existing part is reused when its ports can be completed, and its model parameters
            // are rewritten. When they cannot, the version parameter decides whether it is kept or
            // rebuilt.
            ProPart retrieved = ProModel.RetrieveByName(nametouse, ProModel.MdlType.PRO_PART)?.AsPart();
            if (retrieved != null)
            {
                if (!EnsureNewCreoAsmSpliceEntryPorts(retrieved, splice, nametouse))
                {
                    bool generatedByAdapter = string.Equals(
                        DocumentProperties.GetModelLongStringProperty(retrieved, NewCreoAsmGeneratedSpliceVersionParameterName),
                        "1", StringComparison.OrdinalIgnoreCase);
                    // Parts without version "1" are returned even though their ports failed.
                    if (!generatedByAdapter)
                    {
                        errorHandlingService.Logger.Warn($"[SplicePartCreate] refDes='{splice.Designator}', part='{nametouse}.prt', method='ReuseExternalConnectorLikePart', result=FAILED, action='PreserveExternalPart'");
                        return retrieved;
                    }

                    errorHandlingService.Logger.Warn($"[SplicePartCreate] refDes='{splice.Designator}', part='{nametouse}.prt', method='ReuseGeneratedConnectorLikePart', result=FAILED, action='RecreateGeneratedPart'");
                    // Generated parts are erased and deleted, and a new one is created below under
                    // the same name.
                    retrieved.EraseModel();
                    retrieved.DeleteModel();
                    retrieved = null;
                }
                else
                {
                    WriteNewCreoAsmSpliceModelParameters(retrieved, splice);
                    return retrieved;
                }
            }

            // A new part must first get its reference geometry and then its ports; if either step
            // fails, null is returned.
            ProPart created = ProPart.CreateNew(nametouse, false, true, false);
            if (created == null ||
                !EnsureNewCreoAsmSpliceReferenceGeometry(created, splice, nametouse))
            {
                return null;
            }
            if (!EnsureNewCreoAsmSpliceEntryPorts(created, splice, nametouse))
            {
                return null;
            }
            WriteNewCreoAsmSpliceModelParameters(created, splice);
            // Regenerates after writing parameters, so the returned part reflects them.
            created.Regenerate();
            return created;
        }

        /// <summary>
        /// Ensures every logical splice pin has a Creo coordinate system,
        /// together with the CS0 reference coordinate system.
        /// </summary>
        private bool EnsureNewCreoAsmSpliceEntryPorts(ProPart part, Connector splice, string partName)
        {
            // The pin id order sets each port's position, since the index drives the X offset.
            if (part == null) return false;
            List<string> portNames = GetNewCreoAsmLogicalSplicePinIds(splice).ToList();
            List<string> requiredPorts = portNames
                .Concat(new[] { "CS0" })
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
            HashSet<string> existingCsys = GetNewCreoAsmSpliceCsysNames(part);

            // Without CS0, the reference geometry is created first; the names are read again
            // afterwards, since that step may add coordinate systems.
            if (!existingCsys.Contains("CS0"))
            {
                if (!EnsureNewCreoAsmSpliceReferenceGeometry(part, splice, partName))
                {
                    return false;
                }
            }
            existingCsys = GetNewCreoAsmSpliceCsysNames(part);

            GeometryTransformService coordinateService = new GeometryTransformService(part);
            bool addedPort = false;
            for (int i = 0; i < portNames.Count; i++)
            {
                string portName = portNames[i];
                // Existing ports are skipped but still use up their index, so the remaining ports
                // keep their offsets.
                if (existingCsys.Contains(portName))
                    continue;

                // Ports are spread along X by PinSpacingSplice inches times the pin index; the
                // third pin (i = 2) sits at twice the spacing.
                var transform = new Melnotro.Designer.Mechatronic.Contracts.Design.Board.BodyTransformation(coordinateService.InchToCreo(PinSpacingSplice) * i, 0, 0, 0, 0, 0, 1, 1, 1);
                ProFeature csys = Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.DatumPlaneFeatures.CreateCoordinateCsys(part, portName, transform);
                // One failed coordinate system fails the whole call; any ports created before it
                // stay in the part.
                if (csys == null || !csys.IsFeatureCorrect())
                {
                    errorHandlingService.Logger.Warn($"[SpliceEntryPorts] refDes='{splice.Designator}', part='{partName}.prt', result=FAILED, missing='{portName}'");
                    return false;
                }

                existingCsys.Add(portName);
                addedPort = true;
            }

            // Regenerates only when a port was added.
            if (addedPort)
                part.Regenerate();

            // The final check reads the names again after regeneration and requires CS0 and every
            // pin port.
            existingCsys = GetNewCreoAsmSpliceCsysNames(part);
            List<string> missingPorts = requiredPorts
                .Where(port => !existingCsys.Contains(port))
                .ToList();
            if (missingPorts.Any())
            {
                errorHandlingService.Logger.Warn($"[SpliceEntryPorts] refDes='{splice.Designator}', part='{partName}.prt', result=FAILED, missing=[{string.Join(",", missingPorts)}]");
                return false;
            }

            errorHandlingService.Logger.Debug($"[SpliceEntryPorts] refDes='{splice.Designator}', part='{partName}.prt', ports=[{string.Join(",", requiredPorts)}], result=OK");
            return true;
        }
    }
}

/*
 * Prepares in-place connector replacement in a Creo harness assembly and decides when a
 * removed-and-added connector batch must be stopped. The main step,
 * PrepareNewCreoAsmConnectorReplacements, requires every wire and cable attached to a replaced
 * connector to be removed or added as well. It then brings up a separate harness window, finds
 * exactly one physical occurrence and component per connector and checks the incoming pin set. It
 * then loads the replacement part and prepares its occurrence. Each check throws
 * InformationMessageException before wires or connectors are removed. Layout helpers turn incoming
 * connector locations into Creo transforms, placing connectors with no usable coordinates in a
 * row.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System;
using System.Collections.Generic;
using System.Linq;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Returns true only in modern mode, for a non-fresh apply with no targets. Both designs
        /// must have empty, non-null cable lists and every connector must have pins. Connector
        /// changes must name designators on both the old and new sides, with more than one on at
        /// least one side. At least one current wire on an old connector must also appear, by
        /// case-insensitive designator, as an incoming wire on a new connector.
        /// </summary>
        private static bool ShouldStopUnsupportedRemovedAddedCohort(
            bool modern,
            bool fresh,
            IHarnessDesign currentData,
            IHarnessDesign incomingData,
            IEnumerable<DesignChangeItem> acceptedChanges,
            IDictionary<string, string> targets)
        {
            // A null Connectors list makes the negated All null, which the ?? turns into true, so
            // the method returns false. An empty list passes, because All is true on no items.
            if (!modern || fresh || targets != null && targets.Count > 0 ||
                currentData?.Cables == null || incomingData?.Cables == null || currentData.Cables.Any() || incomingData.Cables.Any() ||
                (!currentData.Connectors?.All(connector => connector.Pins?.Count > 0) ?? true) ||
                (!incomingData.Connectors?.All(connector => connector.Pins?.Count > 0) ?? true))
            {
                return false;
            }

            // Null changes count as none, and the array is built once because it is scanned twice
            // below.
            var changes = (acceptedChanges ?? Enumerable.Empty<DesignChangeItem>()).ToArray();
            var oldNames = changes.Where(change => change.OldObject is Connector)
                .Select(change => ((Connector)change.OldObject).Designator)
                .Where(name => !string.IsNullOrEmpty(name)).ToArray();
            var newNames = changes.Where(change => change.NewObject is Connector)
                .Select(change => ((Connector)change.NewObject).Designator)
                .Where(name => !string.IsNullOrEmpty(name)).ToArray();
            // Example: old ["J1"] and new ["J2"] is a one-for-one swap and returns false. Old
            // ["J1","J2"] and new ["J3"] goes on to the wire check.
            if (oldNames.Length == 0 || newNames.Length == 0 || (oldNames.Length <= 1 && newNames.Length <= 1))
            {
                return false;
            }

            return (currentData.Wires ?? new List<Wire>()).Any(oldWire =>
                oldWire != null && IsWireConnectedToReplacedConnector(oldWire, oldNames) &&
                (incomingData.Wires ?? new List<Wire>()).Any(newWire =>
                    newWire != null && string.Equals(oldWire.Designator, newWire.Designator, StringComparison.OrdinalIgnoreCase) &&
                    IsWireConnectedToReplacedConnector(newWire, newNames)));
        }

        /// <summary>
        /// Builds a case-insensitive map from designator to local transform, one per connector, in
        /// input order. A repeated designator makes Add throw. The fallback spacing is 4 inches
        /// converted to Creo units, and lastX starts at -1.
        /// </summary>
        private static Dictionary<string, double[]> GetRemovedAddedLayoutPlacements(ProAssembly assembly, IEnumerable<Connector> connectors)
        {
            var result = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase);
            var geometryService = new GeometryTransformService(assembly);
            var lastX = -1.0;
            foreach (var connector in connectors)
            {
                var localTransform = GetRemovedAddedLayoutPlacement(geometryService.AdToCreo(connector.Location.X),
                    geometryService.AdToCreo(connector.Location.Y), lastX, geometryService.InchToCreo(4.0));
                // A NaN or infinite entry stops the apply here, before anything in the model has
                // changed.
                if (localTransform.Any(value => double.IsNaN(value) || double.IsInfinity(value)))
                {
                    throw new InformationMessageException("Cannot resolve the incoming layout for connector '" + connector.Designator + "'. Apply stopped before removing wires or connectors.");
                }

                result.Add(connector.Designator, localTransform);
                // Element 12 of this transform becomes the base for the next connector's fallback
                // position.
                lastX = localTransform[12];
            }

            return result;
        }

        /// <summary>
        /// A missing X falls back to lastx + spacing and a missing Y to 0. A point at exactly (0,0)
        /// counts as unplaced and also takes the fallback X. Example: lastx = -1, incoming (0,0)
        /// gives x = -1 + spacing, y = 0. Incoming (null, 5) after lastx = 10 gives x = 10 +
        /// spacing, y = 5.
        /// </summary>
        private static double[] GetRemovedAddedLayoutPlacement(double? incomingX, double? incomingY, double lastx, double spacing)
        {
            var x = incomingX ?? lastx + spacing;
            var y = incomingY ?? 0;
            if (x == 0 && y == 0)
            {
                x = lastx + spacing;
            }

            return GeometryTransformService.GetCreoTransform(0, 0, 0, x, y, 0, 1, 1, 1);
        }

        /// <summary>
        /// Returns one (designator, component, loaded part) tuple per designator, in input order.
        /// Any failure throws, so callers get either the full list or nothing. An empty designator
        /// list returns at once, without touching windows.
        /// </summary>
        private List<Tuple<string, ProAssemblyComponent, ProModel>> PrepareNewCreoAsmConnectorReplacements(ProAssembly topAssembly,
            ProAssembly cablingAssembly,
            IHarnessDesign currentData,
            IHarnessDesign incomingData,
            IEnumerable<DesignChangeItem> changes,
            IReadOnlyList<string> designators,
            ServerSettingsLazyCache serverSettingCache,
            IDictionary<string, string> removedAddedOldNames = null)
        {
            var resources = new List<Tuple<string, ProAssemblyComponent, ProModel>>();
            if (designators.Count == 0)
            {
                return resources;
            }

            // Designators of wires and cables that the change set removes or adds, compared
            // case-insensitively.
            var removedWires = new HashSet<string>(changes
                .Where(change => change.ObjectType == DataChangeObjectType.Wire && change.ChangeType == DataChangeType.Removed)
                .Select(change => ((Wire)change.OldObject).Designator), StringComparer.OrdinalIgnoreCase);
            var addedWires = new HashSet<string>(changes
                .Where(change => change.ObjectType == DataChangeObjectType.Wire && change.ChangeType == DataChangeType.Added)
                .Select(change => ((Wire)change.NewObject).Designator), StringComparer.OrdinalIgnoreCase);
            var removedCables = new HashSet<string>(changes
                .Where(change => change.ObjectType == DataChangeObjectType.Cable && change.ChangeType == DataChangeType.Removed)
                .Select(change => ((Cable)change.OldObject).Designator), StringComparer.OrdinalIgnoreCase);
            var addedCables = new HashSet<string>(changes
                .Where(change => change.ObjectType == DataChangeObjectType.Cable && change.ChangeType == DataChangeType.Added)
                .Select(change => ((Cable)change.NewObject).Designator), StringComparer.OrdinalIgnoreCase);
            // Current data uses the old connector names, so each incoming designator is mapped
            // back through removedAddedOldNames when an entry exists.
            var oldDesignators = designators.Select(name => removedAddedOldNames != null && removedAddedOldNames.TryGetValue(name, out var oldName) ? oldName : name).ToList();
            // Every wire or cable touching a replaced connector must itself be removed (current
            // side) or added (incoming side). Otherwise it would keep a route to an occurrence
            // that is about to be swapped.
            if (currentData.Wires.Any(wire => IsWireConnectedToReplacedConnector(wire, oldDesignators) &&
                !removedWires.Contains(wire.Designator)) ||
                incomingData.Wires.Any(wire => IsWireConnectedToReplacedConnector(wire, designators) &&
                    !addedWires.Contains(wire.Designator)) ||
                currentData.Cables.Any(cable => IsCableConnectedToReplacedConnector(cable, oldDesignators) &&
                    !removedCables.Contains(cable.Designator)) ||
                incomingData.Cables.Any(cable => IsCableConnectedToReplacedConnector(cable, designators) &&
                    !addedCables.Contains(cable.Designator)))
            {
                throw new InformationMessageException("Cannot replace these connectors in place while attached wires or cables retain their existing routes. Apply stopped before removing wires or connectors.");
            }

            // Snapshot of each connector's designator and id path, taken before any window
            // changes.
            var existingConnectors = cablingAssembly.Connectors
                .Select(connector => (Designator: connector.Designator, Ids: connector.ToArray())).ToList();
            // Only component features are kept, to match connector ids to assembly components
            // below.
            var assemblyFeatures = new AssemblyInspector(cablingAssembly).GetFeatures()
                .Where(feature => feature.FeatureType == (int)CreoApp.CreoHost.ProFeatureType.PRO_FEAT_COMPONENT)
                .Select(ProAssemblyComponent.FromFeature).ToList();
            // The DMS component name is passed to the part loader only when native MCAD models are
            // enabled; otherwise it is empty.
            var nativeContainerName = serverSettingsService.UseNativeMCADModels ? serverSettingsService.DMSComponentName : "";
            var harnessContext = ProWindow.ReadHarnessContext(cablingAssembly, topAssembly);
            // An existing harness window is reused only if it was read without error, has a
            // non-negative id, and is not the top window. If the top window could not be read, the
            // harness window still counts as distinct. Otherwise a new assembly window is created
            // for the cabling assembly.
            var targetWindow = harnessContext.HarnessWindowStatus == (int)CreoApp.CreoHost.ProError.PRO_TK_NO_ERROR &&
                harnessContext.HarnessWindow >= 0 &&
                (harnessContext.TopWindowStatus != (int)CreoApp.CreoHost.ProError.PRO_TK_NO_ERROR ||
                    harnessContext.HarnessWindow != harnessContext.TopWindow)
                    ? new ProWindow(harnessContext.HarnessWindow)
                    : ProWindow.Create(cablingAssembly.ModelName, ProModel.MdlType.PRO_ASSEMBLY);
            if (targetWindow == null || targetWindow.Id < 0)
            {
                throw new InformationMessageException("Cannot create an independent replacement window for '" + cablingAssembly.ModelName + "'.");
            }

            // The assembly is displayed and made active and current before the context is read
            // again. The check below only means something once the window switch has happened.
            cablingAssembly.Display();
            creoHostingService?.SetActiveAssembly(cablingAssembly);
            targetWindow.SetCurrent();
            targetWindow.Activate();
            var createdContext = ProWindow.ReadHarnessContext(cablingAssembly, topAssembly);
            // After activation, both windows must resolve and differ; a shared window stops the
            // apply.
            if (createdContext.HarnessWindowStatus != (int)CreoApp.CreoHost.ProError.PRO_TK_NO_ERROR ||
                createdContext.TopWindowStatus != (int)CreoApp.CreoHost.ProError.PRO_TK_NO_ERROR ||
                createdContext.HarnessWindow < 0 || createdContext.HarnessWindow == createdContext.TopWindow)
            {
                throw new InformationMessageException("Connector replacement requires an independent harness window. Apply stopped before wire removal.");
            }

            foreach (var designator in designators)
            {
                // Same old-name mapping as above, applied to one designator.
                var oldDesignator = removedAddedOldNames != null && removedAddedOldNames.TryGetValue(designator, out var oldName) ? oldName : designator;
                var matches = existingConnectors.Where(path => string.Equals(path.Designator, oldDesignator, StringComparison.OrdinalIgnoreCase)).ToList();
                // The old name must match exactly one connector, and its id path must have length
                // one, which is a direct occurrence in the cabling assembly.
                if (matches.Count != 1 || matches[0].Ids.Length != 1)
                {
                    throw new InformationMessageException("Cannot replace connector '" + designator + "': its direct physical occurrence is missing or ambiguous. Apply stopped before removing wires or connectors.");
                }

                // The component is the one whose model item id equals that single path id.
                var components = assemblyFeatures.Where(candidate => candidate.ModelItemId == matches[0].Ids[0]).ToList();
                if (components.Count != 1)
                {
                    throw new InformationMessageException("Cannot replace connector '" + designator + "': its component is missing or ambiguous. Apply stopped before removing wires or connectors.");
                }

                // Single throws if the incoming design has none or several connectors with this
                // designator.
                var incomingConnector = incomingData.Connectors.Single(item => string.Equals(item.Designator, designator, StringComparison.OrdinalIgnoreCase));
                // Endpoints to check come from the incoming wires plus the endpoint links derived
                // from each incoming cable.
                var incomingConnectedLinks = incomingData.Wires.Cast<HarnessLink>()
                    .Concat(incomingData.Cables.SelectMany(GetCableEndpointLinks));
                // Any endpoint on this connector whose pin ID is not in the new pin set, or whose
                // connector has no pins, stops the replacement.
                if (incomingConnectedLinks.Any(link =>
                        string.Equals(link.DesignatorFrom, designator, StringComparison.OrdinalIgnoreCase) &&
                        (incomingConnector.Pins == null || !incomingConnector.Pins.Any(pin => string.Equals(pin.ID, link.PinFrom, StringComparison.OrdinalIgnoreCase))) ||
                        string.Equals(link.DesignatorTo, designator, StringComparison.OrdinalIgnoreCase) &&
                        (incomingConnector.Pins == null || !incomingConnector.Pins.Any(pin => string.Equals(pin.ID, link.PinTo, StringComparison.OrdinalIgnoreCase)))))
                {
                    throw new InformationMessageException("Cannot replace connector '" + designator + "': an incoming wire endpoint is absent from its new pin set. Apply stopped before removing wires or connectors.");
                }
                if (!HasCanonicalNumberedReplacementPins(incomingConnector))
                {
                    throw new InformationMessageException("Cannot automatically replace connector '" + designator + "': its pin-to-port mapping is outside the supported numbered-pin replacement. Apply stopped before removing wires or connectors.");
                }
                // Loads the replacement part; location is used only to name the model in the
                // error.
                ProModel part = GetConnectorPartForCreo12Asm(incomingConnector, nativeContainerName, out var loadFailed, out var location, true, serverSettingCache, false);
                if (part == null || loadFailed)
                {
                    throw new InformationMessageException("Cannot load replacement model '" + location + "' for '" + designator + "'. Apply stopped before removing wires or connectors.");
                }
                var component = components[0];
                // A 4x4 identity matrix, so the prepared occurrence keeps the existing component's
                // placement.
                var identity = new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
                if (component.PrepareReplacementOccurrence(part.AsSolid(), identity, true, out var _) != (int)CreoApp.CreoHost.ProError.PRO_TK_NO_ERROR)
                {
                    throw new InformationMessageException("Cannot prepare connector replacement for '" + designator + "'.");
                }
                // Confirms that the old occurrence is still a connector carrying the expected old
                // designator. The ProConnector handle is disposed at the end of the using block.
                if (incomingConnector.Pins.Count > 0)
                {
                    using (var old = new ProConnector(cablingAssembly, new[] { matches[0].Ids[0] }))
                    {
                        if (old.IsConnectorCode() != 1 ||
                            !string.Equals(old.Designator, oldDesignator, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new InformationMessageException("Cannot replace connector '" + designator + "': the existing occurrence does not carry its expected designation.");
                        }
                    }
                }

                resources.Add(Tuple.Create(designator, component, part));
            }

            return resources;
        }

        /// <summary>
        /// True only when there are 1 to 10000 pins and their IDs are exactly "1" to "n", each used
        /// once. Each pin's CS must be empty or equal to its ID. Remove also catches duplicates:
        /// for IDs "1","1" the second Remove fails. Example: "1","2","3" with CS null,"2",""
        /// passes. "1","3" fails, because "3" is not in {"1","2"}.
        /// </summary>
        private static bool HasCanonicalNumberedReplacementPins(Connector connector)
        {
            if (connector?.Pins == null || connector.Pins.Count == 0 || connector.Pins.Count > 10000)
            {
                return false;
            }
            var expected = new HashSet<string>(Enumerable.Range(1, connector.Pins.Count)
                .Select(index => index.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            return connector.Pins.All(pin => pin != null && expected.Remove(pin.ID) &&
                (string.IsNullOrEmpty(pin.CS) || string.Equals(pin.CS, pin.ID, StringComparison.Ordinal))) &&
                expected.Count == 0;
        }
    }
}

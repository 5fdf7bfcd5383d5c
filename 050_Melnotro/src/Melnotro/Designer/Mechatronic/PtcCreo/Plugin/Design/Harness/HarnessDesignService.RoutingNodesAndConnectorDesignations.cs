/*
 * Builds and records harness routing data inside Creo. Routable connector nodes become ROUTE_NODE_
 * datum points on the harness, placed against its FRONT, RIGHT and TOP planes. Connector part
 * occurrences in the cabling assembly are matched to expected designators and stored in
 * connectorPathRegistry under several keys. Later steps work from registered entries obtained
 * through GetRegisteredConnectorEntries: they designate physical connectors and copy each
 * connector's parameters onto its occurrence, with a JSON index of the names written. Wire, cable,
 * connection point and bundle segment data are serialized as long string parameters on the harness
 * and on the cabling assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Creates local NPNs on UT_HARNESS for every routables connector node.
        /// </summary>
        /// <param name="routingAssembly">The newcreoasm assembly used for the coordinate transform.</param>
        /// <param name="planeAssembly">The assembly containing the datum planes.</param>
        /// <param name="harness">The harness receiving the datum points.</param>
        /// <param name="connectors">The Melnotro MCAD connector nodes.</param>
        /// <returns>A map from connector designator to harness NPN datum name.</returns>
        private Dictionary<string, string> AddNewCreoAsmNonPhysicalRoutingNodes( ProAssembly routingAssembly, ProAssembly planeAssembly, ProHarness harness, IEnumerable<Connector> connectors, ServerSettingsLazyCache serverSettingCache)
        {
            // Keyed by connector designator, ignoring case. A later connector whose designator
            // differs only in case, such as "j1" after "J1", overwrites the earlier entry.
            Dictionary<string, string> routingNodeDatumNamesByNodeId = new( StringComparer.OrdinalIgnoreCase);
            // Only Part and NodeElement connectors get routing nodes; every other connector type
            // is left out of both the datum creation and the returned map.
            List<Connector> routableNodes = connectors.Where( connector => connector.Type is ConnectorType.Part or ConnectorType.NodeElement).ToList();
            errorHandlingService.Logger.Info( $"[NonPhysicalRoutingNode] routableNodeCount={routableNodes.Count}, nodes=[{string.Join( ", ", routableNodes.Select( connector => $"{connector.Designator}:{connector.Type}"))}].");
            // With no routable nodes the method returns the empty map before it reads any planes
            // or builds the transform.
            if (!routableNodes.Any())
            {
                return routingNodeDatumNamesByNodeId;
            }
            // AdToCreo on this transform converts the connector X and Y values into the offsets
            // handed to PointFactory.
            GeometryTransformService geometryTransform = new( routingAssembly);
            AssemblyInspector planeInspector = new( planeAssembly);
            // Only datum features of the plane assembly are searched, so features of any other
            // type with a matching name cannot be picked up.
            List<ProFeature> datumFeatures = planeInspector.GetFeatures().Where( feature => feature.FeatureType == (int)ProFeatureType.PRO_FEAT_DATUM).ToList();
            ProFeature frontPlaneFeature = ResolveDatumPlaneFeature( datumFeatures, "FRONT", planeAssembly.ModelName);
            ProFeature rightPlaneFeature = ResolveDatumPlaneFeature( datumFeatures, "RIGHT", planeAssembly.ModelName);
            ProFeature topPlaneFeature = ResolveDatumPlaneFeature( datumFeatures, "TOP", planeAssembly.ModelName);
            // If any one of the three planes cannot be resolved, no point is created and the map
            // is returned still empty, because it is only filled inside the loop below.
            if (frontPlaneFeature == null || rightPlaneFeature == null || topPlaneFeature == null)
            {
                errorHandlingService.LogError( "Cannot create non-physical routing nodes because harness datum planes are missing.");
                return routingNodeDatumNamesByNodeId;
            }
            // First() throws InvalidOperationException if a resolved plane feature yields no
            // surface geometry item, so a plane feature without a surface stops the whole method.
            ProModelitem frontPlaneSurface = frontPlaneFeature.GetGeometryItems( ProType.PRO_SURFACE).First();
            ProModelitem rightPlaneSurface = rightPlaneFeature.GetGeometryItems( ProType.PRO_SURFACE).First();
            ProModelitem topPlaneSurface = topPlaneFeature.GetGeometryItems( ProType.PRO_SURFACE).First();
            // Seeding the set with the harness's existing datum point names makes a rerun reuse
            // points that already exist. Because names are added during the loop as well, a name
            // repeated within one call is created only once.
            HashSet<string> existingDatumNames = new( harness.DatumPoints.Select( datumPoint => datumPoint.ModelItemName), StringComparer.OrdinalIgnoreCase);
            double fallbackColumnX = 0;
            foreach (Connector? connector in routableNodes)
            {
                // For a designator such as "J1", the text passed to Naming.CorrectFeatureName is
                // "ROUTE_NODE_J1".
                string datumName = CreateNonPhysicalRoutingNodeDatumName( connector.Designator);
                // The map entry is recorded before the existence check, so callers also receive
                // names of datum points that were reused rather than created.
                routingNodeDatumNamesByNodeId[ connector.Designator] = datumName;
                // With the flag set to true, X and Y are taken from connector.Location. The column
                // branch, which starts at X = 0 with Y = 0 and moves 1000 further along X for each
                // node, runs only when the flag is false.
                bool useEcadLocation = true;
                double coordinateX = useEcadLocation ? connector.Location.X : fallbackColumnX;
                double coordinateY = useEcadLocation ? connector.Location.Y : 0;
                if (!useEcadLocation)
                {
                    fallbackColumnX += 1000;
                }
                if (!existingDatumNames.Contains( datumName))
                {
                    // The point is referenced to the three plane surfaces. The converted X and Y
                    // values are passed as its offsets, and the point is named with the datum name
                    // so later runs can find it through existingDatumNames.
                    PointFactory.CreatePoint( harness, frontPlaneSurface, rightPlaneSurface, topPlaneSurface, geometryTransform.AdToCreo( coordinateX), geometryTransform.AdToCreo( coordinateY), datumName);
                    existingDatumNames.Add( datumName);
                }
                errorHandlingService.Logger.Debug( $"[NonPhysicalRoutingNode] node='{connector.Designator}', type={connector.Type}, datum='{datumName}', " +
                                                   $"usedEcadLocation={useEcadLocation}.");
            }
            if (routingNodeDatumNamesByNodeId.Any())
            {
                errorHandlingService.Logger.Info( $"[NonPhysicalRoutingNode] created=[{string.Join( ", ", routingNodeDatumNamesByNodeId.Select( node => $"{node.Key}->{node.Value}"))}].");
            }
            return routingNodeDatumNamesByNodeId;
        }

        /// <summary>
        /// Creates the local datum name for a harness non-physical routing node.
        /// </summary>
        /// <param name="designator">The Melnotro MCAD node designator.</param>
        /// <returns>The Creo datum name.</returns>
        private static string CreateNonPhysicalRoutingNodeDatumName(string designator)
        {
            // The ROUTE_NODE_ prefix is the same text that IsNewCreoAsmRoutingNodeDatumName tests
            // for.
            return Naming.CorrectFeatureName( "ROUTE_NODE_" + designator);
        }

        /// <summary>
        /// Determines whether a harness feature belongs to the add-in's newcreoasm-only ROUTE_NODE split.
        /// </summary>
        /// <param name="datumName">The local Creo datum name.</param>
        /// <returns>True when the feature was created by newcreoasm for a non-physical routing node.</returns>
        private static bool IsNewCreoAsmRoutingNodeDatumName( string datumName)
        {
            // Null or empty names give false. The prefix test ignores case, so "route_node_J1" and
            // "ROUTE_NODE_J1" both give true.
            return !string.IsNullOrEmpty( datumName) && datumName.StartsWith( "ROUTE_NODE_", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Resolves a UT_HARNESS plane feature. Downstream Creo tooling may prefix the original ASM_ datum names.
        /// </summary>
        /// <param name="datumFeatures">Datum features discovered in UT_HARNESS.</param>
        /// <param name="canonicalName">Canonical Melnotro MCAD datum name without ASM_ prefix.</param>
        /// <param name="assemblyName">Active assembly name for diagnostics.</param>
        /// <returns>The resolved Creo datum feature, or null when neither canonical nor downstream-prefixed names exist.</returns>
        private ProFeature ResolveDatumPlaneFeature( IList<ProFeature> datumFeatures, string canonicalName, string assemblyName)
        {
            // The == comparison is ordinal and case sensitive. The canonical name is tried first,
            // so when both "FRONT" and "ASM_FRONT" exist, "FRONT" is returned.
            ProFeature? feature = datumFeatures.FirstOrDefault( f => f.ModelItemName == canonicalName);
            if (feature != null)
            {
                errorHandlingService.Logger.Debug( $"[ConnectionPoint] Requested plane='{canonicalName}', Resolved plane='{canonicalName}', Assembly='{assemblyName}'.");
                return feature;
            }
            // Only this single ASM_ prefix is tried as an alternative. For "TOP", the second
            // lookup is for "ASM_TOP".
            string prefixedName = $"ASM_{canonicalName}";
            feature = datumFeatures.FirstOrDefault( f => f.ModelItemName == prefixedName);
            if (feature != null)
            {
                errorHandlingService.Logger.Debug( $"[ConnectionPoint] Requested plane='{canonicalName}', Resolved plane='{prefixedName}', Assembly='{assemblyName}'.");
                return feature;
            }
            // A null return makes AddNewCreoAsmNonPhysicalRoutingNodes abandon point creation and
            // return its empty map.
            errorHandlingService.Logger.Error( $"[ConnectionPoint] Requested plane='{canonicalName}', not found as '{canonicalName}' or '{prefixedName}', Assembly='{assemblyName}'.");
            return null;
        }

        /// <summary>
        /// Accepts a path only when four checks all pass. The path must reference a part named
        /// expectedPhysicalModelName (ignoring case) and be owned by the cabling assembly. It must
        /// also have exactly one positive member id, and the cabling assembly must be the active
        /// assembly. For example, a path [12] owned by the active cabling assembly that references
        /// part "CONN_A" passes for "conn_a", while a two-level path such as [3,12] fails.
        /// </summary>
        private bool ValidateConnectorPath( ProConnector connectorPath, string expectedPhysicalModelName, ProAssembly cablingAssembly, bool logFailure = true)
        {
            int modelGetStatus = connectorPath.ModelGet( out ProModel referencedModel);
            ProModel owner = connectorPath.OwnerGet();
            ProAssembly activeAssembly = ProAssembly.ActiveAssembly();
            int[] members = connectorPath.ToArray();
            // A ModelGet status other than PRO_TK_NO_ERROR fails the check on its own. The
            // null-conditional handles a null referenced model.
            bool hasReferencedModel = modelGetStatus == (int)ProError.PRO_TK_NO_ERROR &&
                referencedModel?.ModelType == ProModel.MdlType.PRO_PART &&
                string.Equals( referencedModel.ModelName, expectedPhysicalModelName, StringComparison.OrdinalIgnoreCase);
            bool ownerIsCablingAssembly = owner != null && owner.Handle == cablingAssembly.Handle;
            bool hasPositiveMember = members.Length == 1 && members[ 0] > 0;
            bool activeAssemblyMatches = activeAssembly != null && activeAssembly.Handle == cablingAssembly.Handle;
            bool validPath = hasReferencedModel && ownerIsCablingAssembly && hasPositiveMember && activeAssemblyMatches;
            if (!validPath)
            {
                // Passing logFailure = false lets a caller test a path without writing an error to
                // the log; the result is false either way.
                if (logFailure)
                {
                    errorHandlingService.Logger.Error( $"[HarnessConnectorReference] Invalid connector path for '{expectedPhysicalModelName}'.");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans the cabling assembly's components for connector occurrences that match designators
        /// not yet in connectorPathRegistry. Each occurrence found is registered under three keys.
        /// Occurrence ids in excludedOccurrenceIds are skipped.
        /// </summary>
        private void RegisterExistingNewCreoAsmConnectorPaths( ProAssembly cablingAssembly, IEnumerable<Connector> connectors, ISet<int> excludedOccurrenceIds = null)
        {
            if (cablingAssembly == null || connectors == null)
            {
                return;
            }

            // Designators that are empty or already registered are dropped, so repeated calls only
            // look for connectors that are still missing.
            List<string> expectedDesignators = connectors.Select( connector => connector.Designator)
                                                         .Where( designator => !string.IsNullOrEmpty( designator) && !connectorPathRegistry.ContainsKey( designator))
                                                         .ToList();
            // When every designator is already registered, the assembly is not scanned at all.
            if (!expectedDesignators.Any())
            {
                return;
            }

            HashSet<string> expectedDesignatorSet = new( expectedDesignators, StringComparer.OrdinalIgnoreCase);
            AssemblyInspector cablingInspector = new( cablingAssembly);
            // Only component features are converted to ProAssemblyComponent; the null check below
            // covers a conversion that yields null.
            foreach (ProAssemblyComponent component in cablingInspector.GetFeatures()
                                                                       .Where( feature => feature.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT)
                                                                       .Select( ProAssemblyComponent.FromFeature))
            {
                // Because && binds tighter than ||, a component is skipped when it is null, or
                // when an exclusion set is given and that set contains its id.
                if (component == null || excludedOccurrenceIds != null && excludedOccurrenceIds.Contains( component.ModelItemId))
                {
                    continue;
                }
                ProModel model = component.ComponentModel;
                // Subassemblies and other non-part models are skipped, matching the part-only rule
                // in ValidateConnectorPath.
                if (model?.ModelType != ProModel.MdlType.PRO_PART)
                {
                    continue;
                }
                // A one-member path rooted at the cabling assembly, the same shape that
                // ValidateConnectorPath requires.
                ProConnector connectorPath = new( cablingAssembly, new[] { component.ModelItemId});
                string designator = ResolveNewCreoAsmConnectorReferenceDesignator( component, connectorPath, expectedDesignatorSet);
                if (string.IsNullOrEmpty( designator))
                {
                    continue;
                }
                ConnectorPathEntry entry = new()
                {
                    ReferenceDesignator = designator,
                    PhysicalModelName = model.ModelName,
                    RootAssemblyName = cablingAssembly.ModelName,
                    ComponentId = component.ModelItemId,
                    MemberIds = connectorPath.ToArray(),
                    ConnectorPath = connectorPath
                };
                // The physical model name key is set only by the first occurrence of that part.
                // The designator key and the composite key are overwritten by later matches. For
                // component 12 with members [12], the composite key is "12:12".
                if (!connectorPathRegistry.ContainsKey( entry.PhysicalModelName))
                {
                    connectorPathRegistry[ entry.PhysicalModelName] = entry;
                }
                connectorPathRegistry[ entry.ReferenceDesignator] = entry;
                connectorPathRegistry[ $"{entry.ComponentId}:{string.Join( ",", entry.MemberIds)}"] = entry;
            }
        }

        private static string ResolveNewCreoAsmConnectorReferenceDesignator( ProAssemblyComponent component, ProConnector connectorPath, ISet<string> expectedDesignators)
        {
            if (component == null || expectedDesignators == null)
            {
                return null;
            }
            // Candidates are tested in the order they are yielded, and the first one found in the
            // expected set wins.
            foreach (string candidate in NewCreoAsmConnectorReferenceDesignatorCandidates( component, connectorPath))
            {
                if (expectedDesignators.Contains( candidate))
                {
                    return candidate;
                }
            }
            return null;
        }

        /// <summary>
        /// The iterator is lazy, so once the resolver finds a match, the remaining property reads
        /// are skipped. The order is: the occurrence name, then the connector designator, then
        /// MelnotroMCAD_Component, the ref-des parameter and the designation parameter, each read
        /// first as a short and then as a long string.
        /// </summary>
        private static IEnumerable<string> NewCreoAsmConnectorReferenceDesignatorCandidates( ProAssemblyComponent component, ProConnector connectorPath)
        {
            yield return component.ModelItemName;
            yield return connectorPath?.Designator;
            yield return DocumentProperties.GetStringProperty( component, "MelnotroMCAD_Component");
            yield return DocumentProperties.GetLongStringProperty( component, "MelnotroMCAD_Component");
            yield return DocumentProperties.GetStringProperty( component, NewCreoAsmEcadRefDesParameterName);
            yield return DocumentProperties.GetLongStringProperty( component, NewCreoAsmEcadRefDesParameterName);
            yield return DocumentProperties.GetStringProperty( component, NewCreoAsmDesignationParameterName);
            yield return DocumentProperties.GetLongStringProperty( component, NewCreoAsmDesignationParameterName);
        }

        private static void WriteNewCreoAsmConnectorOccurrenceDesignator( ProAssemblyComponent component, string designator)
        {
            // A null component or an empty designator writes nothing.
            if (component == null || string.IsNullOrEmpty( designator))
            {
                return;
            }

            // MelnotroMCAD_Component is written as a short string, while the ref-des parameter is
            // written as a long string. Both forms are read back as candidates.
            DocumentProperties.SetStringProperty( component, "MelnotroMCAD_Component", designator);
            DocumentProperties.SetLongStringProperty( component, NewCreoAsmEcadRefDesParameterName, designator);
        }

        private void ApplyNewCreoAsmPhysicalConnectorDesignations( ProAssembly cablingAssembly, IEnumerable<Connector> connectors)
        {
            if (cablingAssembly == null || connectors == null)
            {
                return;
            }

            // Only registered entries for the reference designators chosen by
            // GetNewCreoAsmCablingComponentRefDes are processed; connectors that were never
            // registered are not designated here.
            List<ConnectorPathEntry> registeredEntries = GetRegisteredConnectorEntries( GetNewCreoAsmCablingComponentRefDes( connectors));
            int designated = 0;
            foreach (ConnectorPathEntry entry in registeredEntries)
            {
                // An entry counts as already done only when IsConnectorCode returns 1 and its
                // current designator equals the reference designator, ignoring case. In every
                // other case it is designated again.
                int designatorCode = entry.ConnectorPath.IsConnectorCode();
                string existingDesignator = entry.ConnectorPath.Designator;
                if (designatorCode == 1 && string.Equals( existingDesignator, entry.ReferenceDesignator, StringComparison.OrdinalIgnoreCase))
                {
                    designated++;
                    errorHandlingService.Logger.Debug( $"[HarnessConnectorReference] physical connector already designated: " +
                                                       $"refDes='{entry.ReferenceDesignator}', physical='{entry.PhysicalModelName}', path=[{string.Join( ",", entry.MemberIds ?? Array.Empty<int>())}].");
                    continue;
                }
                // If this call throws, the loop stops and the summary line below is not logged.
                DesignatePhysicalConnectorImmediately( entry, cablingAssembly);
                designated++;
                errorHandlingService.Logger.Debug( $"[HarnessConnectorReference] physical connector designated: " +
                                                   $"refDes='{entry.ReferenceDesignator}', physical='{entry.PhysicalModelName}', path=[{string.Join( ",", entry.MemberIds ?? Array.Empty<int>())}].");
            }
            errorHandlingService.Logger.Info( $"[ConnectorDesignation] total={registeredEntries.Count}, designated={designated}, failed={Math.Max( 0, registeredEntries.Count - designated)}");
        }

        private void WriteNewCreoAsmConnectorState( HarnessAssemblyContext harnessAssemblyContext, IEnumerable<Connector> connectors)
        {
            if (harnessAssemblyContext == null || connectors == null)
            {
                return;
            }

            // The input is materialized once because it is enumerated twice below.
            List<Connector> sourceConnectors = connectors.ToList();
            List<ConnectorPathEntry> registeredEntries = GetRegisteredConnectorEntries( GetPhysicalConnectorRefDes( sourceConnectors));
            // Duplicate designators that differ only in case collapse to the first connector in
            // input order; connectors with an empty designator are dropped.
            Dictionary<string, Connector> connectorsByDesignator = sourceConnectors
                                                                     .Where( connector => !string.IsNullOrEmpty( connector.Designator))
                                                                     .GroupBy( connector => connector.Designator, StringComparer.OrdinalIgnoreCase)
                                                                     .ToDictionary( group => group.Key, group => group.First(), StringComparer.OrdinalIgnoreCase);
            int connectorsWritten = 0;
            int mappingsPreserved = 0;
            foreach (ConnectorPathEntry entry in registeredEntries)
            {
                // Registered entries with no source connector of the same designator are skipped,
                // and they are not counted.
                if (!connectorsByDesignator.TryGetValue( entry.ReferenceDesignator, out Connector connector))
                {
                    continue;
                }
                // The mapping check only feeds the mappingsPreserved count in the log.
                if (IsNewCreoAsmCablingDataMapped( harnessAssemblyContext.CablingAssembly, entry.ConnectorPath))
                {
                    mappingsPreserved++;
                }
                // If the context cannot find a component for the path, nothing is written and
                // connectorsWritten is not increased.
                ProAssemblyComponent component = harnessAssemblyContext.FindComponent( entry.ConnectorPath);
                if (component != null)
                {
                    WriteConnectorOccurrenceParameters( component, connector.Parameters);
                    connectorsWritten++;
                }
            }
            errorHandlingService.Logger.Info( $"[StateSync] connectorsWritten={connectorsWritten}, wiresWritten=0, segmentsWritten=0, mappingsPreserved={mappingsPreserved}");
            errorHandlingService.Logger.Info( $"[StateSync] skippedMappedConnectors={mappingsPreserved}");
        }

        /// <summary>
        /// Writes each parameter as an upper-cased long string property and then stores a JSON list
        /// of the names written. ReadNewCreoAsmConnectorOccurrenceParameters later uses that list
        /// to read the values back. If the two helpers leave them unchanged, ("Color", "red") is
        /// stored as COLOR = RED.
        /// </summary>
        private static void WriteConnectorOccurrenceParameters( ProAssemblyComponent component, IEnumerable<Tuple<string, string>> parameters)
        {
            if (component == null || parameters == null)
            {
                return;
            }
            List<string> syncedParameterNames = new();
            foreach (Tuple<string, string> parameter in parameters)
            {
                // A name that corrects to null or empty is skipped, and it is left out of the
                // stored name list.
                string parameterName = ChangeDetectionHelper.CorrectNameForCreo( parameter.Item1)?.ToUpper();
                if (string.IsNullOrEmpty( parameterName))
                {
                    continue;
                }
                // A null corrected value is stored as an empty string, so the property is still
                // written and the name is still indexed.
                string parameterValue = ChangeDetectionHelper.CorrectValueCreo( parameter.Item2)?.ToUpper() ?? string.Empty;
                DocumentProperties.SetLongStringProperty( component, parameterName, parameterValue);
                syncedParameterNames.Add( parameterName);
            }
            // The index is written even when no parameter was synced. It then holds an empty list,
            // and reading it back reports that no parameters were synced.
            DocumentProperties.SetLongStringProperty( component, NewCreoAsmConnectorStateParameterNames, JsonConvertWrapper.SerializeObject( syncedParameterNames.Distinct( StringComparer.OrdinalIgnoreCase).ToList()));
        }

        /// <summary>
        /// Returns true whenever the stored index lists any names, even if every value is empty.
        /// Only non-empty values overwrite entries in connector.Parameters; other entries are left
        /// as they are.
        /// </summary>
        private static bool ReadNewCreoAsmConnectorOccurrenceParameters( ProAssemblyComponent component, Connector connector)
        {
            if (component == null || connector == null)
            {
                return false;
            }
            IReadOnlyList<string> syncedParameterNames = GetSyncedNewCreoAsmConnectorParameterNames( component);
            foreach (string parameterName in syncedParameterNames)
            {
                string parameterValue = DocumentProperties.GetLongStringProperty( component, parameterName);
                if (!string.IsNullOrEmpty( parameterValue))
                {
                    connector.Parameters[ parameterName] = parameterValue;
                }
            }
            return syncedParameterNames.Any();
        }

        private static IReadOnlyList<string> GetSyncedNewCreoAsmConnectorParameterNames( ProAssemblyComponent component)
        {
            // A missing or empty index gives an empty list, and so does JSON that deserializes to
            // null. Blank names are removed, and names that differ only in case are kept once.
            string serialized = DocumentProperties.GetLongStringProperty( component, NewCreoAsmConnectorStateParameterNames);
            if (string.IsNullOrEmpty( serialized))
            {
                return Array.Empty<string>();
            }
            return (JsonConvertWrapper.DeserializeObject<List<string>>( serialized) ?? new List<string>())
                   .Where( parameterName => !string.IsNullOrEmpty( parameterName))
                   .Distinct( StringComparer.OrdinalIgnoreCase)
                   .ToList();
        }

        /// <summary>
        /// Serializes the design's wires, cables, connection points and bundle segments as JSON,
        /// one long string property each.
        /// </summary>
        private void WriteNewCreoAsmWireSegmentState( HarnessAssemblyContext harnessAssemblyContext, IHarnessDesign design)
        {
            if (harnessAssemblyContext?.Harness == null || design == null)
            {
                return;
            }

            List<NewCreoAsmWireState> wireStates = BuildNewCreoAsmWireStates( design).ToList();
            // Each cable gets a new state object with cloned parameters. A null Cables collection
            // gives an empty list, so "[]" is stored rather than null.
            List<NewCreoAsmCableState> cables = design.Cables?.Select( cable => new NewCreoAsmCableState
                                                                    {
                                                                        Designator = cable.Designator,
                                                                        Type = cable.Type,
                                                                        Parameters = CloneParameters( cable.Parameters)
                                                                    })
                                                        .ToList() ?? new List<NewCreoAsmCableState>();
            List<ConnectionPoint> connectionPoints = design.ConnectionPoints ?? new List<ConnectionPoint>();
            // ToList copies the segments, so the logged count matches what was serialized.
            List<BundleSegment> bundleSegments = ( design.BundleSegments ?? new List<BundleSegment>()).ToList();
            string serializedWireStates = JsonConvertWrapper.SerializeObject( wireStates);
            string serializedCables = JsonConvertWrapper.SerializeObject( cables);
            string serializedConnectionPoints = JsonConvertWrapper.SerializeObject( connectionPoints);
            string serializedBundleSegments = JsonConvertWrapper.SerializeObject( bundleSegments);

            // The same four strings are written to the harness and, when present, to the cabling
            // assembly, so either model carries the state.
            DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.Harness, NewCreoAsmWireStateStorage, serializedWireStates);
            DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.Harness, NewCreoAsmCableStateStorage, serializedCables);
            DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.Harness, "MelnotroMCAD_ConnectionPoints", serializedConnectionPoints);
            DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.Harness, "MelnotroMCAD_BundleSegments", serializedBundleSegments);
            if (harnessAssemblyContext.CablingAssembly != null)
            {
                DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.CablingAssembly, NewCreoAsmWireStateStorage, serializedWireStates);
                DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.CablingAssembly, NewCreoAsmCableStateStorage, serializedCables);
                DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.CablingAssembly, "MelnotroMCAD_ConnectionPoints", serializedConnectionPoints);
                DocumentProperties.SetModelLongStringProperty( harnessAssemblyContext.CablingAssembly, "MelnotroMCAD_BundleSegments", serializedBundleSegments);
            }

            errorHandlingService.Logger.Info( $"[WireStateSync] wiresWritten={wireStates.Count}, wiresMatched=0, connectivityMatched=0");
            errorHandlingService.Logger.Info( $"[SegmentStateSync] segmentsWritten={bundleSegments.Count}, segmentsMatched=0, lengthAssociationsMatched=0");
        }
    }
}

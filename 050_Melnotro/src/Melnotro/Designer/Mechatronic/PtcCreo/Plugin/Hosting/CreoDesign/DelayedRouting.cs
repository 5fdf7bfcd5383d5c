/*
 * Checks that wires touched by a connector replacement are routed to the new connectors before
 * save and final association. CaptureReplacementPhysicalRoute returns a callback that records each
 * wire's cable and the from/to endpoints seen at routing time in the shared
 * DelayedChangesApplicationContext. HasReplacementPhysicalEndpoints later re-reads those endpoints
 * from the cabling assembly and compares them with the records. The two state validators turn the
 * per-wire results into an exception that names every required wire not both routed and validated.
 * ValidateReplacementPhysicalRetirement then walks each cable's connector locations to make sure
 * no reference still points at an old connector occurrence.
 */
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.XPath;
using NLog;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;

public static partial class DelayedRouting
{
	private const bool AllowReuseLocation = true;

	private static DelayedChangesApplicationContext postMappingFinalizeContext;

	/// <summary>
	/// Native release of a cable location array; ReleaseReplacementLocationArray treats any nonzero
	/// return as a failure.
	/// </summary>
	[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProArrayWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
	private static extern int FreeReplacementLocationArray(ref IntPtr array);

	[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProConnectorWrapper_TwistStructureRead", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
	private static extern int ReadTwistStructureNative(IntPtr assembly, IntPtr cable, StringBuilder output, int capacity);

	/// <summary>
	/// True only when every array is non-null, the expected from and to paths are non-empty, both
	/// flags hold, and each observed array equals its expected one element by element. From and to
	/// must also differ unless sameConnector is set: from [5,7] and to [5,7] give false without
	/// sameConnector and true with it. An empty expectedHarnessIds is accepted, but then harnessIds
	/// must be empty too.
	/// </summary>
	internal static bool ReplacementPathInvariantMatches(int[] expectedHarnessIds, int[] expectedFromIds, int[] expectedToIds, int[] harnessIds, int[] fromIds, int[] toIds, bool sameConnector, bool rootsMatch, bool storageIndependent)
	{
		return expectedHarnessIds != null && expectedFromIds != null && expectedFromIds.Length != 0 && expectedToIds != null && expectedToIds.Length != 0 && harnessIds != null && fromIds != null && toIds != null && rootsMatch && storageIndependent && harnessIds.SequenceEqual(expectedHarnessIds) && fromIds.SequenceEqual(expectedFromIds) && toIds.SequenceEqual(expectedToIds) && (sameConnector || !fromIds.SequenceEqual(toIds));
	}

	/// <summary>
	/// A null selection gives a null endpoint. A partial selection still gives an endpoint, with
	/// zero handles, item id -1 and PRO_TYPE_UNUSED as defaults, so it fails the later match
	/// checks. All values are read before the path and item are disposed.
	/// </summary>
	private static ReplacementRoutingEndpoint ReadReplacementRoutingEndpoint(ProSelection selection)
	{
		if (selection == null)
		{
			return null;
		}
		using ProAsmcomppath asmcomppath = selection.Asmcomppath;
		using ProModelitem modelItem = selection.ModelItem;
		return new ReplacementRoutingEndpoint
		{
			RootHandle = asmcomppath?.OwnerGet()?.Handle ?? IntPtr.Zero,
			ModelHandle = modelItem?.Owner?.Handle ?? IntPtr.Zero,
			ModelName = modelItem?.Owner?.ModelName,
			MemberIds = asmcomppath?.ToArray(),
			ItemId = (modelItem?.ModelItemId ?? (-1)),
			ItemType = (modelItem?.ModelItemType ?? ProType.PRO_TYPE_UNUSED),
			CoordinateName = modelItem?.ModelItemName,
			Verified = selection.Verify()
		};
	}

	/// <summary>
	/// Both endpoints must be verified coordinate-system items with the same non-negative item id
	/// and the same model name, ignoring case, and both component paths must equal expectedIds.
	/// Only the current endpoint's root and model handles are tested. A null coordinate name counts
	/// as empty and therefore fails the name match.
	/// </summary>
	private static bool ReplacementRoutingEndpointMatches(ReplacementRoutingEndpoint observed, ReplacementRoutingEndpoint current, IntPtr expectedRoot, int[] expectedIds, string expectedCoordinate)
	{
		return observed != null && current != null && observed.Verified && current.Verified && expectedRoot != IntPtr.Zero && expectedIds != null && expectedIds.Length != 0 && !string.IsNullOrEmpty(expectedCoordinate) && current.RootHandle == expectedRoot && observed.MemberIds != null && current.MemberIds != null && observed.MemberIds.SequenceEqual(expectedIds) && current.MemberIds.SequenceEqual(expectedIds) && current.ModelHandle != IntPtr.Zero && !string.IsNullOrEmpty(observed.ModelName) && string.Equals(observed.ModelName, current.ModelName, StringComparison.OrdinalIgnoreCase) && observed.ItemType == ProType.PRO_CSYS && current.ItemType == ProType.PRO_CSYS && observed.ItemId >= 0 && observed.ItemId == current.ItemId && CoordinateSystemNameMatches(observed.CoordinateName ?? string.Empty, expectedCoordinate) && CoordinateSystemNameMatches(current.CoordinateName ?? string.Empty, expectedCoordinate);
	}

	/// <summary>
	/// Returns null when the context is not a replacement routing context or the wire is not one of
	/// the replaced-connector wires, ignoring case. Otherwise it returns a callback that stores the
	/// route under the wire's designator.
	/// </summary>
	private static Action<ProCable, ReplacementRoutingEndpoint, ReplacementRoutingEndpoint> CaptureReplacementPhysicalRoute(DelayedChangesApplicationContext context, Wire wire)
	{
		if (!IsReplacementRoutingContext(context) || !context.ReplacedConnectorWireDesignators.Contains(wire.Designator, StringComparer.OrdinalIgnoreCase))
		{
			return null;
		}
		return delegate(ProCable cable, ReplacementRoutingEndpoint from, ReplacementRoutingEndpoint to)
		{
			// The route map is created on first use with case-insensitive keys.
			if (context.ReplacementPhysicalRoutes == null)
			{
				context.ReplacementPhysicalRoutes = new Dictionary<string, ReplacementPhysicalRoute>(StringComparer.OrdinalIgnoreCase);
			}
			// A later call for the same designator overwrites the earlier route. The cable is
			// identified by owner model name plus item id so that HasReplacementPhysicalEndpoints
			// can confirm it is the same cable.
			context.ReplacementPhysicalRoutes[wire.Designator] = new ReplacementPhysicalRoute
			{
				CableOwnerName = cable.Owner.ModelName,
				CableId = cable.ModelItemId,
				From = from,
				To = to
			};
		};
	}

	/// <summary>
	/// True only when a route was captured for this wire on this same cable and both endpoints,
	/// re-read now, still match what was captured.
	/// </summary>
	private static bool HasReplacementPhysicalEndpoints(DelayedChangesApplicationContext context, Wire wire, ProCable cable)
	{
		ReplacementPhysicalRoute replacementPhysicalRoute;
		if (context.ReplacementPhysicalRoutes == null || !context.ReplacementPhysicalRoutes.TryGetValue(wire.Designator, out replacementPhysicalRoute) || !string.Equals(replacementPhysicalRoute.CableOwnerName, cable.Owner.ModelName, StringComparison.OrdinalIgnoreCase) || replacementPhysicalRoute.CableId != cable.ModelItemId || context.PhysicalConnectorPathIds == null || context.PhysicalConnectorPaths == null)
		{
			return false;
		}
		// Index 0 is the from end and index 1 the to end in all three parallel arrays.
		string[] endpointDesignators = new string[2] { wire.DesignatorFrom, wire.DesignatorTo };
		string[] endpointPins = new string[2] { wire.PinFrom, wire.PinTo };
		ReplacementRoutingEndpoint[] capturedEndpoints = new ReplacementRoutingEndpoint[2] { replacementPhysicalRoute.From, replacementPhysicalRoute.To };
		for (int i = 0; i < endpointDesignators.Length; i++)
		{
			// An endpoint fails when its connector path is missing or empty, or when that path
			// still contains the old occurrence id recorded for the designator, meaning it still
			// resolves to the replaced component.
			if (!context.PhysicalConnectorPathIds.TryGetValue(endpointDesignators[i], out var connectorPathIds) || connectorPathIds == null || connectorPathIds.Length == 0 || (context.ReplacementOldOccurrenceIds != null && context.ReplacementOldOccurrenceIds.TryGetValue(endpointDesignators[i], out var oldOccurrenceId) && connectorPathIds.Contains(oldOccurrenceId)))
			{
				return false;
			}
			// SingleOrDefault throws when two incoming connectors or pins match ignoring case, and
			// yields null when none does.
			Connector connector = context.IncomingData.Connectors.SingleOrDefault((Connector connector) => string.Equals(connector.Designator, endpointDesignators[i], StringComparison.OrdinalIgnoreCase));
			string coordinateName = connector?.Pins.SingleOrDefault((Pin pin) => string.Equals(pin.ID, endpointPins[i], StringComparison.OrdinalIgnoreCase))?.CS;
			// The path-id lookup above uses the incoming designator, while connector resolution
			// and selection use the remapped name.
			string designatorName = RemapConnectorName(endpointDesignators[i], context.ConnectorNameMap);
			ProConnector targetConnector = ResolveConnector(designatorName, context.PhysicalConnectorPaths.Values, context.PhysicalConnectorPaths);
			if (targetConnector == null || string.IsNullOrEmpty(coordinateName))
			{
				return false;
			}
			using ProSelection selection = ResolveConnectorSelectionForCoordinateSystem(context.CablingAssembly, designatorName, coordinateName, targetConnector, wire.Designator, (i == 0) ? "FROM_READBACK" : "TO_READBACK");
			// The cabling assembly handle is the root that the current endpoint must sit under.
			if (!ReplacementRoutingEndpointMatches(capturedEndpoints[i], ReadReplacementRoutingEndpoint(selection), context.CablingAssembly.Handle, connectorPathIds, coordinateName))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// For each replaced wire, exactly one incoming wire and exactly one harness cable with the
	/// remapped name are required. If either is missing or ambiguous, the wire is skipped, never
	/// validated, and so reported as unrestored. Example: required [W1,W2], routed [W1,W2],
	/// validated [W1] throws and names W2.
	/// </summary>
	private static void ValidateReplacementPhysicalState(DelayedChangesApplicationContext context, ProHarness harness, IEnumerable<string> routedWires, bool requireHealthyCdo = true)
	{
		if (requireHealthyCdo)
		{
			Creo12ConnectorDesignator.RequireHealthyCdo(context.CablingAssembly);
		}
		List<ProCable> harnessCables = harness.Cables;
		List<string> validatedWires = new List<string>();
		foreach (string wireDesignator in context.ReplacedConnectorWireDesignators)
		{
			List<Wire> incomingWires = context.IncomingData.Wires.Where((Wire candidate) => string.Equals(candidate.Designator, wireDesignator, StringComparison.OrdinalIgnoreCase)).ToList();
			// Cable names are compared with the remapped designator, not the incoming one.
			List<ProCable> matchingCables = harnessCables.Where((ProCable cable) => string.Equals(cable.Name, RemapObjectName(wireDesignator, context.ObjectNameMap), StringComparison.OrdinalIgnoreCase)).ToList();
			if (incomingWires.Count != 1 || matchingCables.Count != 1)
			{
				continue;
			}
			Wire wire = incomingWires[0];
			bool hasReplacementOrigin = HasReplacementPhysicalEndpoints(context, wire, matchingCables[0]);
			if (Creo12ConnectorDesignator.HasValidPhysicalRoutedCable(matchingCables[0], hasReplacementOrigin))
			{
				validatedWires.Add(wireDesignator);
			}
		}
		List<string> unrestoredReplacementWires = GetUnrestoredReplacementWires(context.ReplacedConnectorWireDesignators, routedWires, validatedWires);
		if (unrestoredReplacementWires.Count > 0)
		{
			throw new InformationMessageException("Connector replacement physical route preparation is incomplete: [" + string.Join(",", unrestoredReplacementWires) + "]. Save and final association were stopped.");
		}
	}

	/// <summary>
	/// Throws before touching the model unless routing was verified and old occurrence ids exist.
	/// It then reacquires the context and checks only the first harness. The physical-state check
	/// is re-run without the CDO health requirement before every cable's connector locations are
	/// scanned.
	/// </summary>
	internal static void ValidateReplacementPhysicalRetirement(DelayedChangesApplicationContext context)
	{
		if (!IsReplacementRoutingContext(context) || !context.ReplacementPhysicalRoutingVerified || context.ReplacementOldOccurrenceIds == null || context.ReplacementOldOccurrenceIds.Count == 0)
		{
			throw new InformationMessageException("Cannot verify the replacement connectors and their wire routes.");
		}
		ReacquireReplacementContext(context);
		ProHarness proHarness = context.CablingAssembly.Harnesses.FirstOrDefault();
		if (proHarness == null)
		{
			throw new InformationMessageException("Cannot find the harness for the connector replacement.");
		}
		ValidateReplacementPhysicalState(context, proHarness, context.ReplacedConnectorWireDesignators, requireHealthyCdo: false);
		HashSet<int> oldIds = new HashSet<int>(context.ReplacementOldOccurrenceIds.Values);
		// Despite its name, this set holds location item ids, so a location shared by several
		// cables is validated once.
		HashSet<int> traversedCables = new HashSet<int>();
		foreach (ProCable cable in proHarness.Cables)
		{
			ProCableLocations locations = cable.Locations;
			// The finally block frees the native location array even when validation throws. If
			// the release itself fails there, its exception replaces the original one.
			try
			{
				if (locations == null)
				{
					throw new InformationMessageException("Cannot read the route for cable '" + cable.Name + "'.");
				}
				for (int i = 0; i < locations.Count; i++)
				{
					// Only connector-type locations are checked; other location kinds are ignored.
					if (locations.GetType(i) == ProCablelocationType.PRO_LOC_CONNECTOR)
					{
						ProModelitem location = locations.GetProModelitem(i);
						if (traversedCables.Add(location.ModelItemId))
						{
							ValidateReplacementPhysicalLocation(context, location, cable.Name, oldIds);
						}
					}
				}
			}
			finally
			{
				ReleaseReplacementLocationArray(locations);
			}
		}
	}

	/// <summary>
	/// A null locations object or a zero handle needs no release; a nonzero native status throws.
	/// </summary>
	private static void ReleaseReplacementLocationArray(ProCableLocations locations)
	{
		IntPtr locationArray = locations?.Handle ?? IntPtr.Zero;
		if (!(locationArray == IntPtr.Zero) && FreeReplacementLocationArray(ref locationArray) != 0)
		{
			throw new InformationMessageException("Cannot complete the connector location check.");
		}
	}

	/// <summary>
	/// Extracts the element tree of the location's feature and walks references, children and
	/// element arrays recursively. Exceptions inside the callbacks are stored rather than thrown,
	/// so the walk continues and only the last failure is kept. Any failure, or finding no
	/// component reference at all, then throws the generic message below; this also replaces the
	/// more specific old-connector message.
	/// </summary>
	private static void ValidateReplacementPhysicalLocation(DelayedChangesApplicationContext context, ProModelitem item, string cableName, ISet<int> oldIds)
	{
		using ProElement e = new ProFeature(item.Owner.Handle, ProType.PRO_FEATURE, item.ModelItemId).ElemtreeExtract(out var errorStatus);
		if (e == null || errorStatus != 0)
		{
			throw new InformationMessageException("Cannot verify the route for cable '" + cableName + "'.");
		}
		Exception failure = null;
		int physicalReferences = 0;
		// Keyed by native element handle so that a shared element is visited once and cycles end.
		HashSet<nint> visited = new HashSet<nint>();
		// Declared first and then assigned so the delegate can call itself for children.
		Action<ProElement> visit = null;
		visit = delegate(ProElement element)
		{
			try
			{
				if (visited.Add(element.Handle))
				{
					element.ForeachElementReference(delegate(ProReference reference)
					{
						try
						{
							using ProSelection proSelection = reference.ToSelection();
							if (proSelection == null || proSelection.Handle == IntPtr.Zero || !proSelection.Verify())
							{
								throw new InformationMessageException("Physical location reference selection is unavailable.");
							}
							using ProAsmcomppath proAsmcomppath = proSelection.Asmcomppath;
							int[] referencePathIds = proAsmcomppath?.ToArray();
							ProModel proModel = proAsmcomppath?.OwnerGet();
							if (referencePathIds == null || proModel == null)
							{
								throw new InformationMessageException("Physical location component path is unavailable.");
							}
							// An empty path refers to the root model itself and is neither counted
							// nor checked.
							if (referencePathIds.Length != 0)
							{
								int connectorComponentId;
								// Under the cabling assembly, the first path id is the connector
								// component. Under the top assembly, the path must start with the
								// harness component path, and the next id is the component.
								// Example: harness [12,40] and reference [12,40,77,3] give 77.
								if (proModel.Handle == context.CablingAssembly.Handle)
								{
									connectorComponentId = referencePathIds[0];
								}
								else
								{
									int[] harnessPathIds = context.HarnessComponentPath?.ToArray();
									if (proModel.Handle != context.TopAssembly.Handle || harnessPathIds == null || referencePathIds.Length <= harnessPathIds.Length || !referencePathIds.Take(harnessPathIds.Length).SequenceEqual(harnessPathIds))
									{
										throw new InformationMessageException("Physical location reference has an unrecognized assembly root.");
									}
									connectorComponentId = referencePathIds[harnessPathIds.Length];
								}
								// A reference is counted before the old-id check, so even a
								// rejected reference makes the count non-zero.
								physicalReferences++;
								if (oldIds.Contains(connectorComponentId))
								{
									throw new InformationMessageException("Cable '" + cableName + "' still references a previous connector.");
								}
							}
						}
						catch (Exception ex)
						{
							failure = ex;
						}
					});
					element.ForeachChild(delegate(ProElement child)
					{
						visit(child);
					});
					element.ForeachElementArray(delegate(ProElement child)
					{
						visit(child);
					});
				}
			}
			catch (Exception ex)
			{
				failure = ex;
			}
		};
		visit(e);
		if (failure != null || physicalReferences == 0)
		{
			throw new InformationMessageException("Cannot verify the connector locations for cable '" + cableName + "'.");
		}
	}

	/// <summary>
	/// Same per-wire scan as ValidateReplacementPhysicalState, but the healthy-CDO check is always
	/// done and the pre-association cable test is used.
	/// </summary>
	private static void ValidateReplacementPreAssociationState(DelayedChangesApplicationContext context, ProHarness harness, IEnumerable<string> routedWires)
	{
		Creo12ConnectorDesignator.RequireHealthyCdo(context.CablingAssembly);
		List<ProCable> harnessCables = harness.Cables;
		List<string> validatedWires = new List<string>();
		foreach (string wireDesignator in context.ReplacedConnectorWireDesignators)
		{
			List<Wire> incomingWires = context.IncomingData.Wires.Where((Wire candidate) => string.Equals(candidate.Designator, wireDesignator, StringComparison.OrdinalIgnoreCase)).ToList();
			List<ProCable> matchingCables = harnessCables.Where((ProCable cable) => string.Equals(cable.Name, RemapObjectName(wireDesignator, context.ObjectNameMap), StringComparison.OrdinalIgnoreCase)).ToList();
			if (incomingWires.Count != 1 || matchingCables.Count != 1)
			{
				continue;
			}
			Wire wire = incomingWires[0];
			bool hasReplacementOrigin = HasReplacementPhysicalEndpoints(context, wire, matchingCables[0]);
			if (Creo12ConnectorDesignator.HasValidPreAssociationRoutedCable(matchingCables[0], hasReplacementOrigin))
			{
				validatedWires.Add(wireDesignator);
			}
		}
		List<string> unrestoredReplacementWires = GetUnrestoredReplacementWires(context.ReplacedConnectorWireDesignators, routedWires, validatedWires);
		if (unrestoredReplacementWires.Count > 0)
		{
			throw new InformationMessageException("Connector replacement physical routing is incomplete: [" + string.Join(",", unrestoredReplacementWires) + "]. Save and final association were stopped.");
		}
	}

	/// <summary>
	/// Returns each required wire missing from either set, comparing case-insensitively and
	/// dropping duplicates. A null required list gives an empty result. Example: required
	/// [W1,w1,W2], routed [W1], physical [W1,W2] gives [W2].
	/// </summary>
	private static List<string> GetUnrestoredReplacementWires(IReadOnlyList<string> required, IEnumerable<string> routed, IEnumerable<string> physicalWithLength)
	{
		HashSet<string> routedSet = new HashSet<string>(routed, StringComparer.OrdinalIgnoreCase);
		HashSet<string> physicalSet = new HashSet<string>(physicalWithLength, StringComparer.OrdinalIgnoreCase);
		return (required ?? Array.Empty<string>()).Where((string wire) => !routedSet.Contains(wire) || !physicalSet.Contains(wire)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
	}

	/// <summary>
	/// A null map or a missing key returns the designator unchanged; a null designator with a
	/// non-null map throws from TryGetValue.
	/// </summary>
	private static string RemapConnectorName(string designator, Dictionary<string, string> connectorNameMap) => connectorNameMap != null && connectorNameMap.TryGetValue(designator, out var value) ? value : designator;

	/// <summary>
	/// Null or empty designators are returned as they are without a lookup.
	/// </summary>
	private static string RemapObjectName(string designator, Dictionary<string, string> objectNameMap) => string.IsNullOrEmpty(designator) || objectNameMap == null || !objectNameMap.TryGetValue(designator, out var value) ? designator : value;

	/// <summary>
	/// A direct key lookup, using the dictionary's own comparer, comes first. The fallback takes
	/// the first connector whose designator matches ignoring case.
	/// </summary>
	private static ProConnector ResolveConnector(string designator, IEnumerable<ProConnector> assemblyConnectors, Dictionary<string, ProConnector> physicalConnectorPaths)
	{
		if (physicalConnectorPaths != null && physicalConnectorPaths.TryGetValue(designator, out var value))
		{
			return value;
		}
		return assemblyConnectors?.FirstOrDefault((ProConnector c) => string.Equals(c.Designator, designator, StringComparison.InvariantCultureIgnoreCase));
	}

	/// <summary>
	/// Null or empty designators and a null list give false.
	/// </summary>
	private static bool ContainsDesignator(IEnumerable<string> designators, string designator)
	{
		if (!string.IsNullOrEmpty(designator))
		{
			return designators?.Any((string candidate) => string.Equals(candidate, designator, StringComparison.OrdinalIgnoreCase)) ?? false;
		}
		return false;
	}

	/// <summary>
	/// A designator counts whether it appears among the segment's cable ids or its wire ids.
	/// </summary>
	private static bool SegmentContainsCable(BundleSegment segment, string cableDesignator)
	{
		if (segment != null)
		{
			return ContainsDesignator(segment.CableIds, cableDesignator) || ContainsDesignator(segment.WireIds, cableDesignator);
		}
		return false;
	}

	private static void LogRoutingConnectorMap(string designator, ProConnector connector, ProAssembly cablingDataAssembly)
	{
		if (connector != null)
		{
		}
	}

	/// <summary>
	/// Null inputs give null. When GetComponent finds nothing, the fallback takes the component
	/// whose item id equals the first id of the connector's path.
	/// </summary>
	private static ProAssemblyComponent ResolvePhysicalConnectorComponent(ProAssembly asm, ProConnector connector)
	{
		if (asm == null || connector == null)
		{
			return null;
		}
		return connector.GetComponent(asm) ?? GetAssemblyComponents(asm).FirstOrDefault((ProAssemblyComponent c) => c.ModelItemId == connector.ToArray().FirstOrDefault());
	}

	/// <summary>
	/// Both out parameters are always assigned; the list is empty when the component or its model
	/// cannot be resolved.
	/// </summary>
	private static List<ProModelitem> GetPhysicalConnectorCoordinateSystems(ProAssembly asm, string connectorName, ProConnector connector, out ProAssemblyComponent component, out ProModel componentModel)
	{
		component = ResolvePhysicalConnectorComponent(asm, connector);
		componentModel = component?.ComponentModel;
		List<ProModelitem> coordinateSystems = new List<ProModelitem>();
		if (componentModel != null)
		{
			AssemblyInspector inspector = new AssemblyInspector(componentModel);
			// Coordinate-system features select the coordinate systems that are looked up by
			// name; features without a matching coordinate system are skipped.
			foreach (ProFeature feature in inspector.GetFeatures().Where((ProFeature f) => f.FeatureType == (int)ProFeatureType.PRO_FEAT_CSYS))
			{
				ProModelitem modelItemByName = componentModel.GetModelItemByName(ProType.PRO_CSYS, feature.ModelItemName);
				if (modelItemByName != null)
				{
					coordinateSystems.Add(modelItemByName);
				}
			}
		}
		return coordinateSystems;
	}

	/// <summary>
	/// Matches exactly, ignoring case, or else matches the requested name with "CS" prefixed,
	/// unless it already starts with CS. Requested "1" matches "CS1", but requested "CS1" does not
	/// match "1". A null requestedName throws at StartsWith, so callers check for empty names
	/// first.
	/// </summary>
	private static bool CoordinateSystemNameMatches(string modelName, string requestedName)
	{
		if (string.Equals(modelName, requestedName, StringComparison.InvariantCultureIgnoreCase))
		{
			return true;
		}
		if (requestedName.StartsWith("CS", StringComparison.InvariantCultureIgnoreCase))
		{
			return false;
		}
		return string.Equals(modelName, "CS" + requestedName, StringComparison.InvariantCultureIgnoreCase);
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    /// <summary>
    /// Members that ApplyChangesAsNeeded calls: change and cable tests, the replacement path check, the fresh
    /// shared-parent routes, and the scheduled top assemblies and path test it reads.
    /// </summary>
    public static partial class DelayedRouting
    {
        /// <summary>The modifier id an external property modifier gives the changes it makes.</summary>
        private const string ExternalPropertyModifierId = "ExternalPropertyModifier";

        /// <summary>A scheduled context is dropped when its top assembly holds changed (unsaved) data.</summary>
        private const bool changedData = true;

        private static bool IsHarnessCableChange(DesignChangeItem change)
        {
            return change.ObjectType == DataChangeObjectType.Cable || change.NewObject is Cable || change.OldObject is Cable;
        }

        /// <summary>
        /// For a wire a connector replacement reroutes (else null): the check run just before its routing starts
        /// that the harness path and the wire's connector paths are still the ones captured when the replacement
        /// was scheduled, rooted in the cabling assembly, and taken from the replacement's own path storage.
        /// </summary>
        private static Action CaptureReplacementPathInvariant(DelayedChangesApplicationContext context, Wire wire,
            ProAssembly cablingAssembly, ProAsmcomppath harnessComponentPath, Dictionary<string, ProConnector> physicalConnectorPaths)
        {
            if (!IsReplacementRoutingContext(context) || context.ReplacedConnectorWireDesignators?.Contains(wire.Designator, StringComparer.OrdinalIgnoreCase) != true)
            {
                return null;
            }

            return () =>
            {
                ProConnector fromPath = null, toPath = null;
                physicalConnectorPaths?.TryGetValue(wire.DesignatorFrom ?? "", out fromPath);
                physicalConnectorPaths?.TryGetValue(wire.DesignatorTo ?? "", out toPath);
                int[] expectedFrom = null, expectedTo = null;
                context.ReplacementExpectedConnectorPathIds?.TryGetValue(wire.DesignatorFrom ?? "", out expectedFrom);
                context.ReplacementExpectedConnectorPathIds?.TryGetValue(wire.DesignatorTo ?? "", out expectedTo);
                var rootsMatch = fromPath != null && toPath != null &&
                    fromPath.OwnerGet()?.Handle == cablingAssembly.Handle && toPath.OwnerGet()?.Handle == cablingAssembly.Handle;
                if (!ReplacementPathInvariantMatches(context.ReplacementExpectedHarnessPathIds, expectedFrom, expectedTo,
                        harnessComponentPath?.ToArray(), fromPath?.ToArray(), toPath?.ToArray(),
                        string.Equals(wire.DesignatorFrom, wire.DesignatorTo, StringComparison.OrdinalIgnoreCase),
                        rootsMatch, !ReferenceEquals(physicalConnectorPaths, context.PhysicalConnectorPaths)))
                {
                    throw new InformationMessageException($"The connector paths of wire '{wire.Designator}' changed after the replacement was scheduled.");
                }
            };
        }

        /// <summary>
        /// The shared trunks a fresh regular multicore parent can be routed along with an aligned twist parent: one
        /// for each twist parent that ends at one of the cable's connectors, branching at the first connection point
        /// of a bundle segment both parents run through (away from the shared connector).
        /// </summary>
        private static IEnumerable<FreshSharedParentRoute> GetFreshSharedParentRoutes(ProAssembly cablingAssembly, IHarnessDesign design,
            Cable cable, IList<Cable> regularMulticoreCables, IList<Cable> alignedTwistParents)
        {
            foreach (var twist in alignedTwistParents.Where(twist => !ReferenceEquals(twist, cable)))
            {
                var shared = new[] { cable.DesignatorFrom, cable.DesignatorTo }.FirstOrDefault(connector => !string.IsNullOrEmpty(connector) &&
                    (string.Equals(connector, twist.DesignatorFrom, StringComparison.OrdinalIgnoreCase) ||
                     string.Equals(connector, twist.DesignatorTo, StringComparison.OrdinalIgnoreCase)));
                if (shared == null)
                    continue;

                var pointIds = (design.BundleSegments ?? new List<BundleSegment>())
                    .Where(segment => ContainsDesignator(segment.CableIds, cable.Designator) && ContainsDesignator(segment.CableIds, twist.Designator))
                    .SelectMany(segment => new[] { segment.StartCPId, segment.EndCPId })
                    .ToList();
                var junction = (design.ConnectionPoints ?? new List<ConnectionPoint>()).FirstOrDefault(point =>
                    pointIds.Contains(point.Designator, StringComparer.OrdinalIgnoreCase) &&
                    !point.Components.Contains(shared, StringComparer.OrdinalIgnoreCase));

                yield return new FreshSharedParentRoute { RegularParent = cable, TwistParent = twist, SharedConnector = shared, JunctionPoint = junction };
            }
        }

        /// <summary>A cable with conductors that a twist of the design runs alongside (between the same two connectors).</summary>
        private static bool HasAssociatedTwistAndConductors(IHarnessDesign design, Cable cable)
        {
            return cable.Wires?.Any() == true && (design?.Cables ?? new List<Cable>()).Any(other => !ReferenceEquals(other, cable) &&
                other.Type == CableType.Twist && GetSourceCounterpartIdentity(other) == GetSourceCounterpartIdentity(cable));
        }

        /// <summary>The pair of connectors a cable runs between, in either direction ("J1|J2").</summary>
        private static string GetSourceCounterpartIdentity(Cable cable)
        {
            return string.Join("|", new[] { cable.DesignatorFrom ?? "", cable.DesignatorTo ?? "" }
                .Select(connector => connector.ToUpperInvariant()).OrderBy(connector => connector, StringComparer.Ordinal));
        }

        /// <summary>The host's top assemblies as the delayed routing sees them: the scheduled ones, each with whether its data changed since it was saved.</summary>
        private static class CreoHostImpl
        {
            internal static IEnumerable<(ProAssembly Assembly, bool AssemblyDataChanged)> TopAssemblies =>
                changesScheduled.Values.Select(context => context.TopAssembly).Where(assembly => assembly != null).Distinct()
                    .Select(assembly => (assembly, assembly.IsModified));
        }

        private static class PathService
        {
            /// <summary>Whether the path is the root folder or lies under it (case ignored).</summary>
            internal static bool IsUnderOrSame(string path, string root)
            {
                if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(root))
                    return false;
                var fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                var fullRoot = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                return string.Equals(fullPath, fullRoot, StringComparison.OrdinalIgnoreCase) ||
                       fullPath.StartsWith(fullRoot + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}

/*
 * Derives region adjacency from the board's split lines and walks it over the assembly's region
 * proxies. GetNeighboursForRegion lists each region's neighbours. PairsOfConnectedRegions uses it
 * to build a neighbour map and then runs a breadth-first walk from the 3D-locked region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
    internal static class DesignDataUtils
    {
        /// <summary>
        /// Each split line touching the region yields both of its sides, and the region itself is
        /// then dropped. Neighbours are deduplicated by name, keeping the first split line.
        /// Example: for A with S1(A|B), S2(B|A) and S3(A|C), the tuples are (S1,B), (S2,B), (S3,C),
        /// and the result is (S1,B), (S3,C).
        /// </summary>
        internal static IEnumerable<Tuple<SplitLine, string>> GetNeighboursForRegion(IDesignData boardData, string regionName)
        {
            return boardData.BoardSplitLines
                .Where(sl => sl.LeftRegionName == regionName || sl.RightRegionName == regionName)
                .SelectMany(sl => new[] { (sl, sl.LeftRegionName), (sl, sl.RightRegionName) })
                .Where(tuple => regionName != tuple.Item2)
                .GroupBy(tuple => tuple.Item2)
                .Select(g => g.First())
                .Select(t => new Tuple<SplitLine, string>(t.Item1, t.Item2))
                .ToArray();
        }

        /// <summary>
        /// Iterator, so nothing runs until it is enumerated. It yields parent/child pairs of a
        /// breadth-first tree. Each region reachable from the locked one appears once as the child,
        /// and unconnected regions never appear.
        /// </summary>
        internal static IEnumerable<Tuple<RegionProxy, RegionProxy>> PairsOfConnectedRegions(IDesignData designData, AssemblyProxy assemblyProxy)
        {
            var regionProxies = assemblyProxy.GetRegions().ToArray();

            // If no region is locked, the default pair has a null Value, which the next line
            // checks. In that case the sequence is empty.
            var lockedRegion = designData.BoardRegions.FirstOrDefault(r => r.Value.IsLocked3d);
            var lockedRegionProxy = regionProxies.FirstOrDefault(r => lockedRegion.Value != null && r.RegionName == lockedRegion.Value.Name);
            if (lockedRegionProxy is null)
            {
                yield break;
            }

            // Region names must be unique among the proxies, or ToDictionary throws.
            var regionProxyDictionary = regionProxies.ToDictionary(proxy => proxy.RegionName, proxy => proxy);

            // optimization to prefetch neighbours for every region
            Dictionary<RegionProxy, List<RegionProxy>> topologyMap = new Dictionary<RegionProxy, List<RegionProxy>>();
            foreach (var regionProxy in regionProxies)
            {
                topologyMap[regionProxy] = new List<RegionProxy>();
            }

            foreach (var regionProxy in regionProxies)
            {
                foreach (var n in GetNeighboursForRegion(designData, regionProxy.RegionName).Select(t => t.Item2).ToArray())
                {
                    // Neighbour names that have no proxy are left out of the map.
                    if (regionProxyDictionary.TryGetValue(n, out var neighbourProxy))
                    {
                        topologyMap[regionProxy].Add(neighbourProxy);
                    }
                }
            }

            // BFS loop from 3D locked region
            Queue<RegionProxy> regionsToProcess = new Queue<RegionProxy>();
            regionsToProcess.Enqueue(lockedRegionProxy);

            HashSet<RegionProxy> visitedRegions = new HashSet<RegionProxy>();
            // The locked region is marked visited up front, so it is never yielded as a child.
            visitedRegions.Add(lockedRegionProxy);

            while (regionsToProcess.Count > 0)
            {
                var region = regionsToProcess.Dequeue();

                if (topologyMap.TryGetValue(region, out var neighbourRegions))
                {
                    foreach (var neighbourRegion in neighbourRegions)
                    {
                        // Skip if it has been visited, otherwise yields two connected region and enqueues it
                        if (!visitedRegions.Add(neighbourRegion)) continue;

                        // A pair is yielded before its child is queued, so a parent's pair always
                        // comes before the pairs of its children.
                        yield return new Tuple<RegionProxy, RegionProxy>(region, neighbourRegion);
                        regionsToProcess.Enqueue(neighbourRegion);
                    }
                }
            }
        }
    }
}

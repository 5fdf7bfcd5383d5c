/*
 * Orders a board's regions into a tree rooted at the first region locked in 3D, linking regions
 * that share a split line. GetFlattenRegionTree builds the tree with the recursive
 * FillRegionInfoNode, flattens it with ToFlatList and then appends every region left out. Each
 * RegionInfo keeps the split line to its parent, which is how the parent's name is read back.
 * Regions are matched by name throughout.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Design.Board;

using System;
using System.Collections.Generic;
using System.Linq;

public class MultiRegionUtils
{
    /// <summary>
    /// Pairs a region with the split line that joined it to its tree parent; the split line is null
    /// for the root and for regions outside the tree.
    /// </summary>
    public class RegionInfo(BoardRegion boardRegion, SplitLine splitLineToParent = null)
    {
        public BoardRegion BoardRegion { get; private set; } = boardRegion;

        public SplitLine SplitLineToParent { get; private set; } = splitLineToParent;

        public string GetParentRegionName()
        {
            if (SplitLineToParent is null)
            {
                return null;
            }

            return SplitLineToParent.LeftRegionName == this.BoardRegion.Name
                ? SplitLineToParent.RightRegionName
                : SplitLineToParent.LeftRegionName;
        }
    }

    /// <summary>
    /// Returns the first split line with the two regions on opposite sides, in either orientation,
    /// or null when none joins them.
    /// </summary>
    public static SplitLine FindCommonSplitline(IEnumerable<SplitLine> splitLines, BoardRegion region1, BoardRegion region2)
    {
        foreach (var splitLine in splitLines)
        {
            if ((splitLine.RightRegionName == region1.Name && splitLine.LeftRegionName == region2.Name)
               || (splitLine.RightRegionName == region2.Name && splitLine.LeftRegionName == region1.Name))
            {
                return splitLine;
            }
        }

        return null;
    }

    /// <summary>
    /// A node is the list of its children. Only Add(RegionInfo) sets Parent, so a node added
    /// through the list's own Add has none.
    /// </summary>
    private class RegionInfoTreeNode : List<RegionInfoTreeNode>
    {
        public RegionInfoTreeNode(RegionInfo value)
        {
            this.Value = value;
        }

        public RegionInfo Value { get; private set; }

        public RegionInfoTreeNode Parent { get; private set; }

        public RegionInfoTreeNode Add(RegionInfo value)
        {
            var child = new RegionInfoTreeNode(value)
            {
                Parent = this,
            };
            this.Add(child);
            return child;
        }

        /// <summary>
        /// Post-order: the children's regions come first, then this node's. Only the first entry
        /// per region name is kept, since one region can be reached along several branches.
        /// </summary>
        public List<RegionInfo> ToFlatList()
        {
            var list = new List<RegionInfo>();

            var regionNames = new HashSet<string>();

            foreach (var child in this)
            {
                child.ToFlatList().ForEach(x => AddToList(x, list, regionNames));
            }

            AddToList(this.Value, list, regionNames);

            return list;
        }

        private void AddToList(RegionInfo region, List<RegionInfo> list, HashSet<string> regionNames)
        {
            if (!regionNames.Contains(region.BoardRegion.Name))
            {
                list.Add(region);
                regionNames.Add(region.BoardRegion.Name);
            }
        }
    }


    private static void FillRegionInfoNode(RegionInfoTreeNode regionNodeItem, IEnumerable<BoardRegion> boardRegions, IEnumerable<SplitLine> splitLines)
    {
        foreach (var region in boardRegions)
        {
            // Collects the names of the ancestors, so a region already on this path is not added
            // again; this keeps cyclic split lines from recursing forever.
            var allParents = new List<string>();
            var parent = regionNodeItem.Parent;
            var holeRegionName = parent?.Value.BoardRegion.Name;

            while (parent is not null)
            {
                allParents.Add(parent.Value.BoardRegion.Name);
                parent = parent.Parent;

                if (parent?.Value.BoardRegion.Name == holeRegionName)
                {
                    break;
                }
            }

            // Locked regions never become children, so the root is the only locked region in the
            // tree; others land in the tail that GetFlattenRegionTree appends.
            if (region.IsLocked3d || regionNodeItem.Value.BoardRegion.Name == region.Name || allParents.Contains(region.Name))
            {
                continue;
            }

            var splitLine = FindCommonSplitline(splitLines, region, regionNodeItem.Value.BoardRegion);

            if (splitLine is not null)
            {
                FillRegionInfoNode(regionNodeItem.Add(new RegionInfo(region, splitLine)), boardRegions, splitLines);
            }
        }
    }

    public static List<RegionInfo> GetFlattenRegionTree(IDesignData boardDesignData) =>
        GetFlattenRegionTree(boardDesignData.BoardRegions.Values, boardDesignData.BoardSplitLines);

    public static List<RegionInfo> GetFlattenRegionTree(IEnumerable<BoardRegion> boardRegions, IEnumerable<SplitLine> splitLines)
    {
        var rootRegion = boardRegions.FirstOrDefault(r => r.IsLocked3d);
        if (rootRegion is null)
        {
            // With no locked region there is no root, so every region is returned in input order
            // with no split line.
            return boardRegions.Select(r => new RegionInfo(r)).ToList();
        }

        var root = new RegionInfoTreeNode(new RegionInfo(rootRegion));

        var boardRegionList = boardRegions.ToList();
        FillRegionInfoNode(root, boardRegionList, splitLines);
        var flatList = root.ToFlatList();

        // The root comes last in post-order, so reversing puts it first. Example: A locked, with
        // split lines A|B and B|C, gives the tree A→B→C, flattened to C, B, A and reversed to A,
        // B, C; C's parent then reads as B.
        flatList.Reverse();

        foreach (var region in boardRegions)
        {
            if (!flatList.Any(x => x.BoardRegion.Name.Equals(region.Name)))
            {
                flatList.Add(new RegionInfo(region));
            }
        }

        return flatList;
    }

    /// <summary>
    /// Returns null without a split line; otherwise it returns the side the region doesn't name, or
    /// the left name when neither side matches.
    /// </summary>
    public static string GetParentRegionName(RegionInfo regionInfo)
    {
        if (regionInfo.SplitLineToParent is null)
        {
            return null;
        }

        return regionInfo.SplitLineToParent.LeftRegionName == regionInfo.BoardRegion.Name
            ? regionInfo.SplitLineToParent.RightRegionName
            : regionInfo.SplitLineToParent.LeftRegionName;
    }
}

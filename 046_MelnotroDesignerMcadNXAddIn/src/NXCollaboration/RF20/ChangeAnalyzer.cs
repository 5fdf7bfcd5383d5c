/*
 * Answers yes/no questions about whether a list of design change items touches a named board
 * region. Each query filters the stored changes by object type, change type or detail text, casts
 * the changed object and matches it by region name. HasRegionGeometryChanges widens the shape and
 * property checks to the regions that share a split line with the given one. The change sequence
 * is enumerated again on every query, so a lazily built sequence is re-evaluated each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
    public class ChangeAnalyzer
    {
        private readonly IDesignData designData;
        private readonly IEnumerable<DesignChangeItem> changes;

        public IEnumerable<DesignChangeItem> Changes => changes;

        public ChangeAnalyzer(IDesignData designData, IEnumerable<DesignChangeItem> changes)
        {
            this.designData = designData;
            this.changes = changes;
        }

        public bool IsNewRegion(string regionName)
        {
            return changes
                .Where(x => x.ObjectType == DataChangeObjectType.BoardRegion && x.ChangeType == DataChangeType.Added)
                .Select(x => x.NewObject as BoardRegion)
                .Any(r => r.Name == regionName);
        }

        /// <summary>
        /// True when any cutout change, of any change type, has a cutout whose shape TopologyHelper
        /// places on the region's shape. Changes that yield no cutout are skipped.
        /// </summary>
        public bool HasCutoutChangesOnRegion(IBoardGeometryService boardGeometryService, BoardRegion region)
        {
            return changes
                .Where(x => x.ObjectType == DataChangeObjectType.BoardCutout)
                .Select(x => (x, cutout: x.GetBoardCutoutFromChange()))
                .Where(x => !(x.cutout is null))
                .Where(x => TopologyHelper.IsShapeOnRegion(region.Shape, x.cutout.Shape, boardGeometryService))
                .Any();
        }

        public bool HasRegionPropertyChanges(string regionName)
        {
            // Property changes are matched as PropertiesUpdated with the "Region properties" detail,
            // while shape changes use Changed; the two change types are not interchangeable here.
            return changes
                .Where(c => c.ChangeType == DataChangeType.PropertiesUpdated && c.BoardOutlineChangeDetails == "Region properties")
                .Select(c => c.NewObject as BoardRegion)
                .Any(b => b.Name == regionName);
        }

        /// <summary>
        /// Uses the Changed type with the "Region shape" detail.
        /// </summary>
        public bool HasRegionShapeChanges(string regionName)
        {
            return changes
                .Where(c => c.ChangeType == DataChangeType.Changed && c.BoardOutlineChangeDetails == "Region shape")
                .Select(c => c.NewObject as BoardRegion)
                .Any(b => b.Name == regionName);
        }

        /// <summary>
        /// Looks at bending-line changes of three types. Additions and property updates are read
        /// from NewObject and removals from OldObject. A line counts when its AffectedRegions
        /// contains the name. Bending lines with other change types are ignored.
        /// </summary>
        public bool HasRegionBendlineChanges(string regionName)
        {
            var bendlineChanges = changes
                .Where(c => c.ObjectType == DataChangeObjectType.BendingLine);
            var changedRegions = bendlineChanges
                .Where(c => c.ChangeType == DataChangeType.Added)
                .Select(c => c.NewObject as BendingLine)
                .Where(bl => bl.AffectedRegions.Contains(regionName));

            var removedRegions = bendlineChanges
                .Where(c => c.ChangeType == DataChangeType.Removed)
                .Select(c => c.OldObject as BendingLine)
                .Where(bl => bl.AffectedRegions.Contains(regionName));

            var modifiedRegions = bendlineChanges
                .Where(c => c.ChangeType == DataChangeType.PropertiesUpdated)
                .Select(c => c.NewObject as BendingLine)
                .Where(bl => bl.AffectedRegions.Contains(regionName));

            return changedRegions.Any() || removedRegions.Any() || modifiedRegions.Any();
        }

        /// <summary>
        /// Example: if region "A" borders "B" and "C", the result is true when any of A, B or C has
        /// a shape or property change. Bendline and cutout changes are not part of this check.
        /// </summary>
        public bool HasRegionGeometryChanges(string regionName)
        {
            var neighbours = DesignDataUtils.GetNeighboursForRegion(designData, regionName).Select(t => t.Item2).ToArray();
            return new[] { regionName }.Concat(neighbours).Any(neighbourName => HasRegionShapeChanges(neighbourName) || HasRegionPropertyChanges(neighbourName));
        }
    }
}

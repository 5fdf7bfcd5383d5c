using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// The two tests UpdateBendProperties reads bends with: which flex-part features are bends, and which bend a
    /// bending line change is about.
    /// </summary>
    internal partial class BoardAssemblyImporter
    {
        /// <summary>How far apart, in board units, the ends of a bend and of the changed line may be.</summary>
        private const int BendMatchTolerance = 100;

        private static bool IsBend(ProFeature feature)
        {
            return feature.FeatureType == (int)ProFeatureType.PRO_FEAT_BEND;
        }

        /// <summary>
        /// Whether the bend read from a flex part is the one the change is about: the bending line as it was before
        /// the change (as it is now when there was none before) has the same ends, in either order, and names the
        /// bend's region among its affected regions when it names any.
        /// </summary>
        private static bool Matches(BendingLine bend, DesignChangeItem change)
        {
            var line = change.OldObject as BendingLine ?? change.NewObject as BendingLine;
            if (line == null)
                return false;
            bool sameEnds = ShapeComparisonUtility.Equal(bend, line, BendMatchTolerance) ||
                            bend.StartPoint.IsCloseTo(line.EndPoint, BendMatchTolerance) && bend.EndPoint.IsCloseTo(line.StartPoint, BendMatchTolerance);
            return sameEnds && (line.AffectedRegions == null || !line.AffectedRegions.Any() ||
                                bend.AffectedRegions.Any(region => line.AffectedRegions.Contains(region)));
        }
    }
}

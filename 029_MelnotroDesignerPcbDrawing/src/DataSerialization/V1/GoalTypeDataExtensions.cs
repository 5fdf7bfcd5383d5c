/*
 * Maps layer goal types between the runtime GoalType and the stored GoalTypeData enum. Writing
 * maps the ten named kinds one to one and folds the aliases Conductive and NonConductive into
 * Signal and Dielectric. Reading maps the same ten kinds back. In both directions any value
 * without its own case becomes Other instead of throwing.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class GoalTypeDataExtensions
    {
        [ObsoleteV19]
        public static GoalTypeData ToData(this GoalType obj)
        {
            // Conductive and NonConductive are written as Signal and Dielectric. Reading that data
            // back therefore yields Signal or Dielectric, not the alias that was saved.
            switch (obj)
            {
                case GoalType.Dielectric:
                    return GoalTypeData.Dielectric;
                case GoalType.Signal:
                    return GoalTypeData.Signal;
                case GoalType.InternalPlane:
                    return GoalTypeData.InternalPlane;
                case GoalType.PasteMask:
                    return GoalTypeData.PasteMask;
                case GoalType.KeepOut:
                    return GoalTypeData.KeepOut;
                case GoalType.SolderMask:
                    return GoalTypeData.SolderMask;
                case GoalType.DrillGuide:
                    return GoalTypeData.DrillGuide;
                case GoalType.Legend:
                    return GoalTypeData.Legend;
                case GoalType.Documentation:
                    return GoalTypeData.Documentation;
                case GoalType.Coverlay:
                    return GoalTypeData.Coverlay;
                case GoalType.Conductive:
                    return GoalTypeData.Signal;
                case GoalType.NonConductive:
                    return GoalTypeData.Dielectric;
                // Other and any unlisted GoalType, including a number outside the enum, are stored
                // as Other.
                case GoalType.Other:
                default:
                    return GoalTypeData.Other;
            }
        }

        public static GoalType ToObject(this GoalTypeData data)
        {
            // GoalTypeData.Conductive and NonConductive share their values with Signal and
            // Dielectric, so they match those two cases.
            switch (data)
            {
                case GoalTypeData.Dielectric:
                    return GoalType.Dielectric;
                case GoalTypeData.Signal:
                    return GoalType.Signal;
                case GoalTypeData.InternalPlane:
                    return GoalType.InternalPlane;
                case GoalTypeData.PasteMask:
                    return GoalType.PasteMask;
                case GoalTypeData.KeepOut:
                    return GoalType.KeepOut;
                case GoalTypeData.SolderMask:
                    return GoalType.SolderMask;
                case GoalTypeData.DrillGuide:
                    return GoalType.DrillGuide;
                case GoalTypeData.Legend:
                    return GoalType.Legend;
                case GoalTypeData.Documentation:
                    return GoalType.Documentation;
                case GoalTypeData.Coverlay:
                    return GoalType.Coverlay;
                // Other, and any stored number that names no case, comes back as GoalType.Other
                // instead of throwing.
                default:
                    return GoalType.Other;
            }
        }
    }
}

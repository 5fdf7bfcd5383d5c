/*
 * Lists kinds of board validation messages about bending areas, split lines, region distances and
 * bend-line approximation. The members take the values 0 to 6 in order, so inserting one shifts
 * every value after it.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Design.Board
{
    public enum MessageFormatingType
    {
        CrossingSplitLinesWithBendingAreas,
        BendingIntersectSeveralRegions,
        CrossingBendingAreas,
        AreaDistanceValidity,
        AreaDistanceValidityForWarning,
        BendingLinesApproximation,
        AreaDistanceValidityForWarningRF2

    }
}

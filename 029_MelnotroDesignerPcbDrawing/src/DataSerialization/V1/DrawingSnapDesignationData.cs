/*
 * Translates drawing snap designations between the contract enum and the V1 data enum with two
 * plain static switch methods. Each of the nine named members maps by name to its counterpart.
 * Both directions treat any unlisted value as None instead of throwing, so an unknown designation
 * is written or read back as None.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// None is 0, the enum's default value, so an unset field and an unmapped value both end up as
    /// None; the other eight members are numbered 1 to 8.
    /// </summary>
    public enum DrawingSnapDesignationData
    {
        None = 0,
        ComponentBounds = 1,
        LineCenter = 2,
        CircleCenter = 3,
        Hole = 4,
        Outline = 5,
        OutlineArcCenter = 6,
        Cutout = 7,
        CutoutArcCenter = 8,
    }

    internal static class DrawingSnapDesignationDataConverter
    {
        /// <summary>
        /// For example, a contract value cast from an integer outside the listed members is stored
        /// as DrawingSnapDesignationData.None, which is 0.
        /// </summary>
        public static DrawingSnapDesignationData FromObject(DrawingSnapDesignation obj)
        {
            return obj switch
            {
                DrawingSnapDesignation.None => DrawingSnapDesignationData.None,
                DrawingSnapDesignation.ComponentBounds => DrawingSnapDesignationData.ComponentBounds,
                DrawingSnapDesignation.LineCenter => DrawingSnapDesignationData.LineCenter,
                DrawingSnapDesignation.CircleCenter => DrawingSnapDesignationData.CircleCenter,
                DrawingSnapDesignation.Hole => DrawingSnapDesignationData.Hole,
                DrawingSnapDesignation.Outline => DrawingSnapDesignationData.Outline,
                DrawingSnapDesignation.OutlineArcCenter => DrawingSnapDesignationData.OutlineArcCenter,
                DrawingSnapDesignation.Cutout => DrawingSnapDesignationData.Cutout,
                DrawingSnapDesignation.CutoutArcCenter => DrawingSnapDesignationData.CutoutArcCenter,
                _ => DrawingSnapDesignationData.None,
            };
        }

        /// <summary>
        /// A stored number of 9 or more, or a negative one, reaches the discard arm and becomes
        /// DrawingSnapDesignation.None.
        /// </summary>
        public static DrawingSnapDesignation ToObject(DrawingSnapDesignationData data)
        {
            return data switch
            {
                DrawingSnapDesignationData.None => DrawingSnapDesignation.None,
                DrawingSnapDesignationData.ComponentBounds => DrawingSnapDesignation.ComponentBounds,
                DrawingSnapDesignationData.LineCenter => DrawingSnapDesignation.LineCenter,
                DrawingSnapDesignationData.CircleCenter => DrawingSnapDesignation.CircleCenter,
                DrawingSnapDesignationData.Hole => DrawingSnapDesignation.Hole,
                DrawingSnapDesignationData.Outline => DrawingSnapDesignation.Outline,
                DrawingSnapDesignationData.OutlineArcCenter => DrawingSnapDesignation.OutlineArcCenter,
                DrawingSnapDesignationData.Cutout => DrawingSnapDesignation.Cutout,
                DrawingSnapDesignationData.CutoutArcCenter => DrawingSnapDesignation.CutoutArcCenter,
                _ => DrawingSnapDesignation.None,
            };
        }
    }
}

/*
 * Maps a snap designation to its arc-center counterpart: Outline and Cutout get their dedicated
 * arc-center values, and every other designation comes back unchanged.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Services;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    internal static class DrawingSnapDesignationExtension
    {
        public static DrawingSnapDesignation ToArcCenterDesignation(this DrawingSnapDesignation designation)
        {
            switch (designation)
            {
                case DrawingSnapDesignation.Outline:
                    return DrawingSnapDesignation.OutlineArcCenter;
                case DrawingSnapDesignation.Cutout:
                    return DrawingSnapDesignation.CutoutArcCenter;
                // Designations with no arc-center variant pass through as they are, and so do
                // values that are already arc-center.
                default:
                    return designation;
            }
        }
    }
}

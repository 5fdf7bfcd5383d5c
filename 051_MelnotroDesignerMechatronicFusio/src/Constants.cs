/*
 * Compile-time constants: one integer threshold of 100, plus default names for the placement
 * planes, the copper and overlay layers, the board outline extrude, the keep-out and the board.
 * Callers inline these values, so any change needs them recompiled.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn
{
    public static class Constants
    {
        public const int SafePullComponentsAmountTreshold = 100;

        public const string DefaultTopPlacementPlaneName = "TOP-PLACEMENT";
        public const string DefaultBottomPlacementPlaneName = "BOTTOM-PLACEMENT";

        public const string DefaultCopperTopName = "Top copper";
        public const string DefaultCopperBottomName = "Bottom copper";
        public const string DefaultTopOverlayCopperName = "Top overlay";
        public const string DefaultrBottomOverlayCoppeName = "Bottom overlay";
        public const string BoardExtrudeName = "BoardOutline";
        public const string KeepOutName = "KeepOut";
        public const string DefaultBoardName = "Board";
    }
}

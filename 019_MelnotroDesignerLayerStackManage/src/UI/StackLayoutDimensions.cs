/*
 * Supplies the layout measurements as fixed constants; each property always returns the same
 * number, so changing any spacing means editing these values.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class StackLayoutDimensions : IStackLayoutDimensions
    {
        /// <summary>
        /// Together with SpacingBetweenLayersInStack, this gives the step of 10 between consecutive
        /// layers that the layout service uses.
        /// </summary>
        public int LayerThickness => 5;
        public int SpacingBetweenLayersInStack => 5;
        public int LayerDepth => 20;
        public int LayerWidth => 100;
        public int SpacingBetweenStacksInExplorer => 0;
        public int LayerNameTextWidth => 40;
        public int LayerThicknessTextWidth => 10;
        public int SpacingBetweenLayerNameAndThicknessText => 5;
        public int SpacingBetweenThicknessTextAndLayer => 5;
        public int SpacingBetweenThicknessTextAndNextLayer => 50;
        public int SpacingBetweenNameTextAndStack => 7;
        public int SpacingBetweenStackNameAndThickness => 3;
        public int StackNameTextHeight => 7;
    }
}

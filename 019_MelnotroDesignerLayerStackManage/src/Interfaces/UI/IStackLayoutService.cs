/*
 * Layout contract for drawing stacks: a set of integer dimensions for layers, text columns and
 * spacings, and a service that produces StacksLayoutData for a master stack and can invalidate
 * that stack's layout.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    /// <summary>
    /// Read-only sizes: layer thickness, depth and width, stack name height, the widths of the name
    /// and thickness text columns, and the gaps between layers, stacks and those texts.
    /// </summary>
    internal interface IStackLayoutDimensions {
        int LayerThickness { get; }

        int SpacingBetweenLayersInStack { get; }

        int LayerDepth { get; }

        int LayerWidth { get; }

        int SpacingBetweenStacksInExplorer { get; }

        int LayerNameTextWidth { get; }

        int LayerThicknessTextWidth { get; }

        int SpacingBetweenLayerNameAndThicknessText { get; }

        int SpacingBetweenThicknessTextAndLayer { get; }

        int SpacingBetweenNameTextAndStack { get; }

        int StackNameTextHeight { get; }

        int SpacingBetweenThicknessTextAndNextLayer { get; }

        int SpacingBetweenStackNameAndThickness { get; }
    }

    internal interface IStackLayoutService {
        void InvalidateLayout(MasterLayerStack stack);

        StacksLayoutData GetLayoutData(MasterLayerStack stack);

        IStackLayoutDimensions LayoutDimensions { get; }
    }
}

/*
 * Says whether a stack view shows a single stack or a substack inside the explorer.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    internal enum StackViewMode {
        SingleStack,
        SubstackInExplorer,
    }
}

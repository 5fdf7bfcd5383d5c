/*
 * Undoable toggle of a layer's IsEnabled flag within one substack. Rollback writes the opposite of
 * Enable rather than a saved value, so it assumes the flag held that opposite before Execute.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class EnableOrDisableLayerCommand : ICommand
    {
        public LayerSubstack Substack { get; set; }
        public Layer Layer { get; set; }
        public bool Enable { get; set; }

        private void Do(bool enable)
        {
            SubstackLayerContext context = Substack.GetLayerContext(Layer);
            context.IsEnabled = enable;
        }

        public void Execute()
        {
            Do(Enable);
        }

        public void Rollback()
        {
            Do(!Enable);
        }
    }
}

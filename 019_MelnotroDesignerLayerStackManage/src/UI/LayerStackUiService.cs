/*
 * Exported through MEF as ILayerStackUiService, it builds the stack explorer and stack editor
 * views. Each getter creates a fresh instance per call, fills its imports through the composition
 * service and only then calls Initialize, so repeated calls never share one view.
 */
namespace Melnotro.Designer.LayerStackManager.UI
{
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using Melnotro.Designer.LayerStackManager.Interfaces.UI;
    using Melnotro.Designer.LayerStackManager.Interfaces.Composition;

    [Export(typeof(ILayerStackUiService))]
    internal class LayerStackUiService : ILayerStackUiService
    {
        #region Methods
        public IStackExplorerUI GetStackExplorerUI()
        {
            StackExplorerUI stackExplorerUi = new StackExplorerUI();
            this.componentCompositionService.SatisfyImportsOnce(stackExplorerUi);
            stackExplorerUi.Initialize();
            return stackExplorerUi;
        }

        public IStackEditorUI GetStackEditorUI()
        {
            StackEditorUI stackEditorUi = new StackEditorUI();
            this.componentCompositionService.SatisfyImportsOnce(stackEditorUi);
            stackEditorUi.Initialize();
            return stackEditorUi;
        }

        #endregion

        #region Private variables and methods

        /// <summary>
        /// Filled by MEF composition; both getters call through it, so it must be set before either
        /// one runs.
        /// </summary>
        [Import]
        private IComponentCompositionService componentCompositionService = null;

        #endregion
    }
}

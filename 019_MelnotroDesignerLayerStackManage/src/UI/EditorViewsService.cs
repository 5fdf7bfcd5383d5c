/*
 * A composition-exported factory that builds the layer, stack and stack-explorer views. Each call
 * creates a new view, fills its imports from the composition service, and then initializes it with
 * the given scene.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(IEditorViewsService))]
    internal class EditorViewsService : IEditorViewsService
    {
        #region IEditorViewsService Implementation
        
        public ILayerView GetLayerView(object scene)
        {
            var result = new LayerView();
            // Imports are satisfied before Initialize, so OnInitialize and later painting can
            // already use the imported services.
            componentCompositionService.SatisfyImportsOnce(result);
            result.Initialize(scene);
            return result;
        }

        public IStackView GetStackView(object scene)
        {
            var result = new StackView();
            componentCompositionService.SatisfyImportsOnce(result);
            result.Initialize(scene);
            return result;
        }

        public IStackExplorerView GetStackExplorerView(object scene)
        {
            var result = new StackExplorerView();
            componentCompositionService.SatisfyImportsOnce(result);
            result.Initialize(scene);
            return result;
        }

        #endregion

        #region Imports

        [Import]
        private IComponentCompositionService componentCompositionService;

        #endregion
    }
}

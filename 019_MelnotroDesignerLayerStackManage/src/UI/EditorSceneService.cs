/*
 * Exported through MEF as IEditorSceneService. GetScene builds a new EditorScene on each call,
 * fills its imports and only then initializes it. The scene needs this order because its
 * Initialize uses the imported composition service.
 */
namespace Melnotro.Designer.LayerStackManager.UI
{
    using System.ComponentModel.Composition;
    using Melnotro.Designer.LayerStackManager.Interfaces.UI;
    using Melnotro.Designer.LayerStackManager.Interfaces.Composition;

    [Export(typeof(IEditorSceneService))]
    internal class EditorSceneService : IEditorSceneService
    {
        #region Methods
        public IEditorScene GetScene()
        {
            EditorScene scene = new EditorScene();
            this.componentCompositionService.SatisfyImportsOnce(scene);
            scene.Initialize();
            return scene;
        }

        #endregion

        #region Private variables and methods

        [Import]
        private IComponentCompositionService componentCompositionService = null;

        #endregion
    }
}

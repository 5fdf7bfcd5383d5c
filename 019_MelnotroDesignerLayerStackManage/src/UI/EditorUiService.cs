/*
 * Exported through MEF as IEditorUiService. GetEditorUi returns a new EditorUI on each call, and
 * the composition service fills its imports before its Initialize is called.
 */
namespace Melnotro.Designer.LayerStackManager.UI
{
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using Melnotro.Designer.LayerStackManager.Interfaces.UI;
    using Melnotro.Designer.LayerStackManager.Interfaces.Composition;

    [Export(typeof(IEditorUiService))]
    internal class EditorUiService : IEditorUiService
    {
        #region Methods
        public IEditorUI GetEditorUi()
        {
            EditorUI editorUi = new EditorUI();
            this.componentCompositionService.SatisfyImportsOnce(editorUi);
            editorUi.Initialize();
            return editorUi;
        }

        #endregion

        #region Private variables and methods

        [Import]
        private IComponentCompositionService componentCompositionService = null;

        #endregion
    }
}

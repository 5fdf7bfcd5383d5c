/*
 * Wraps one EditorSceneViewport in a Windows Forms control and passes the root view and graphics
 * mode through to it for IEditorScene. Initialize runs after this control's imports are filled,
 * then builds the viewport, composes it and docks it to fill the scene.
 */
namespace Melnotro.Designer.LayerStackManager.UI
{
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using Melnotro.Designer.LayerStackManager.Interfaces.UI;
    using Melnotro.Designer.LayerStackManager.Interfaces.Composition;

    internal class EditorScene : Control, IEditorScene
    {
        #region Methods
        /// <summary>
        /// Needs the composition service import filled first, or SatisfyImportsOnce below hits a
        /// null reference.
        /// </summary>
        public void Initialize()
        {
            this.viewport = new EditorSceneViewport();
            // Presses on the viewport are re-raised as this control's MouseDown, which is the
            // event that IEditorScene.MouseDown subscribers attach to.
            viewport.MouseDown += delegate(object o, MouseEventArgs e){this.OnMouseDown(e);};
            this.componentCompositionService.SatisfyImportsOnce(this.viewport);
            this.viewport.Initialize();
            this.viewport.Dock = DockStyle.Fill;
            this.Controls.Add(this.viewport);
        }

        #endregion

        #region Events
        event MouseEventHandler IEditorScene.MouseDown
        {
            add { this.MouseDown += value; }
            remove { this.MouseDown -= value; }
        }

        #endregion

        #region Private variables and methods

        [Import]
        private IComponentCompositionService componentCompositionService = null;

        private EditorSceneViewport viewport;
        
        #region IEditorScene Implementation
        public EditorSceneViewport Viewport
        {
            get { return this.viewport; }
        }

        /// <summary>
        /// Returns the control itself, so a host can add it to its own controls.
        /// </summary>
        public object Scene
        {
            get { return this; }
        }

        public IEditorView RootView
        {
            get { return this.viewport.RootView; }
            set { this.viewport.RootView = value; }
        }

        public GraphicsViewMode GraphicsMode
        {
            get { return this.viewport.GraphicsMode; }
            set { this.viewport.GraphicsMode = value; }
        }

        #endregion

        #endregion
    }
}

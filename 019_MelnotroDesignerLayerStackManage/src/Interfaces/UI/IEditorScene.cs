/*
 * Exposes the drawing surface as an untyped scene object with a root view, a 2D or 3D mode, a font
 * and a mouse-down event.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using System.Windows.Forms;
    
    internal interface IEditorScene {
        object Scene { get; }

        IEditorView RootView { get; set; }

        GraphicsViewMode GraphicsMode { get; set; }

        event MouseEventHandler MouseDown;

        System.Drawing.Font Font { get; set; }
    }
}

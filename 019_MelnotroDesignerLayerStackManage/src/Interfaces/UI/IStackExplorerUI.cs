/*
 * UI showing the substacks of a master stack: it tracks the selected stack and layers, raises
 * SelectedStackChanged, can hide its controls, refit and lay out the view, and renders the chart
 * as image bytes of a given height or as a clipboard bitmap.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.Interfaces.Data;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    internal interface IStackExplorerUI {
        object UI {get;}

        MasterLayerStack MasterStack {get; set;}

        LayerSubstack SelectedStack {get; set;}

        /// <summary>
        /// Unlike the SelectedStack setter, this form lets the caller choose whether the change is
        /// animated; BringSelectedStackIntoView takes the same flag.
        /// </summary>
        void SetSelectedStack(LayerSubstack value, bool animated);

        Layer SelectedLayer {get; set;}

        Layer[] SelectedLayers {get; set;}

        event EventHandler SelectedStackChanged;

        void UpdateStacksLayout();

        IEditorUI EditorUI { get; set; }

        GraphicsViewMode GraphicsMode { get; set; }

        bool HideControls { get; set; }

        void BringSelectedStackIntoView(bool animated);

        void FitViewAndPerformLayout();

        byte[] GetChartImage(int height);

        Bitmap GetClipboardImage();
    }
}

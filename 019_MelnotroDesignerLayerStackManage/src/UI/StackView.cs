using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    /// <summary>
    /// Defines view of the <see cref="LayerSubstack"/>.
    /// </summary>
    internal class StackView : EditorView, IStackView
    {
        /// <summary>
        /// Horizontal space between stack name and border.
        /// </summary>
        private const int StackNameSideSpacing = 5;

        /// <summary>
        /// Vertical space between stack name and top border.
        /// </summary>
        private const int StackNameTopSpacing = 10;

        /// <summary>
        /// Vertical space between stack name and bottom border.
        /// </summary>
        private const int StackNameBottomSpacing = 10;

        /// <summary>
        /// Service for creation of instances of <see cref="ILayerView"/> interface.
        /// </summary>
        [Import]
        private IEditorViewsService editorViewsService;

        /// <summary>
        /// Stack.
        /// </summary>
        private LayerSubstack stack;

        /// <summary>
        /// Event handlers that subscribed on the <see cref="SelectedLayerChanged"/> event.
        /// </summary>
        private EventHandler selectedLayerChangedHandlers;

        /// <summary>
        /// Backing field for the <see cref="SelectedLayers"/> property.
        /// </summary>
        private Layer[] selectedLayers;

        /// <summary>
        /// Layer views that owned by the current stack view.
        /// </summary>
        private List<ILayerView> layerViews = new List<ILayerView>();

        /// <summary>
        /// Lookup of layer views by related layers.
        /// </summary>
        private Dictionary<Layer, ILayerView> viewsByLayers = new Dictionary<Layer, ILayerView>();

        /// <summary>
        /// Provider of the layout data imported from MEF.
        /// </summary>
        [Import]
        private IStackLayoutService stackLayoutService;

        /// <summary>
        /// Backing field for the <see cref="IsSelected"/> property.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Backing field for the <see cref="ImageExportMode"/> property.
        /// </summary>
        private bool imageExportMode;

        /// <summary>
        /// Backing field for the <see cref="CopyToClipboardMode"/> property.
        /// </summary>
        private bool copyToClipboardMode;

        /// <summary>
        /// Defines thickness of the control where single layer should be drawn.
        /// </summary>
        private int layerThickness;

        /// <summary>
        /// Initializes a new instance of the <see cref="StackView"/> class.
        /// </summary>
        public StackView()
        {
            ViewMode = StackViewMode.SingleStack;
        }

        /// <summary>
        /// Adds new sub view for one layer.
        /// </summary>
        /// <param name="layer">Layer.</param>
        private void AddLayerView(Layer layer)
        {
            // New layer views take the stack's current selection and clipboard flags so they match
            // views that already exist.
            ILayerView layerView = editorViewsService.GetLayerView(Scene);
            ChildViews.Add(layerView);
            layerView.Layer = layer;
            layerView.IsStackSelected = IsSelected;
            layerView.CopyToClipboardMode = CopyToClipboardMode;
            layerView.Margin = new Padding(0, 3, 0, 3);
            layerViews.Add(layerView);
            // Each layer may have only one view; adding a layer that is already in the lookup
            // throws, so callers check viewsByLayers first.
            viewsByLayers.Add(layer, layerView);
        }

        /// <summary>
        /// Cleans up resources used by the <see cref="StackView"/>.
        /// </summary>
        /// <param name="disposing">Set to <see langword="true"/>, if the method is called explicitly,
        /// and all managed objects should be disposed explicitly.</param>
        protected override void Dispose(bool disposing)
        {
            // The unsubscribe runs only for an explicit dispose, because during finalization the
            // stack may already be unreachable.
            base.Dispose(disposing);

            if (disposing && stack != null)
            {
                stack.PropertyChanged -= Stack_PropertyChanged;
            }
        }

        /// <summary>
        /// Gets or sets mode of drawing.
        /// </summary>
        public StackViewMode ViewMode { get; set; }

        /// <summary>
        /// Perform layout of the current stack.
        /// </summary>
        protected override void OnSizeChanged()
        {
            PerformLayout();
        }

        /// <summary>
        /// Event handler of the <see cref="LayerSubstack.PropertyChanged"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void Stack_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Draws current stack.
        /// </summary>
        /// <param name="e">An instance of <see cref="PaintEventArgs"/> class.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (ViewMode == StackViewMode.SubstackInExplorer && !ImageExportMode)
            {
                Size nameSize = TextRenderer.MeasureText(Stack.Name, Scene.Font);

                if (IsSelected && !CopyToClipboardMode)
                {
                    using (var brush = new SolidBrush(SystemColors.ControlLight))
                    {
                        // The highlight band covers only the name area: the top spacing, the text
                        // height and the bottom spacing.
                        e.Graphics.FillRectangle(brush, new Rectangle(new Point(), new Size(Size.Width, StackNameTopSpacing + nameSize.Height + StackNameBottomSpacing)));
                    }
                }

                int offset = 0;

                IStackLayoutDimensions layoutDimensions = stackLayoutService.LayoutDimensions;
                if (CopyToClipboardMode)
                {
                    // Only the first filtered substack carries the layer name and thickness
                    // columns when copied to the clipboard, so only its name is shifted right by
                    // their width.
                    if (Stack.MasterStack.FilteredSubstacks.IndexOf(Stack) == 0)
                    {
                        offset = GetMaximumLayerNameTextWidth() + layoutDimensions.SpacingBetweenLayerNameAndThicknessText + GetMaximumLayerThicknessTextWidth() + layoutDimensions.SpacingBetweenThicknessTextAndLayer;
                    }
                }

                // The name is centred on the view's width plus the column offset. The point is
                // then moved into root view coordinates because the text is drawn in the scene's
                // coordinate space.
                Point location = new Point(offset + (Size.Width - nameSize.Width) / 2, StackNameTopSpacing);
                location = EditorView.ConvertFromChildToParent(location, this, Scene.RootView);
                TextRenderer.DrawText(e.Graphics, Stack.Name, Scene.Font, location, SystemColors.ControlText);
            }
        }

        /// <summary>
        /// Notifies a control object that the thickness of the one of the owned layers was changed.
        /// </summary>
        public void OnLayerThicknessChanged()
        {
        }

        /// <summary>
        /// Called when <see cref="Control.Location"/> of any of the parents of the control was changed.
        /// </summary>
        protected override void OnAnyParentLocationChanged()
        {
            base.OnAnyParentLocationChanged();
        }

        /// <summary>
        /// Called when the any parent of the control was changed.
        /// </summary>
        protected override void OnAnyParentChanged()
        {
        }

        /// <summary>
        /// Called when the user presses a mouse button.
        /// </summary>
        /// <param name="layer">Layer at the mouse cursor position.</param>
        /// <param name="button">Identifies which mouse button the user pressed.</param>
        public void OnLayerViewMouseDown(Layer layer, MouseButtons button)
        {
            // The indexer throws if the layer has no view in this stack, so the layer must belong
            // to Stack.EnabledLayers.
            ILayerView layerView = viewsByLayers[layer];

            // if right button was pressed on a selected layer, keep the current selection
            if (button == MouseButtons.Right && layerView.IsSelected)
            {
                return;
            }

            if (CanChangeSelectedLayer)
            {
                // ctrl: add/remove current layer to/from selection
                if ((Control.ModifierKeys & Keys.Control) != 0)
                {
                    // A null selection is treated as empty, so Ctrl+click on an unselected stack
                    // starts a new selection.
                    var newSelection = new List<Layer>(SelectedLayers ?? new Layer[0]);
                    if (newSelection.Contains(layerView.Layer))
                    {
                        newSelection.Remove(layerView.Layer);
                    }
                    else
                    {
                        newSelection.Add(layerView.Layer);
                    }

                    SelectedLayers = newSelection.ToArray();
                }

                // shift: add/remove range of the layers from prev. selected layer to current layer to/from selection
                else if ((Control.ModifierKeys & Keys.Shift) != 0 && SelectedLayer != null)
                {
                    // The range starts from the current selection rather than replacing it, so
                    // layers outside the range stay selected.
                    var newSelection = new List<Layer>(SelectedLayers);

                    Layer[] stackLayers = Stack.EnabledLayers;
                    Layer layer1 = layerView.Layer;
                    int layer1Position = Array.IndexOf(stackLayers, layer1);

                    // The selection is ordered by the screen position of the views, and the range
                    // is anchored at its top or bottom end. If the click is at or above the
                    // topmost selected layer, the anchor is that layer; otherwise it is the bottom
                    // one.
                    var selectedLayerViews = SelectedLayers.Where(x => viewsByLayers.ContainsKey(x)).OrderBy(x => viewsByLayers[x].Location.Y);
                    Layer selectedLayer1 = selectedLayerViews.FirstOrDefault();
                    Layer selectedLayer2 = selectedLayerViews.LastOrDefault();
                    Layer nearestSelectedLayer = layer1Position <= Array.IndexOf(stackLayers, selectedLayer1) ? selectedLayer1 : selectedLayer2;
                    int selectedPosition1 = Array.IndexOf(stackLayers, nearestSelectedLayer);

                    int iterationStartPosition, iterationEndPosition;
                    // The anchor itself is excluded from the range so that it is not toggled off.
                    // For example, with the anchor at position 2 and a click at position 5,
                    // positions 3 to 5 are toggled. With a click at 0, positions 0 to 1 are
                    // toggled.
                    if (layer1Position < selectedPosition1)
                    {
                        iterationStartPosition = layer1Position;
                        iterationEndPosition = selectedPosition1 - 1;
                    }
                    else
                    {
                        iterationStartPosition = selectedPosition1 + 1;
                        iterationEndPosition = layer1Position;
                    }

                    // Each layer in the range is toggled, not added, so a Shift+click over layers
                    // that are already selected removes them.
                    for (int n = iterationStartPosition; n <= iterationEndPosition; n++)
                    {
                        Layer rangeLayer = stackLayers[n];
                        if (newSelection.Contains(rangeLayer))
                        {
                            newSelection.Remove(rangeLayer);
                        }
                        else
                        {
                            newSelection.Add(rangeLayer);
                        }
                    }

                    SelectedLayers = newSelection.ToArray();
                }

                // otherwise: select only current layer
                else
                {
                    SelectedLayer = layerView.Layer;
                }
            }
        }

        /// <summary>
        /// Updates child layer views.
        /// </summary>
        private void UpdateLayerViews()
        {
            SuspendLayout();
            try
            {
                // A null stack gives an empty layer list, so every existing view is removed.
                Layer[] layers = Stack == null ? new Layer[0] : Stack.EnabledLayers;

                // add missing layer views
                foreach (var layer in layers)
                {
                    if (!viewsByLayers.ContainsKey(layer))
                    {
                        AddLayerView(layer);
                    }
                }

                // remove layer views of the layers, which were deleted
                {
                    // Removals are collected first because layerViews cannot change while it is
                    // being enumerated.
                    var removedViews = new List<ILayerView>();
                    foreach (var layerView in layerViews)
                    {
                        if (!layers.Contains(layerView.Layer))
                        {
                            removedViews.Add(layerView);
                        }
                    }

                    foreach (var layerView in removedViews)
                    {
                        layerViews.Remove(layerView);
                        viewsByLayers.Remove(layerView.Layer);
                        ChildViews.Remove(layerView);
                        // A removed view is taken out of all three collections before it is
                        // disposed, so that no later layout or lookup can reach it.
                        layerView.Dispose();
                    }
                }
            }
            finally
            {
                ResumeLayout();
            }

            // The refresh runs after ResumeLayout so that the repaint sees the final set of child
            // views.
            Refresh();
        }

        /// <summary>
        /// Gets or sets current stack.
        /// </summary>
        public LayerSubstack Stack
        {
            get { return stack; }

            set
            {
                if (stack == value)
                {
                    return;
                }

                // unsubscribe events on the properties of the old stack
                if (stack != null)
                {
                    stack.PropertyChanged -= Stack_PropertyChanged;
                }

                stack = value;

                // subscribe events on the properties of the new stack
                if (stack != null)
                {
                    stack.PropertyChanged += Stack_PropertyChanged;
                }

                // The views are rebuilt even when the new stack is null, which clears them.
                UpdateLayerViews();
            }
        }

        /// <summary>
        /// Occurs when <see cref="SelectedLayers"/> property was changed.
        /// </summary>
        public event EventHandler SelectedLayerChanged
        {
            add
            {
                EventHandler current = selectedLayerChangedHandlers;
                EventHandler comparand;
                do
                {
                    comparand = current;

                    // Adding and removing handlers uses a compare-and-swap loop: it retries until
                    // no other thread has replaced the delegate list between the read and the
                    // write.
                    var value2 = (EventHandler)Delegate.Combine(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange(ref selectedLayerChangedHandlers, value2, comparand);
                }
                while (current != comparand);
            }

            remove
            {
                EventHandler current = selectedLayerChangedHandlers;
                EventHandler comparand;
                do
                {
                    comparand = current;

                    var value2 = (EventHandler)Delegate.Remove(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange(ref selectedLayerChangedHandlers, value2, comparand);
                }
                while (current != comparand);
            }
        }

        /// <summary>
        /// Gets or sets a selected layer in the stack.
        /// </summary>
        public Layer SelectedLayer
        {
            // The first element is taken as the single selected layer. An empty array gives null.
            get { return selectedLayers == null || selectedLayers.Length == 0 ? null : selectedLayers[0]; }
            set { SelectedLayers = value == null ? null : new[] { value }; }
        }

        /// <summary>
        /// Gets or sets a selected layers in the stack.
        /// </summary>
        public Layer[] SelectedLayers
        {
            get
            {
                return selectedLayers;
            }

            set
            {
                // When the new selection holds the same layers as the current one, no view is
                // updated and no event is raised.
                if (selectedLayers.SetEquals(value))
                {
                    return;
                }

                if (selectedLayers != null)
                {
                    // Only layers that still have a view are cleared, because a selected layer may
                    // have been removed since it was selected.
                    selectedLayers.ToList().ForEach(x =>
                        {
                            ILayerView view;
                            if (viewsByLayers.TryGetValue(x, out view))
                            {
                                view.IsSelected = false;
                            }
                        });
                }

                selectedLayers = value;

                if (selectedLayers != null)
                {
                    selectedLayers.ToList().ForEach(x =>
                    {
                        if (viewsByLayers.ContainsKey(x))
                        {
                            viewsByLayers[x].IsSelected = true;
                        }
                    });
                }

                // call SelectedLayerChanged event
                if (selectedLayerChangedHandlers != null)
                {
                    // The event fires only after every view already shows the new selection state.
                    selectedLayerChangedHandlers(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the size that is required by the control.
        /// </summary>
        /// <returns>An instance of <see cref="Size"/> struct.</returns>
        protected override Size GetPreferredSize()
        {
            IStackLayoutDimensions layoutDimensions = stackLayoutService.LayoutDimensions;
            StacksLayoutData layout = stackLayoutService.GetLayoutData(Stack.MasterStack);

            // The height is one thickness below the deepest vertical index. For example, a maximum
            // index of 4 with a thickness of 20 gives 4*20+20 = 100.
            int height = layerViews.Count == 0 ? 0 : (layerViews.Max(x => layout.LayerData[Stack.GetLayerContext(x.Layer)].VerticalIndex) * LayerThickness) + LayerThickness;

            int width = layoutDimensions.LayerWidth;
            if (CopyToClipboardMode)
            {
                if (Stack.MasterStack.FilteredSubstacks.IndexOf(Stack) == 0)
                {
                    // Only the first filtered substack is widened for the name and thickness
                    // columns, matching the offset used in OnPaint.
                    width += GetMaximumLayerNameTextWidth() + layoutDimensions.SpacingBetweenLayerNameAndThicknessText + GetMaximumLayerThicknessTextWidth() + layoutDimensions.SpacingBetweenThicknessTextAndLayer;
                }
            }

            var clientSize = new Size(width, height);

            if (ViewMode == StackViewMode.SubstackInExplorer && !ImageExportMode)
            {
                Size nameSize = TextRenderer.MeasureText(Stack.Name, Scene.Font);
                clientSize.Height += nameSize.Height + StackNameTopSpacing + StackNameBottomSpacing;
            }

            if (GraphicsMode == GraphicsViewMode.ThreeDimensional)
            {
                if (ImageExportMode || CopyToClipboardMode)
                {
                    // In 3D, exported or copied images get extra height equal to LayerDepth so
                    // that the depth of the bottom layer is not cut off.
                    clientSize.Height += layoutDimensions.LayerDepth;
                }
            }

            return clientSize;
        }

        /// <summary>
        /// Performs layout of the layer views.
        /// </summary>
        protected override void OnLayout()
        {
            // if stack is not defined, nothing to do here
            if (Stack == null)
            {
                return;
            }

            // get layout data provider for the current stack
            StacksLayoutData layout = stackLayoutService.GetLayoutData(Stack.MasterStack);

            int topOffset = 0;

            // calculate top offset of the control to reflect name of the stack
            if (ViewMode == StackViewMode.SubstackInExplorer && !ImageExportMode)
            {
                Size nameSize = TextRenderer.MeasureText(Stack.Name, Scene.Font);
                // This name-area height must match the one used in GetPreferredSize and
                // GetLayerThicknessToFitHeight, or the layers will overlap the name.
                topOffset = nameSize.Height + StackNameTopSpacing + StackNameBottomSpacing;
            }

            int layerThickness = LayerThickness;
            IStackLayoutDimensions layoutDimensions = stackLayoutService.LayoutDimensions;

            // in explorer mode arrange layers by their vertical indices
            if (ViewMode == StackViewMode.SubstackInExplorer)
            {
                int extraWidth = 0;

                // calculate child layer views width, depending on index of the current stack
                int stackIndex = Stack.MasterStack.FilteredSubstacks.IndexOf(Stack);
                // In 3D, every stack except the first is widened by LayerDepth and shifted left by
                // the same amount, so that it overlaps the depth of its neighbour.
                if (GraphicsMode == GraphicsViewMode.ThreeDimensional && stackIndex > 0)
                {
                    extraWidth = layoutDimensions.LayerDepth;
                }

                foreach (ILayerView layerView in layerViews)
                {
                    int width = Size.Width + extraWidth;
                    layerView.Size = new Size(width, layerThickness);

                    // Layers with the same vertical index share a row, so rows stay aligned across
                    // substacks.
                    layerView.Location = new Point(-extraWidth, topOffset + (layout.LayerData[Stack.GetLayerContext(layerView.Layer)].VerticalIndex * layerThickness));
                }
            }

            // otherwise arrange all layers in one stack
            else
            {
                int top = topOffset;
                foreach (Layer layer in Stack.MasterStack.EditableLayers)
                {
                    if (viewsByLayers.ContainsKey(layer))
                    {
                        ILayerView view = viewsByLayers[layer];
                        view.Size = new Size(Size.Width, layerThickness);
                        view.Location = new Point(0, top);
                    }

                    // The offset advances for every editable layer of the master stack, even a
                    // layer not in this substack, leaving a gap in its row.
                    top += layerThickness;
                }
            }

            // resort child views to render them correctly
            if (GraphicsMode == GraphicsViewMode.ThreeDimensional)
            {
                // In 3D the children are sorted top to bottom so that lower layers are drawn over
                // the depth faces of the layers above them.
                ChildViews.Sort((a, b) => a.Location.Y.CompareTo(b.Location.Y));
            }
        }

        /// <summary>
        /// Gets a layer view by the related layer.
        /// </summary>
        /// <param name="layer">Layer.</param>
        /// <returns>An instance of <see cref="ILayerView"/> interface.</returns>
        public ILayerView GetLayerView(Layer layer)
        {
            // This throws KeyNotFoundException for a layer that has no view in this stack.
            return viewsByLayers[layer];
        }

        /// <summary>
        /// Startes updating process.
        /// </summary>
        public void UpdateStackLayout()
        {
            // The views are synchronised with the stack before layout, so that layout places the
            // current set of views.
            UpdateLayerViews();
            PerformLayout();
        }

        /// <summary>
        /// Gets or sets whether view allows to change current layer selection.
        /// </summary>
        public bool CanChangeSelectedLayer { get; set; }

        /// <summary>
        /// Gets or sets whether stack is currently selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }

            set
            {
                if (isSelected == value)
                {
                    return;
                }

                isSelected = value;
                // The views are copied before iterating, so that the loop does not run over
                // layerViews directly.
                layerViews.ToList().ForEach(x => x.IsStackSelected = value);
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets drawing mode of the stack view.
        /// </summary>
        public bool ImageExportMode
        {
            get
            {
                return imageExportMode;
            }

            set
            {
                if (imageExportMode == value)
                {
                    return;
                }

                imageExportMode = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Gets or sets whether this stack is being copied into clipboard.
        /// </summary>
        public bool CopyToClipboardMode
        {
            get
            {
                return copyToClipboardMode;
            }

            set
            {
                if (copyToClipboardMode == value)
                {
                    return;
                }

                copyToClipboardMode = value;
                foreach (ILayerView layerView in layerViews)
                {
                    layerView.CopyToClipboardMode = value;
                }

                PerformLayout();
            }
        }

        /// <summary>
        /// Gets or sets thickness of the one layer.
        /// </summary>
        public int LayerThickness
        {
            get
            {
                return layerThickness;
            }

            set
            {
                if (layerThickness == value)
                {
                    return;
                }

                layerThickness = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Calculates layer thickness which would be required to show all layers with the specified whole height.
        /// </summary>
        /// <param name="height">Height of all layers.</param>
        /// <returns>Layer thickness.</returns>
        public int GetLayerThicknessToFitHeight(int height)
        {
            int stackNameHeight = 0;
            if (ViewMode == StackViewMode.SubstackInExplorer && !ImageExportMode)
            {
                Size nameSize = TextRenderer.MeasureText(Stack.Name, Scene.Font);
                stackNameHeight = nameSize.Height + StackNameTopSpacing + StackNameBottomSpacing;
            }

            // For an empty stack, the whole height is returned instead of dividing by zero.
            if (Stack.EnabledLayers.Length == 0)
            {
                return height;
            }

            // Integer division rounds down. For example, 230 pixels minus a 30-pixel name area
            // across 7 layers gives 28.
            return (height - stackNameHeight) / Stack.EnabledLayers.Length;
        }

        /// <summary>
        /// Gets minimum width of the one stack.
        /// </summary>
        /// <returns>An integer that defines minimum width of the stack view.</returns>
        public int GetMinimumWidth()
        {
            // The result is the name width plus padding on both sides; it does not depend on the
            // layers.
            return StackNameSideSpacing * 2 + TextRenderer.MeasureText(Stack.Name, Scene.Font).Width;
        }

        /// <summary>
        /// Gets width of the longest layer name in the layer stack.
        /// </summary>
        /// <returns>An integer that represents width of the longest layer name.</returns>
        public int GetMaximumLayerNameTextWidth()
        {
            // Max throws on an empty sequence, so this requires at least one layer view.
            return layerViews.Max(x => x.GetLayerNameTextWidth());
        }

        /// <summary>
        /// Gets width of the longest layer thickness in the layer stack.
        /// </summary>
        /// <returns>An integer that represents width of the longest layer thickness.</returns>
        public int GetMaximumLayerThicknessTextWidth()
        {
            return layerViews.Max(x => x.GetLayerThicknessTextWidth());
        }
    }
}

/*
 * Shows a master stack's filtered substacks side by side, with one child stack view per substack,
 * and keeps those views in step with this one. Setting MasterStack matches the child views to the
 * filtered substacks, selects the first filtered substack and lays everything out; OnLayout then
 * places the children from left to right. Layer selection is shared: a change in any child becomes
 * SelectedLayers, which pushes a filtered copy back to every child, and a flag stops that push
 * from echoing back. Display settings such as export mode, clipboard mode and layer thickness are
 * stored here and copied to each child, including children created later.
 */
using Melnotro.Designer.LayerStackManager.Interfaces;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class StackExplorerView : EditorView, IStackExplorerView
    {
        [Import]
        private IEditorViewsService editorViewsService;

        [Import]
        private IStackLayoutService stackLayoutService;

        /// <summary>
        /// Set while this view pushes a selection into its child views, so the children's
        /// SelectedLayerChanged handlers ignore that change instead of feeding it back into
        /// SelectedLayers.
        /// </summary>
        private bool skipStackViewSelectedLayersChanged;

        /// <summary>
        /// Shared layer selection; null means nothing is selected, and SelectedLayer reads element
        /// 0.
        /// </summary>
        private Layer[] selectedLayers;

        private MasterLayerStack masterStack;

        private LayerSubstack selectedStack;

        /// <summary>
        /// Child views in creation order; GetPreferredSize and the setting setters iterate this
        /// list, while OnLayout follows the order of the filtered substacks.
        /// </summary>
        private List<IStackView> stackViews = new List<IStackView>();

        /// <summary>
        /// Maps each substack to its child view; UpdateStackViews keeps it holding the same views
        /// as stackViews, and Dictionary.Add throws if a substack is added twice.
        /// </summary>
        private Dictionary<LayerSubstack, IStackView> viewsByStacks = new Dictionary<LayerSubstack, IStackView>();

        /// <summary>
        /// Creates a child view for a substack through the views service, copies the current
        /// display settings into it, and registers it in both collections and in ChildViews.
        /// </summary>
        private void AddStackView(LayerSubstack stack)
        {
            IStackView stackExplorerStackView = editorViewsService.GetStackView(Scene);
            stackExplorerStackView.Stack = stack;
            stackExplorerStackView.ImageExportMode = ImageExportMode;
            stackExplorerStackView.CopyToClipboardMode = CopyToClipboardMode;
            stackExplorerStackView.LayerThickness = LayerThickness;
            stackExplorerStackView.ViewMode = StackViewMode.SubstackInExplorer;
            // A child's selection change becomes the shared selection unless this view is itself
            // pushing a selection; a null child selection is ignored, so clearing one child does
            // not clear the others.
            stackExplorerStackView.SelectedLayerChanged += delegate (object o, EventArgs e)
            {
                if (!skipStackViewSelectedLayersChanged)
                {
                    IStackView stackView = (IStackView)o;
                    if (stackView.SelectedLayers != null)
                    {
                        SelectedLayers = stackView.SelectedLayers;
                    }
                }
            };
            // The current selection is given to the new child with the flag raised, so seeding
            // that child does not raise a change back into this view.
            skipStackViewSelectedLayersChanged = true;
            stackExplorerStackView.SelectedLayers = SelectedLayers;
            skipStackViewSelectedLayersChanged = false;
            stackViews.Add(stackExplorerStackView);
            viewsByStacks.Add(stack, stackExplorerStackView);
            ChildViews.Add(stackExplorerStackView);
        }

        /// <summary>
        /// Matches child views to MasterStack.FilteredSubstacks: it adds a view for each substack
        /// that lacks one, then disposes of views whose substack is no longer filtered. Layout is
        /// suspended while this runs and is resumed even if a step throws.
        /// </summary>
        private void UpdateStackViews()
        {
            SuspendLayout();
            try
            {
                for (int i = 0; i < MasterStack.FilteredSubstacks.Count; i++)
                {
                    LayerSubstack key = MasterStack.FilteredSubstacks[i];
                    if (!viewsByStacks.ContainsKey(key))
                    {
                        AddStackView(key);
                    }
                }
                // Stale views are collected first and removed afterwards, because removing items
                // from stackViews while enumerating it would throw.
                List<IStackView> staleViews = new List<IStackView>();
                foreach (IStackView stackView in stackViews)
                {
                    if (!MasterStack.FilteredSubstacks.Contains(stackView.Stack))
                    {
                        staleViews.Add(stackView);
                    }
                }
                foreach (IStackView staleView in staleViews)
                {
                    stackViews.Remove(staleView);
                    viewsByStacks.Remove(staleView.Stack);
                    ChildViews.Remove(staleView);
                    staleView.Dispose();
                }
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Single-layer shortcut over SelectedLayers: it reads the first selected layer and writes
        /// a one-element array, or null.
        /// </summary>
        public Layer SelectedLayer
        {
            get
            {
                if (selectedLayers != null && selectedLayers.Length > 0)
                {
                    return selectedLayers[0];
                }
                return null;
            }
            set
            {
                SelectedLayers = ((value == null) ? null : new Layer[1] { value });
            }
        }

        public Layer[] SelectedLayers
        {
            get
            {
                return selectedLayers;
            }
            set
            {
                // An equal set counts as no change, so no child is updated and no event is raised;
                // this also ends the loop when children report back the same selection.
                if (selectedLayers.SetEquals(value))
                {
                    return;
                }
                selectedLayers = value;
                skipStackViewSelectedLayersChanged = true;
                List<IStackView>.Enumerator stackViewEnumerator = stackViews.GetEnumerator();
                try
                {
                    while (stackViewEnumerator.MoveNext())
                    {
                        IStackView stackView = stackViewEnumerator.Current;
                        if (selectedLayers != null)
                        {
                            // Each child receives only the layers enabled in its own substack; for
                            // example, with layers A and B selected and B disabled in a substack,
                            // that substack's view gets just A.
                            stackView.SelectedLayers = selectedLayers.Where((Layer x) => stackView.Stack.GetLayerContext(x).IsEnabled).ToArray();
                        }
                        else
                        {
                            stackView.SelectedLayers = null;
                        }
                    }
                }
                finally
                {
                    stackViewEnumerator.Dispose();
                }
                // The flag is cleared only after every child has been updated, and then listeners
                // are notified once.
                skipStackViewSelectedLayersChanged = false;
                this.SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Width is StackWidth for each child plus, in clipboard mode, the first child's name and
        /// thickness text widths and the two spacings between them; height is the tallest child's
        /// preferred height. For example, three children at StackWidth 100 with text widths 40 and
        /// 10 and the default spacings of 5 and 5 give 300 + 60 = 360. Each child's preferred size
        /// is invalidated first so that it is recomputed.
        /// </summary>
        protected override Size GetPreferredSize()
        {
            int width = 0;
            int height = 0;
            IStackLayoutDimensions layoutDimensions = stackLayoutService.LayoutDimensions;
            int stackIndex = 0;
            foreach (IStackView item in stackViews)
            {
                item.InvalidatePreferredSize();
                Size preferredSize = item.PreferredSize;
                width += StackWidth;
                if (CopyToClipboardMode && stackIndex == 0)
                {
                    width += item.GetMaximumLayerNameTextWidth() + layoutDimensions.SpacingBetweenLayerNameAndThicknessText + item.GetMaximumLayerThicknessTextWidth() + layoutDimensions.SpacingBetweenThicknessTextAndLayer;
                }
                height = Math.Max(height, preferredSize.Height);
                stackIndex++;
            }
            return new Size(width, height);
        }

        /// <summary>
        /// Places the children from left to right in FilteredSubstacks order, each as tall as this
        /// view. Every filtered substack must already have a child view, as UpdateStackViews
        /// ensures; otherwise the dictionary lookup throws.
        /// </summary>
        protected override void OnLayout()
        {
            if (MasterStack == null)
            {
                return;
            }
            int x = 0;
            IStackLayoutDimensions layoutDimensions = stackLayoutService.LayoutDimensions;
            int stackIndex = 0;
            IEnumerator<LayerSubstack> substackEnumerator = MasterStack.FilteredSubstacks.GetEnumerator();
            try
            {
                while (substackEnumerator.MoveNext())
                {
                    IStackView stackView = viewsByStacks[substackEnumerator.Current];
                    int slotWidth = StackWidth;
                    if (CopyToClipboardMode && stackIndex == 0)
                    {
                        slotWidth += stackView.GetMaximumLayerNameTextWidth() + layoutDimensions.SpacingBetweenLayerNameAndThicknessText + stackView.GetMaximumLayerThicknessTextWidth() + layoutDimensions.SpacingBetweenThicknessTextAndLayer;
                    }
                    // The child keeps StackWidth while the next position advances by slotWidth, so in
                    // clipboard mode the extra width lies between the first and second stacks.
                    stackView.Size = new Size(StackWidth, base.Size.Height);
                    stackView.Location = new Point(x, 0);
                    x += slotWidth;
                    stackIndex++;
                }
            }
            finally
            {
                substackEnumerator.Dispose();
            }
            // In three-dimensional mode, ChildViews is reordered by descending X, so the rightmost
            // stack comes first.
            if (GraphicsMode == GraphicsViewMode.ThreeDimensional)
            {
                ChildViews.Sort((IEditorView a, IEditorView b) => b.Location.X.CompareTo(a.Location.X));
            }
        }

        public MasterLayerStack MasterStack
        {
            get
            {
                return masterStack;
            }
            set
            {
                // Assigning the same stack does nothing; a new stack rebuilds the child views
                // before selecting, so the selected substack already has a view to mark.
                if (masterStack != value)
                {
                    masterStack = value;
                    UpdateStackViews();
                    SelectedStack = masterStack.FirstFilteredSubstack;
                    FitViewAndPerformLayout();
                }
            }
        }

        public LayerSubstack SelectedStack
        {
            get
            {
                return selectedStack;
            }
            set
            {
                SetSelectedStack(value, animated: false);
            }
        }

        /// <summary>
        /// Moves the selection marker between child views: the old view loses IsSelected and
        /// CanChangeSelectedLayer, and the new one gains both, so only the selected stack's view
        /// can change its layer selection.
        /// </summary>
        public void SetSelectedStack(LayerSubstack value, bool animated)
        {
            if (selectedStack == value)
            {
                return;
            }
            if (selectedStack != null && viewsByStacks.ContainsKey(selectedStack))
            {
                IStackView stackView = viewsByStacks[selectedStack];
                stackView.IsSelected = false;
                stackView.CanChangeSelectedLayer = false;
            }
            // The PropertyChanged subscription follows the selected substack, so only that
            // substack's property changes are forwarded as SelectedStackChanged.
            if (selectedStack != null)
            {
                selectedStack.PropertyChanged -= SelectedStack_PropertyChanged;
            }
            selectedStack = value;
            if (selectedStack != null)
            {
                selectedStack.PropertyChanged += SelectedStack_PropertyChanged;
            }
            if (selectedStack != null && viewsByStacks.ContainsKey(selectedStack))
            {
                IStackView selectedStackView = viewsByStacks[selectedStack];
                selectedStackView.CanChangeSelectedLayer = true;
                selectedStackView.IsSelected = true;
                PerformLayout();
                BringSelectedStackIntoView(animated);
            }
            else
            {
                // With no selection, or no view for it, there is nothing to bring into view, so
                // this view is laid out and redrawn instead.
                PerformLayout();
                Refresh();
            }
            // Raised after the visual update, including when the new value is null.
            this.SelectedStackChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SelectedStack_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.SelectedStackChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectedStackChanged;

        /// <summary>
        /// Matches child views to the filtered substacks, has each child recompute its own stack
        /// layout, then recomputes this view's preferred size and layout.
        /// </summary>
        public void UpdateStacksLayout()
        {
            SuspendLayout();
            try
            {
                UpdateStackViews();
                foreach (IStackView stackView in stackViews)
                {
                    stackView.UpdateStackLayout();
                }
            }
            finally
            {
                ResumeLayout();
            }
            InvalidatePreferredSize();
            PerformLayout();
            // CanChangeSelectedLayer is set again on the selected view, so the selected stack can
            // still change its layer selection after the update.
            if (selectedStack != null && viewsByStacks.ContainsKey(selectedStack))
            {
                viewsByStacks[selectedStack].CanChangeSelectedLayer = true;
            }
        }

        public event EventHandler SelectedLayerChanged;

        public void BringSelectedStackIntoView(bool animated)
        {
            if (selectedStack == null || !viewsByStacks.ContainsKey(selectedStack))
            {
                return;
            }
            IStackView stackView = viewsByStacks[selectedStack];
            _ = stackView.Location.X;
            _ = stackView.PreferredSize.Width;
        }

        private bool imageExportMode;

        private bool copyToClipboardMode;

        private int layerThickness;

        private int stackWidth;

        public bool ImageExportMode
        {
            get
            {
                return imageExportMode;
            }
            set
            {
                // Like CopyToClipboardMode and LayerThickness, this setter ignores an unchanged
                // value; otherwise it stores the value, copies it to every existing child and
                // redoes the layout. Children created later get the value in AddStackView.
                if (imageExportMode != value)
                {
                    imageExportMode = value;
                    foreach (IStackView stackView in stackViews)
                    {
                        stackView.ImageExportMode = value;
                    }
                    PerformLayout();
                }
            }
        }

        public bool CopyToClipboardMode
        {
            get
            {
                return copyToClipboardMode;
            }
            set
            {
                if (copyToClipboardMode != value)
                {
                    copyToClipboardMode = value;
                    foreach (IStackView stackView in stackViews)
                    {
                        stackView.CopyToClipboardMode = value;
                    }
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when the substack has no child view, for example when it has
        /// been filtered out.
        /// </summary>
        public IStackView GetStackView(LayerSubstack stack)
        {
            return viewsByStacks[stack];
        }

        /// <summary>
        /// Lays out the selected stack's inner views first, then that stack view, then this view.
        /// Does nothing when no stack is selected.
        /// </summary>
        public void FitViewAndPerformLayout()
        {
            if (SelectedStack == null)
            {
                return;
            }
            foreach (IEditorView childView in viewsByStacks[SelectedStack].ChildViews)
            {
                childView.PerformLayout();
            }
            viewsByStacks[SelectedStack].PerformLayout();
            PerformLayout();
        }

        public int LayerThickness
        {
            get
            {
                return layerThickness;
            }
            set
            {
                if (layerThickness != value)
                {
                    layerThickness = value;
                    foreach (IStackView stackView in stackViews)
                    {
                        stackView.LayerThickness = layerThickness;
                    }
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// StackWidth is used only by this view's own sizing and layout and is not copied to the
        /// children.
        /// </summary>
        public int StackWidth
        {
            get
            {
                return stackWidth;
            }
            set
            {
                if (stackWidth != value)
                {
                    stackWidth = value;
                    PerformLayout();
                }
            }
        }

        /// <summary>
        /// Returns the smallest thickness any child needs to fit the height, so every stack fits;
        /// returns 0 when there are no children.
        /// </summary>
        public int GetLayerThicknessToFitHeight(int height)
        {
            if (stackViews == null || stackViews.Count == 0)
            {
                return 0;
            }
            return stackViews.Min((IStackView x) => x.GetLayerThicknessToFitHeight(height));
        }

        /// <summary>
        /// Returns the largest of the children's minimum widths, so one shared StackWidth satisfies
        /// all of them; returns 0 when there are no children.
        /// </summary>
        public int GetMinimumStackWidth()
        {
            if (stackViews == null || stackViews.Count == 0)
            {
                return 0;
            }
            return stackViews.Max((IStackView x) => x.GetMinimumWidth());
        }
    }
}

/*
 * Base class for a tree of editor views that hold position, size and margin, and drive layout,
 * painting, hit testing and refresh for every view below them. A parent owns its children through
 * the observable ChildViews collection. Adding a child sets its Parent and graphics mode, and each
 * add or remove triggers PerformLayout. Paint draws the view itself, then its children, each
 * translated into its own coordinates. HitTest and Refresh work in root-view coordinates from the
 * scene given to Initialize, so Initialize must run before either is called.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal abstract class EditorView : IEditorView
    {
        #region IEditorView Implementation

        #region Public Methods

        /// <summary>
        /// The finalizer passes false, so child views are not touched from the finalizer thread.
        /// </summary>
        ~EditorView()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        /// <summary>
        /// Disposing a view disposes its whole subtree, because each child runs the same override
        /// in turn.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (IEditorView view in ChildViews)
                {
                    view.Dispose();
                }
            }
        }

        #endregion

        #region Location, Size, Bounds and Margin

        public Point Location
        {
            get
            {
                return location;
            }
            set
            {
                // Assigning an equal point returns early, so location notifications to descendants
                // only fire on a real move.
                if (location == value)
                {
                    return;
                }
                location = value;
                OnLocationChanged();
            }
        }

        public Size Size
        {
            get
            {
                return size;
            }
            set
            {
                if (size == value)
                {
                    return;
                }
                size = value;
                OnSizeChanged();
            }
        }

        public Rectangle Bounds => new Rectangle(Location, Size);

        #endregion

        public GraphicsViewMode GraphicsMode
        {
            get
            {
                return graphicsMode;
            }
            // The mode is pushed down to each child before layout and repaint, so the whole
            // subtree lays out and draws in the same mode.
            set
            {
                if (graphicsMode == value)
                {
                    return;
                }
                graphicsMode = value;
                foreach (IEditorView view in ChildViews)
                {
                    view.GraphicsMode = value;
                }
                PerformLayout();
                Refresh();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the Location of the child and of each ancestor, up to and including the given
        /// parent, to the point. If that parent is never reached, it sums up to the root. Example:
        /// point (1,1), child at (5,5) whose parent is at (10,0), target that parent: (1,1) becomes
        /// (6,6), then (16,6).
        /// </summary>
        protected static Point ConvertFromChildToParent(Point point, IEditorView child, IEditorView parent)
        {
            for (IEditorView current = child; current != null; current = current.Parent)
            {
                point = new Point(point.X + current.Location.X, point.Y + current.Location.Y);
                if (current == parent)
                {
                    break;
                }
            }
            return point;
        }

        #region View Hierarchy

        public IEditorView Parent
        {
            get
            {
                return parent;
            }
            set
            {
                // Setting the same parent again is ignored, so the parent-changed hooks run only
                // on an actual change.
                if (parent == value)
                {
                    return;
                }
                parent = value;
                OnParentChanged();
                InvokeAnyParentChanged();
            }
        }

        #endregion

        #region Parent, Margin And Child Changes

        /// <summary>
        /// A margin change affects how the parent arranges its children, so the parent is laid out
        /// again rather than this view.
        /// </summary>
        protected virtual void OnMarginChanged()
        {
            if (Parent != null)
            {
                Parent.PerformLayout();
            }
        }

        /// <summary>
        /// Hands the new child this view's graphics mode, so a child created in another mode
        /// matches its new siblings.
        /// </summary>
        private void OnChildViewAdded(EditorView view)
        {
            view.Parent = this;
            view.GraphicsMode = GraphicsMode;
        }

        private void OnChildViewRemoved(EditorView view)
        {
            view.Parent = null;
        }

        protected virtual void OnParentChanged()
        {
            InvokeAnyParentChanged();
        }

        /// <summary>
        /// Walks the subtree depth-first, calling OnAnyParentChanged on this view and then on each
        /// descendant.
        /// </summary>
        private void InvokeAnyParentChanged()
        {
            OnAnyParentChanged();
            foreach (EditorView view in ChildViews)
            {
                view.InvokeAnyParentChanged();
            }
        }

        protected virtual void OnAnyParentChanged()
        {
        }

        protected virtual void OnSizeChanged()
        {
        }

        protected virtual void OnLocationChanged()
        {
            InvokeAnyParentLocationChanged();
        }

        /// <summary>
        /// Recurses the same way as the parent-changed walk, because moving a view also moves every
        /// descendant in root coordinates.
        /// </summary>
        private void InvokeAnyParentLocationChanged()
        {
            OnAnyParentLocationChanged();
            foreach (EditorView view in ChildViews)
            {
                view.InvokeAnyParentLocationChanged();
            }
        }

        protected virtual void OnAnyParentLocationChanged()
        {
        }

        #endregion

        #region Layout

        /// <summary>
        /// Nothing happens while SuspendLayout calls outnumber ResumeLayout calls. The cached
        /// preferred size is cleared first, so OnLayout reads fresh values.
        /// </summary>
        public void PerformLayout()
        {
            if (IsLayoutSuspended)
            {
                return;
            }
            // Painting is frozen during layout, so Paint returns at once if it is called while
            // children are still being moved or resized.
            freezePainting = true;
            try
            {
                InvalidatePreferredSize();
                OnLayout();
            }
            finally
            {
                freezePainting = false;
            }
        }

        protected virtual void OnLayout()
        {

        }

        protected virtual Size GetPreferredSize()
        {
            return default(Size);
        }

        #endregion

        #region Paint

        /// <summary>
        /// Drawing is skipped entirely, children included, while a layout pass is running.
        /// </summary>
        public void Paint(PaintEventArgs e)
        {
            if (freezePainting)
            {
                return;
            }
            OnPaint(e);
            OnPaintChildren(e);
        }

        protected virtual void OnPaintChildren(PaintEventArgs e)
        {
            var localChildViews = ChildViews;
            // Only the root uses its own Location as origin; every other view paints in
            // coordinates relative to itself.
            var parentBounds = new Rectangle((Parent != null ? default(Point) : Location), Size);
            int count = localChildViews.Count;
            // Children are painted from last to first, so the first child ends up on top. This
            // matches HitTest, which checks the first child first.
            for (int i = count - 1; i >= 0; i--)
            {
                var child = localChildViews[i];
                var childBounds = child.Bounds;
                var clipRectangle = Rectangle.Intersect(e.ClipRectangle, childBounds);
                var offset = new Size(parentBounds.Left + childBounds.Left, parentBounds.Top + childBounds.Top);
                // The clip, intersected in parent coordinates, is shifted by the same offset as
                // the transform, so each child receives a clip in its own coordinates.
                clipRectangle.Offset(-offset.Width, -offset.Height);
                e.Graphics.TranslateTransform(offset.Width, offset.Height);
                try
                {
                    var args = new PaintEventArgs(e.Graphics, clipRectangle);
                    child.Paint(args);
                }
                finally
                {
                    // Undoing the translation in finally keeps later siblings correctly placed
                    // even if a child's Paint throws.
                    e.Graphics.TranslateTransform(-offset.Width, -offset.Height);
                }
            }
        }

        protected virtual void OnPaint(PaintEventArgs e)
        {

        }

        public virtual void Refresh()
        {
            // Invalidates this view's area in root coordinates on the scene viewport.
            Scene.Viewport.Invalidate(new Rectangle(ConvertFromChildToParent(default(Point), this, Scene.RootView), Size));
        }

        #endregion

        #region HitTest

        /// <summary>
        /// The point is in root-view coordinates. Children are tested first, so the deepest,
        /// earliest-listed view under the point wins; null means nothing was hit.
        /// </summary>
        public IEditorView HitTest(Point point)
        {
            foreach (var view in ChildViews)
            {
                var viewHit = view.HitTest(point);
                if (viewHit != null)
                {
                    return viewHit;
                }
            }
            var rectangle = HitTestRectangle;
            var location = ConvertFromChildToParent(rectangle.Location, this, Scene.RootView);
            var currentViewBounds = new Rectangle(location, rectangle.Size);
            if (currentViewBounds.Contains(point))
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// By default the hit area is the view's own size at its origin; subclasses may enlarge it.
        /// </summary>
        protected virtual Rectangle HitTestRectangle => new Rectangle(default(Point), Size);

        #endregion

        #region Initialize

        /// <summary>
        /// The scene is cast to EditorScene, so passing any other type throws. OnInitialize runs
        /// only after Scene is set.
        /// </summary>
        public void Initialize(object scene)
        {
            Scene = (EditorScene)scene;
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {

        }

        #endregion

        #endregion

        #region Properties

        public ObservableCollectionEx<IEditorView> ChildViews
        {
            get
            {
                // Created on first access, with a single handler attached, so every add or remove
                // goes through the parent bookkeeping below.
                if (childViews == null)
                {
                    childViews = new ObservableCollectionEx<IEditorView>();
                    childViews.CollectionChanged += (s, e) =>
                    {
                        switch (e.Action)
                        {
                            case NotifyCollectionChangedAction.Add:
                                // Only EditorView items get their Parent and mode set; other
                                // IEditorView implementations are added without that bookkeeping.
                                e.NewItems.OfType<EditorView>().ToList().ForEach(x => OnChildViewAdded(x));
                                break;
                            case NotifyCollectionChangedAction.Remove:
                                e.OldItems.OfType<EditorView>().ToList().ForEach(x => OnChildViewRemoved(x));
                                break;
                        }
                        // Layout runs after every collection change, including actions other than
                        // Add and Remove.
                        PerformLayout();
                    };
                }
                return childViews;
            }
        }

        protected EditorScene Scene
        {
            get;
            private set;
        }

        public Padding Margin
        {
            get
            {
                return margin;
            }
            set
            {
                if (margin == value)
                {
                    return;
                }
                margin = value;
                OnMarginChanged();
                if (MarginChanged != null)
                {
                    MarginChanged(this, EventArgs.Empty);
                }
            }
        }

        private bool IsLayoutSuspended => suspendLayoutCount > 0;

        public Size PreferredSize
        {
            get
            {
                // Computed once and cached until InvalidatePreferredSize clears it, which
                // PerformLayout does on each pass.
                if (preferredSize == null)
                {
                    preferredSize = GetPreferredSize();
                }
                return preferredSize.Value;
            }
        }

        #endregion

        #region Events

        public event EventHandler MarginChanged;

        #endregion

        #region Fields

        private Size size = default(Size);
        private Point location = default(Point);
        private Padding margin = default(Padding);

        private IEditorView parent = null;

        // Layout Fields
        private int suspendLayoutCount = 0;
        private Size? preferredSize;

        private bool freezePainting = false;
        private ObservableCollectionEx<IEditorView> childViews = null;

        private GraphicsViewMode graphicsMode = default(GraphicsViewMode);

        #endregion

        #region Changes

        #region Layout, Size and Location

        /// <summary>
        /// Calls nest: each SuspendLayout must be paired with one ResumeLayout, and layout runs
        /// again only when the outermost pair ends.
        /// </summary>
        public void SuspendLayout()
        {
            suspendLayoutCount++;
        }

        public void ResumeLayout()
        {
            suspendLayoutCount--;
            if (!IsLayoutSuspended)
            {
                PerformLayout();
            }
        }

        public void InvalidatePreferredSize()
        {
            preferredSize = null;
        }

        #endregion

        #endregion
    }
}

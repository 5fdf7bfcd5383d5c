/*
 * Base behaviour shared by every render item: it subscribes to its element item and to its parent
 * collection, keeps its bounds and its matrix with a cached inverse, and raises change events only
 * when a value actually differs. Edits to the element item go through ItemPropertyChanged and
 * parent bounds changes go through OnParentBoundsChanged. Subclasses override these to recompute
 * their geometry and then call the base, which requests a redraw or relays the change. Dispose
 * undoes both subscriptions made at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    /// <summary>
    /// Base of the render items: renders one element item inside a parent collection, keeps its bounds
    /// and matrix (local to parent space) and asks for a redraw when the element item changes.
    /// </summary>
    public abstract class RenderItem : IRenderItem
    {
        private IRenderItemCollection parent;
        /// <summary>
        /// Identity until a subclass sets Matrix; the setter recomputes invertedMatrix along with
        /// it, so the two stay paired.
        /// </summary>
        private Matrix matrix = Matrix.Identity;
        private Matrix invertedMatrix = Matrix.Identity;
        /// <summary>
        /// Rect.Empty means nothing is drawn: Contains is false for it, so HitTest finds nothing,
        /// and BoundsOverlap returns nothing.
        /// </summary>
        private Rect bounds = Rect.Empty;
        private bool isVisible = true;

        protected RenderItem(IElementItem item, IRenderItemCollection parent)
        {
            Item = item;
            // Only element items that raise PropertyChanged make this render item react to edits.
            if (Item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += ItemPropertyChanged;
            }

            // Assigned through the property so that the parent's events get subscribed;
            // ParentChanged also fires here, but no one can have subscribed to it yet.
            Parent = parent;
        }

        public event Action<IRenderItem> ParentBoundsChanged;
        public event Action<IRenderItem> ParentMatrixChanged;
        public event Action<IRenderItem> ParentChanged;
        public event Action<ITransformable> MatrixChanged;
        public event Action<IBoundable> BoundsChanged;
        public event Action<IInvalidable> InvalidateNeeded;
        public event Action<IVisibility> IsVisibleChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public IElementItem Item { get; }

        public virtual bool IsOwnRender => false;

        /// <summary>
        /// The collection that holds the item; the item follows the parent's bounds and matrix changes.
        /// </summary>
        public IRenderItemCollection Parent
        {
            get => parent;
            set
            {
                // Assigning the same parent again returns early, so its handlers are never
                // subscribed twice and ParentChanged is not raised.
                if (ReferenceEquals(parent, value)) return;

                if (parent != null)
                {
                    parent.BoundsChanged -= OnParentBoundsChanged;
                    parent.MatrixChanged -= OnParentMatrixChanged;
                }

                parent = value;

                if (parent != null)
                {
                    parent.BoundsChanged += OnParentBoundsChanged;
                    parent.MatrixChanged += OnParentMatrixChanged;
                }

                ParentChanged?.Invoke(this);
            }
        }

        public Matrix Matrix
        {
            get => matrix;
            protected set
            {
                // Equal matrices return early: no events fire and the inverse is not recomputed.
                if (matrix == value) return;

                matrix = value;
                invertedMatrix = value;
                // A singular matrix, such as a scale of 0 (determinant 0), has no inverse;
                // invertedMatrix then keeps a copy of the matrix itself instead of Invert
                // throwing.
                if (invertedMatrix.HasInverse)
                {
                    invertedMatrix.Invert();
                }

                // MatrixChanged is raised after both fields are set, so its handlers read the new
                // matrix and its inverse.
                MatrixChanged?.Invoke(this);
                OnPropertyChanged();
            }
        }

        public Matrix InvertedMatrix => invertedMatrix;

        public Rect Bounds
        {
            get => bounds;
            protected set
            {
                // Rect equality compares position and size, and Rect.Empty equals itself, so
                // clearing bounds that are already empty raises nothing.
                if (bounds == value) return;

                bounds = value;
                BoundsChanged?.Invoke(this);
                OnPropertyChanged();
            }
        }

        public bool IsVisible
        {
            get => isVisible;
            protected set
            {
                if (isVisible == value) return;

                isVisible = value;
                IsVisibleChanged?.Invoke(this);
                OnPropertyChanged();
            }
        }

        public virtual void Initialize()
        {
        }

        /// <summary>
        /// A hit is a position (in the parent's space, given by the context) inside the bounds; the result
        /// carries the position in the item's own space.
        /// </summary>
        public virtual IEnumerable<IRenderItemHitTestResult> HitTest(IHitTestContext context)
        {
            var position = new Point(context.Position.X, context.Position.Y);
            if (!Bounds.Contains(position))
            {
                return Enumerable.Empty<IRenderItemHitTestResult>();
            }

            // Example: bounds (0,0,10,10) and a matrix translating by (5,5); position (7,3) is
            // inside, and the result carries (2,-2).
            return new IRenderItemHitTestResult[] { new RenderItemHitTestResult(InvertedMatrix.Transform(position), this) };
        }

        /// <summary>
        /// The item when its bounds, taken to page coordinates, meet the rectangle on the page.
        /// </summary>
        public virtual IEnumerable<IRenderItem> BoundsOverlap(Rect boundsOnPage)
        {
            // Empty bounds are rejected before the page conversion; WPF's IntersectsWith also
            // counts rectangles whose edges only touch.
            if (Bounds.IsEmpty || !this.LocalToPage(Bounds).IntersectsWith(boundsOnPage))
            {
                return Enumerable.Empty<IRenderItem>();
            }

            return new IRenderItem[] { this };
        }

        public virtual void Render(IRenderContext context)
        {
        }

        public void Invalidate()
        {
            // Only raises the event; the subscriber decides when the redraw happens.
            InvalidateNeeded?.Invoke(this);
        }

        /// <summary>
        /// Any property change of the element item requests a redraw. Overrides recompute first and
        /// then call this, so the redraw sees the new geometry.
        /// </summary>
        protected virtual void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Relays the parent's change as coming from this item; overrides update their own geometry
        /// before calling it.
        /// </summary>
        protected virtual void OnParentBoundsChanged(IBoundable sender)
        {
            ParentBoundsChanged?.Invoke(this);
        }

        protected virtual void OnParentMatrixChanged(ITransformable sender)
        {
            ParentMatrixChanged?.Invoke(this);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // From a property setter, CallerMemberName fills in that property's name, for example
            // "Bounds".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
            // Mirrors the constructor: it detaches from the element item, then setting Parent to
            // null unsubscribes from the parent and raises ParentChanged once if a parent was set.
            if (Item is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged -= ItemPropertyChanged;
            }

            Parent = null;
        }
    }
}

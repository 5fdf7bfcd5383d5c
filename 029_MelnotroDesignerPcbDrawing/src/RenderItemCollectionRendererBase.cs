/*
 * Child render items enter only through AddChild and leave through RemoveChild, which the
 * controller calls. Each child's invalidation bubbles up, so a change in any element redraws this
 * renderer and reaches its own InvalidateNeeded listeners. Geometry changes and initialization
 * both go through UpdateBoundsAndMatrix. Drawing pushes Matrix around both the item's own content
 * and its children. Dispose hands the children's teardown to the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renderer of a drawing item that holds element items (titles, notes, table cells, ...): it is the
    /// root collection of their render items, kept in step with the element items by a
    /// <see cref="RenderItemCollectionController"/> once the renderer is initialized. Bounds and Matrix
    /// (renderer to canvas) are set by <see cref="UpdateBoundsAndMatrix"/>; the item draws its own content
    /// in <see cref="InternalRender"/> and then its render items.
    /// </summary>
    public abstract class RenderItemCollectionRendererBase : DrawingItemRendererBase, IRenderItemCollectionRenderer, INotifyPropertyChanged
    {
        /// <summary>
        /// With the first constructor, this is the same object as the drawing item.
        /// </summary>
        private readonly IElementItemCollection itemCollection;
        private readonly List<IRenderItem> children = new List<IRenderItem>();
        private RenderItemCollectionController controller;
        private Matrix matrix = Matrix.Identity;
        /// <summary>
        /// Kept in step by the Matrix setter; hit testing and child rendering read it from
        /// InvertedMatrix.
        /// </summary>
        private Matrix invertedMatrix = Matrix.Identity;
        private Rect bounds = Rect.Empty;

        protected RenderItemCollectionRendererBase(ElementCollectionDocumentItem itemCollection, IDrawingPageRenderer pageRenderer)
            : this(itemCollection, itemCollection, pageRenderer)
        {
        }

        /// <summary>
        /// For an item that holds its element items without deriving from ElementCollectionDocumentItem (a table).
        /// </summary>
        protected RenderItemCollectionRendererBase(DrawingDocumentItem item, IElementItemCollection itemCollection, IDrawingPageRenderer pageRenderer)
            : base(item, pageRenderer)
        {
            this.itemCollection = itemCollection;
        }

        public event Action<IRenderItemCollection, IRenderItem> ChildAdded;
        public event Action<IRenderItemCollection, IRenderItem> ChildRemoved;
        public event Action<ITransformable> MatrixChanged;
        public event Action<IBoundable> BoundsChanged;
        public event Action<IInvalidable> InvalidateNeeded;
        public event PropertyChangedEventHandler PropertyChanged;

        public IElementItemCollection ElementItemCollection => itemCollection;

        IEnumerable<IRenderItem> IChildItemCollection<IRenderItemCollection, IRenderItem>.Children => children;

        public int ChildrenCount => children.Count;

        /// <summary>
        /// Renderer space to canvas space.
        /// </summary>
        public Matrix Matrix
        {
            get => matrix;
            protected set
            {
                // An unchanged value raises no MatrixChanged or PropertyChanged.
                if (matrix == value) return;

                matrix = value;
                invertedMatrix = value;
                // A singular matrix, for example one with a zero scale, leaves InvertedMatrix
                // equal to Matrix itself.
                if (invertedMatrix.HasInverse)
                {
                    invertedMatrix.Invert();
                }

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
                if (bounds == value) return;

                bounds = value;
                BoundsChanged?.Invoke(this);
                OnPropertyChanged();
            }
        }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();

            UpdateBoundsAndMatrix();
            // The controller is built only once; a repeated initialization only refreshes bounds
            // and matrix.
            if (controller == null)
            {
                controller = new RenderItemCollectionController(this, CreateRenderItem);
            }
        }

        /// <summary>
        /// Builds the render item of an element item (a linked text draws itself); null when the
        /// element item has none.
        /// </summary>
        protected virtual IRenderItem CreateRenderItem(IElementItem item)
        {
            if (item is Implementation.Model.Graphics.Items.LinkedTextElementItem linkedText)
            {
                // The services are resolved anew for each linked text. Any other element yields
                // null, which AddChild ignores.
                var services = new Implementation.View.ItemRenderers.Services(ComponentCompositionService, ComponentCompositionService.Resolve<ITextCachingService>(),
                    MeasurementUnitsService, ComponentCompositionService.Resolve<Interfaces.Rendering.ISnapAnchorService>());
                return new Implementation.View.ItemRenderers.Items.LinkedTextRenderItem(services, linkedText, this);
            }

            return null;
        }

        /// <summary>
        /// Sets Bounds and Matrix from the item's geometry.
        /// </summary>
        public virtual void UpdateBoundsAndMatrix()
        {
            // The base version sets only Bounds, so Matrix stays identity unless an override
            // assigns it.
            Bounds = GetBounds();
        }

        /// <summary>
        /// Draws the item's own content, before its render items.
        /// </summary>
        protected virtual void InternalRender(DrawingContextWrapper wrapper)
        {
        }

        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            // The content is drawn in renderer space. The finally block pops the transform even
            // when drawing throws, keeping the wrapper's transform stack balanced.
            wrapper.PushTransform(new MatrixTransform(Matrix));
            try
            {
                InternalRender(wrapper);

                // Children get both matrices through the context, so they can map between their
                // space and the canvas.
                this.RenderChildren(new RenderContext(wrapper, wrapper.IsExport, Matrix, InvertedMatrix));
            }
            finally
            {
                wrapper.PopTransform();
            }
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            UpdateBoundsAndMatrix();
        }

        public IRenderItem GetRenderItem(IElementItem item)
        {
            // Matches by reference; if an element had two render items, only the first is
            // returned.
            return children.FirstOrDefault(child => ReferenceEquals(child.Item, item));
        }

        public IEnumerable<IRenderItemHitTestResult> HitTestChildren(IHitTestContext context)
        {
            return this.HitTest(context);
        }

        public IEnumerable<IRenderItem> BoundsOverlapChildren(Rect boundsOnPage)
        {
            return HitTestingExtensions.BoundsOverlapChildren(this, boundsOnPage);
        }

        public void AddChild(IRenderItem item)
        {
            // Null and already present items are ignored, so no duplicate subscription or event
            // occurs.
            if (item == null || children.Contains(item)) return;

            children.Add(item);
            // RemoveChild undoes both of these steps.
            item.Parent = this;
            item.InvalidateNeeded += ChildInvalidateNeeded;
            ChildAdded?.Invoke(this, item);
            Invalidate();
        }

        public void RemoveChild(IRenderItem item)
        {
            // An item that is not a child raises no events and no invalidation.
            if (!children.Remove(item)) return;

            item.InvalidateNeeded -= ChildInvalidateNeeded;
            item.Parent = null;
            ChildRemoved?.Invoke(this, item);
            Invalidate();
        }

        public bool ContainsChild(IRenderItem item)
        {
            return children.Contains(item);
        }

        public void ClearChildren()
        {
            // The copy is needed because RemoveChild changes the list during the loop; each
            // removal raises ChildRemoved and Invalidate.
            foreach (var child in children.ToArray())
            {
                RemoveChild(child);
            }
        }

        public override void Invalidate()
        {
            // This is also where a child's invalidation arrives through ChildInvalidateNeeded,
            // passing the request on to this renderer's listeners.
            base.Invalidate();
            InvalidateNeeded?.Invoke(this);
        }

        private void ChildInvalidateNeeded(IInvalidable child)
        {
            Invalidate();
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override void Dispose(bool disposing)
        {
            // Setting the field to null makes a second Dispose skip the controller.
            if (disposing && controller != null)
            {
                // The controller clears the children and disposes each render item.
                controller.Dispose();
                controller = null;
            }

            base.Dispose(disposing);
        }
    }
}

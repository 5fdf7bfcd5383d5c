/*
 * Supplies the placement settings shared by board views: quarter-turn rotation, a scale taken
 * either from a scale entry or from a custom factor, and horizontal and vertical alignment. Each
 * setter goes through the base Set helper with its property name. Subclasses override
 * GetViewSideBounds and UseAlignment. CopyFrom copies child items, scale, location and rotation
 * from another view; it does not copy alignment.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public abstract class BoardViewBase : BoardDataDocumentItem, ILocation
    {
        public static readonly Rect DefaultRect = new Rect(0, 0, 100, 100);

        private OrthogonalRotation rotation;
        private Scale scale;
        private bool useCustomScale;
        /// <summary>
        /// Starts at 1, so switching on the custom scale without setting a value leaves sizes
        /// unchanged.
        /// </summary>
        private double customScale = 1;
        private HorizontalAlignment horizontalAlignment;

        private VerticalAlignment verticalAlignment;

        protected BoardViewBase(DrawingDocument document, IPcbBoardReference boardReference) : base(document, boardReference)
        {
        }

        protected BoardViewBase(int id) : base(id) 
        {
        }

        public OrthogonalRotation Rotation
        {
            get => rotation;
            set => Set(ref rotation, value, nameof(Rotation));
        }

        public Scale Scale
        {
            get => scale;
            set => Set(ref scale, value, nameof(Scale));
        }

        public bool UseCustomScale
        {
            get => useCustomScale;
            set => Set(ref useCustomScale, value, nameof(UseCustomScale));
        }

        public double CustomScale
        {
            get => customScale;
            set => Set(ref customScale, value, nameof(CustomScale));
        }

        public double EffectiveScaleValue
        {
            get
            {
                // Example: custom on with 0.5 gives 0.5; custom off with a null Scale gives 1; any
                // result of zero or below, such as a custom 0 or -2, is replaced by 1, so callers
                // never get a non-positive factor.
                var value = UseCustomScale ? CustomScale : Scale?.Value ?? 1;
                return value <= 0 ? 1 : value;
            }
        }

        /// <summary>
        /// False by default; a subclass overrides it to make the alignment properties apply.
        /// </summary>
        public virtual bool UseAlignment => false;

        public HorizontalAlignment HorizontalAlignment
        {
            get => horizontalAlignment;
            set => Set(ref horizontalAlignment, value, nameof(HorizontalAlignment));
        }

        public VerticalAlignment VerticalAlignment
        {
            get => verticalAlignment;
            set => Set(ref verticalAlignment, value, nameof(VerticalAlignment));
        }

        public virtual Rect GetViewSideBounds()
        {
            // The base view has no bounds; BoardProjectionView overrides this to return the chosen
            // side's projection bounds.
            return Rect.Empty;
        }

        public void CopyFrom(BoardViewBase sourceView)
        {
            // Children are replaced, not merged: existing ones are cleared and every source child
            // is added as a clone.
            ClearChildren();
            foreach (IElementItem item in sourceView.Children)
                AddChild(item.Clone());

            // The Scale object is cloned so the two views don't share one instance.
            Scale = sourceView.Scale.Clone();
            CustomScale = sourceView.CustomScale;
            UseCustomScale = sourceView.UseCustomScale;
            Location = sourceView.Location;

            Rotation = sourceView.Rotation;
        }
    }
}

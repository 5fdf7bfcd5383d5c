using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items
{
    /// <summary>
    /// Draws a linked text (a view's title, a label) of a document item: its text with the document
    /// parameters filled in, in its own font or the document's, under the middle of the parent's
    /// bounds, or moved by its manual offset once the user placed it. Its control point is the text's
    /// anchor, which the editors drag.
    /// </summary>
    public class LinkedTextRenderItem : RenderItem, IEditable
    {
        /// <summary>
        /// Space between the parent's bounds and an automatically placed text.
        /// </summary>
        private const double TextGap = 2;

        private readonly Services services;

        public LinkedTextRenderItem(Services services, LinkedTextElementItem item, IRenderItemCollection parent) : base(item, parent)
        {
            this.services = services;
        }

        public new LinkedTextElementItem Item => (LinkedTextElementItem)base.Item;

        public IEnumerable<ControlPointData> ControlPoints { get; set; } = Enumerable.Empty<ControlPointData>();

        /// <summary>
        /// The shown text: the title with the document parameters filled in for the owning item.
        /// </summary>
        public string Text
        {
            get
            {
                var documentItem = this.GetDrawingItemRenderer()?.DrawingItem;
                var parameters = services.ComponentCompositionService.Resolve<IDocumentParameterService>();
                return documentItem == null ? Item.Title : parameters.ProcessParameters(Item.Title ?? string.Empty, documentItem);
            }
        }

        public FontStyle Font => Item.UseDocumentFont
            ? this.GetDrawingItemRenderer()?.DrawingItem?.Document?.DocumentOptions?.FontStyle ?? Item.FontStyle
            : Item.FontStyle;

        public override void Initialize()
        {
            UpdateGeometry();
        }

        protected override void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateGeometry();
            base.ItemPropertyChanged(sender, e);
        }

        protected override void OnParentBoundsChanged(IBoundable sender)
        {
            UpdateGeometry();
            base.OnParentBoundsChanged(sender);
        }

        /// <summary>
        /// The anchor is below the middle of the parent's bounds (or there plus the manual offset);
        /// the text's alignment says which of its points sits on the anchor.
        /// </summary>
        public void UpdateGeometry()
        {
            var parentBounds = Parent?.Bounds ?? Rect.Empty;
            if (!Item.IsShow || parentBounds.IsEmpty || Font == null)
            {
                Bounds = Rect.Empty;
                ControlPoints = Enumerable.Empty<ControlPointData>();
                return;
            }

            var anchor = new Point(parentBounds.Left + parentBounds.Width / 2, parentBounds.Bottom + TextGap);
            if (Item.ManualPositioning)
            {
                anchor += Item.ManualOffset;
            }

            var size = FontExtensions.GetTextSize(Text ?? string.Empty, services.TextCachingService, Font);
            var left = Item.HorizontalAlignment switch
            {
                HorizontalAlignment.Center => anchor.X - size.Width / 2,
                HorizontalAlignment.Right => anchor.X - size.Width,
                _ => anchor.X,
            };
            var top = Item.VerticalAlignment switch
            {
                VerticalAlignment.Center => anchor.Y - size.Height / 2,
                VerticalAlignment.Bottom => anchor.Y - size.Height,
                _ => anchor.Y,
            };

            Bounds = new Rect(new Point(left, top), size);
            ControlPoints = this.GetDrawingItemRenderer() == null
                ? Enumerable.Empty<ControlPointData>()
                : new[] { new ControlPointData { Index = 0, Location = this.LocalToPage(anchor), Active = true } };
        }

        public override void Render(IRenderContext context)
        {
            if (Bounds.IsEmpty)
            {
                return;
            }

            context.Wrapper.DrawText(Text, Bounds.TopLeft, Font, Item.TextColor);
        }
    }
}

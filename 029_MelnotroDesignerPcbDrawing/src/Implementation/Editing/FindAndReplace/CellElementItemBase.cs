using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.FindAndReplace
{
    /// <summary>
    /// A table cell found by the text search, as an element of its table: the derived classes set its
    /// description and its bounds within the table's renderer; jumping to the result zooms to them (the
    /// cell is its own render item, placed at its bounds' location under the table's renderer).
    /// </summary>
    internal abstract class CellElementItemBase : RenderItem, IElementItem
    {
        private event Action<IElementItem> ElementParentChanged;

        protected CellElementItemBase(IDrawingDocumentUI ui, DrawingDocumentItem item)
            : base(null, null)
        {
            ParentRenderer = ui?.GetPageRenderer(item.Page)?.GetItemRenderer(item);
            Parent = ParentRenderer as IRenderItemCollectionRenderer;
        }

        /// <summary>
        /// The renderer of the table the cell belongs to (null when the table is not shown).
        /// </summary>
        protected IDrawingItemRenderer ParentRenderer { get; }

        public string Name => Description;

        public string Description { get; protected set; }

        /// <summary>
        /// The cell's rectangle in its table renderer's coordinates; the cell's origin is put at its corner.
        /// </summary>
        protected new Rect Bounds
        {
            get => base.Bounds;
            set
            {
                base.Bounds = value;
                Matrix = value.IsEmpty ? Matrix.Identity : new Matrix(1, 0, 0, 1, value.X, value.Y);
            }
        }

        event Action<IElementItem> IChildItem<IElementItemCollection, IElementItem>.ParentChanged
        {
            add => ElementParentChanged += value;
            remove => ElementParentChanged -= value;
        }

        /// <summary>
        /// A found cell is in no element collection.
        /// </summary>
        IElementItemCollection IChildItem<IElementItemCollection, IElementItem>.Parent
        {
            get => null;
            set { }
        }

        public IInternalData GetInternalData()
        {
            return null;
        }

        public void SetInternalData(IInternalData internalData)
        {
        }
    }
}

/*
 * Render node for one element item. It bundles a child link to an IRenderItemCollection parent, a
 * transform, bounds, visibility, invalidation and property change notice. It adds Render, hit
 * testing and page-space overlap queries. Being IDisposable, it needs disposing by whoever holds
 * it once it is removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Layers;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Model;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Components;
using Melnotro.Designer.PcbDrawing.Implementation.Services.Database;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    public interface IRenderItem : IInitializable, IDisposable, IChildItem<IRenderItemCollection, IRenderItem>, ITransformable, IBoundable, INotifyPropertyChanged, IInvalidable, IVisibility
    {
        /// <summary>
        /// Reports a change in the parent's bounds, separate from this item's own BoundsChanged.
        /// </summary>
        event Action<IRenderItem> ParentBoundsChanged;

        /// <summary>
        /// Reports a change in the parent's matrix, separate from this item's own MatrixChanged.
        /// </summary>
        event Action<IRenderItem> ParentMatrixChanged;

        IElementItem Item { get; }

        /// <summary>
        /// Returns a sequence, so a single query can report several hits, such as nested render
        /// items.
        /// </summary>
        IEnumerable<IRenderItemHitTestResult> HitTest(IHitTestContext context);

        /// <summary>
        /// Takes bounds on the page, per the parameter name, and returns the render items that
        /// overlap them.
        /// </summary>
        IEnumerable<IRenderItem> BoundsOverlap(Rect boundsOnPage);

        void Render(IRenderContext context);

        /// <summary>
        /// Pairs with IRenderContext.RenderOwn.
        /// </summary>
        bool IsOwnRender { get; }
    }
}

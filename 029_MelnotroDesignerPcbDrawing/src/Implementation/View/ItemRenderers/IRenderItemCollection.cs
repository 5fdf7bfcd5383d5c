/*
 * Parent node of the render tree. It holds IRenderItem children through IChildItemCollection and
 * links to its IElementItemCollection. It offers child-level hit test and overlap queries that
 * mirror those of IRenderItem. It also carries bounds, a transform, invalidation and change
 * notice.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Actions.Undo;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Strategies;
using Melnotro.Designer.PcbDrawing.Implementation.Model;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;
using Melnotro.Designer.PcbDrawing.Implementation.View.UIServices.Mouse;
using Melnotro.Designer.PcbDrawing.Interfaces;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    public interface IRenderItemCollection : IChildItemCollection<IRenderItemCollection, IRenderItem>, INotifyPropertyChanged, IInvalidable, IBoundable, ITransformable
    {
        IElementItemCollection ElementItemCollection { get; }

        /// <summary>
        /// Looks up the render child of an element item. What it returns for an element with no
        /// child is left to the implementation.
        /// </summary>
        IRenderItem GetRenderItem(IElementItem item);

        /// <summary>
        /// Counterpart of IRenderItem.HitTest, applied across the children.
        /// </summary>
        IEnumerable<IRenderItemHitTestResult> HitTestChildren(IHitTestContext context);

        /// <summary>
        /// Counterpart of IRenderItem.BoundsOverlap, applied across the children.
        /// </summary>
        IEnumerable<IRenderItem> BoundsOverlapChildren(Rect boundsOnPage);
    }
}

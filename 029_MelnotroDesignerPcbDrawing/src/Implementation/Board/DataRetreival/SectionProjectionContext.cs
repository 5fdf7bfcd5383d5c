/*
 * Holds per-view state for a section projection. The base keeps the view, the board placement and
 * a ShapeManager, and two subclasses add the OCCShape objects for an Mba section view or a board
 * section view. Dispose releases the ShapeManager first and then each shape the subclass holds.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using OccProxy;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival
{
    public class MbaSectionProjectionContext : SectionProjectionContextBase
    {
        public MbaSectionProjectionContext(MbaSectionView view) : base(view)
        {
            // Item and BaseItem refer to the same view; Item keeps its specific type.
            Item = view;
        }
        public MbaSectionView Item { get; set; } 
        public MbaSectionInformation SectionInformation { get; set; }
        public OCCShape MbaShape { get; set; }

        /// <summary>
        /// MbaShape and ShapeManager must both be set before Dispose, because each is disposed
        /// without a null check.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            MbaShape.Dispose();
        }
    }

    public class SectionProjectionContext : SectionProjectionContextBase
    {
        public SectionProjectionContext(BoardSectionView view) : base(view)
        {
            Item = view;
        }

        public BoardSectionView Item { get; }
        public BoardSectionInformation SectionInformation { get; set; }
        public OCCShape BaseShape { get; set; }
        public OCCShape BoardShape { get; set; }
        public OCCShape ReadyBaseShape { get; set; }
        public OCCShape ReadyBoardShape { get; set; }
        public IEnumerable<string> VisibleComponentModelLabelNames { get; set; }
        public Dictionary<string, OCCShape> ComponentShapes { get; set; }
        /// <summary>
        /// This dictionary starts empty, whereas ComponentShapes has no default and must be
        /// assigned before Dispose.
        /// </summary>
        public Dictionary<string, OCCShape> ReadyComponentShapes { get; set; } = new();

        /// <summary>
        /// Every shape property must be non-null here. Both dictionaries are disposed entry by
        /// entry and then cleared, so no disposed shape stays reachable through them.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            BaseShape.Dispose();
            BoardShape.Dispose();
            ReadyBaseShape.Dispose();
            ReadyBoardShape.Dispose();
            foreach (OCCShape component in ComponentShapes.Values)
            {
                component.Dispose();
            }
            ComponentShapes.Clear();

            foreach (OCCShape component in ReadyComponentShapes.Values)
            {
                component.Dispose();
            }
            ReadyComponentShapes.Clear();
        }
    }

    public class SectionProjectionContextBase : IDisposable
    {
        public Point BoardOrigin { get; set; }
        public Rect BoardBounds { get; set; }
        public ShapeManager ShapeManager { get; set; }

        public SectionViewBase BaseItem { get; }

        public SectionProjectionContextBase(SectionViewBase view)
        {
            BaseItem = view;
        }

        /// <summary>
        /// Subclasses call this first, so the ShapeManager is released before their own shapes.
        /// </summary>
        public virtual void Dispose()
        {
            ShapeManager.Dispose();
        }
    }
}

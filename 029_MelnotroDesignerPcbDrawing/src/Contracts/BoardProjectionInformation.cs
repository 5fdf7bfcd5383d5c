using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Projections retrieved for a board: the flat drawing of each assembly side, the component
    /// projections of component views, the realistic (3D) bitmaps by their view settings and the
    /// multi-board projections by their parameters.
    /// </summary>
    public class BoardProjectionInformation
    {
        private readonly Dictionary<BoardAssemblyProjectionSide, ProjectionDrawingData> sides = new();
        private readonly List<KeyValuePair<BoardRealisticViewSettings, Bitmap>> realisticViews = new();
        private Dictionary<MbaProjectionParams, ProjectionDrawingData> mbaProjections;

        public System.Windows.Point BoardOrigin { get; set; }

        public ComponentProjectionCollection ComponentProjections { get; } = new ComponentProjectionCollection();

        public IEnumerable<KeyValuePair<BoardRealisticViewSettings, Bitmap>> RealisticViews => realisticViews;

        /// <summary>
        /// Null until a multi-board projection is stored.
        /// </summary>
        public IEnumerable<KeyValuePair<MbaProjectionParams, ProjectionDrawingData>> MbaProjections => mbaProjections;

        public ProjectionDrawingData GetBoardAssemblyProjectionData(BoardAssemblyProjectionSide side)
        {
            return sides.TryGetValue(side, out var data) ? data : null;
        }

        /// <summary>
        /// A null drawing removes the side.
        /// </summary>
        public void SetBoardAssemblyProjectionData(BoardAssemblyProjectionSide side, ProjectionDrawingData data)
        {
            if (data == null)
                sides.Remove(side);
            else
                sides[side] = data;
        }

        public ProjectionDrawingData GetMbaProjectionData(MbaProjectionParams projectionParams)
        {
            if (projectionParams == null || mbaProjections == null)
                return null;
            return mbaProjections.TryGetValue(projectionParams, out var data) ? data : null;
        }

        public void SetMbaProjectionData(ProjectionDrawingData data, MbaProjectionParams projectionParams)
        {
            if (mbaProjections == null)
                mbaProjections = new Dictionary<MbaProjectionParams, ProjectionDrawingData>();
            mbaProjections[projectionParams] = data;
        }

        /// <summary>
        /// The bitmap taken with settings equal to the given ones (the stored members: side, camera,
        /// host view configuration, variant, resolution and width), or null.
        /// </summary>
        public Bitmap GetBoardRealisticBitmap(BoardRealisticViewSettings settings)
        {
            if (settings == null)
                return null;
            return realisticViews.FirstOrDefault(x => SameRealisticSettings(x.Key, settings)).Value;
        }

        /// <summary>
        /// Replaces the bitmap stored for equal settings.
        /// </summary>
        public void SetBoardRealisticBitmap(BoardRealisticViewSettings settings, Bitmap bitmap)
        {
            realisticViews.RemoveAll(x => SameRealisticSettings(x.Key, settings));
            realisticViews.Add(new KeyValuePair<BoardRealisticViewSettings, Bitmap>(settings, bitmap));
        }

        private static bool SameRealisticSettings(BoardRealisticViewSettings a, BoardRealisticViewSettings b)
        {
            return a.ViewSide == b.ViewSide
                   && Equals(a.CameraSettings, b.CameraSettings)
                   && Equals(a.ViewConfiguration, b.ViewConfiguration)
                   && a.Variant == b.Variant
                   && a.Resolution == b.Resolution
                   && a.Width == b.Width;
        }

        public BoardProjectionInformation Clone()
        {
            var clone = new BoardProjectionInformation { BoardOrigin = BoardOrigin };
            foreach (var side in sides)
                clone.sides[side.Key] = CloneDrawing(side.Value);
            foreach (var projection in ComponentProjections.Data)
                clone.ComponentProjections.AddComponentProjection(projection.Clone());
            foreach (var view in realisticViews)
                clone.realisticViews.Add(new KeyValuePair<BoardRealisticViewSettings, Bitmap>(view.Key.Clone(), (Bitmap)view.Value?.Clone()));
            if (mbaProjections != null)
            {
                foreach (var mba in mbaProjections)
                    clone.SetMbaProjectionData(CloneDrawing(mba.Value), mba.Key.Clone());
            }
            return clone;
        }

        /// <summary>
        /// A projection still being computed has no lines yet; its clone keeps only the bound.
        /// </summary>
        internal static ProjectionDrawingData CloneDrawing(ProjectionDrawingData data)
        {
            if (data == null)
                return null;
            return data.DrawingLines == null ? new ProjectionDrawingData { Bound = data.Bound } : data.Clone();
        }
    }
}

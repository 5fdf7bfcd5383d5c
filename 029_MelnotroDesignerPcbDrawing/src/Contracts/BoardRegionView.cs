/*
 * Describes a board view that draws the regions of every layer stack, using one border line style
 * and a fill style for each layer name. Its bounds cover all region contours together, and fall
 * back to DefaultRect when there are none. ActualizeFillStyles rebuilds RegionFillStyles against
 * the current layer names: it keeps the styles of layers that still exist and generates the rest
 * from a fixed set of hatch patterns. Clone deep-copies both kinds of style.
 */
using Melnotro.Designer.PcbDrawing.Helpers;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardRegionView : BoardViewBase
    {
        public BoardRegionView(DrawingDocument document, Interfaces.Board.IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public BoardRegionView(int id) : base(id)
        {
        }

        /// <summary>
        /// Получает прямоугольник, определяющий границы вида по одной из сторон, относительно объекта, указанного в ссылке.
        /// </summary>
        /// <returns>Прямоугольник, определяющий границы вида.</returns>
        public override Rect GetViewSideBounds()
        {
            // Flattens the regions of every stack into one list of contours, taking Item2 of each
            // region. The null-conditional chain yields null when there is no board data or no
            // layer stack.
            var contours = BoardData?.LayerStack?.Stacks.Values
                .SelectMany(p => p.Regions.SelectMany(r => r.Item2)).ToList();
            if (contours == null || !contours.Any())
                return DefaultRect;

            return PolygonRenderingHelper.CalculateBounds(contours);
        }

        private LineStyle borderLineStyle;

        /// <summary>
        /// Стиль линии контура
        /// </summary>
        public LineStyle BorderLineStyle
        {
            get { return borderLineStyle; }
            set
            {
                // Skips the change notification when the assigned value equals the current one.
                if (borderLineStyle == value) return;

                borderLineStyle = value;
                OnPropertyChanged(nameof(BorderLineStyle));
            }
        }

        /// <summary>
        /// These base hatch styles are passed to FillStyleGenerator.Generate when some layers have
        /// no fill style.
        /// </summary>
        private static readonly FillStyle[] DefPatterns =
        [
            new FillStyle { Pattern = FillPattern.Ansi31, HatchSpacingScale = 5, Rotation = 0 },
            new FillStyle { Pattern = FillPattern.Ansi37, HatchSpacingScale = 5, Rotation = 0 },
            new FillStyle { Pattern = FillPattern.Ansi31, HatchSpacingScale = 5, Rotation = 90 }
        ];

        private const double DefThickness = 0.3779527559055119;
        private Dictionary<string, FillStyle> regionFillStyles;

        /// <summary>
        /// Стили заливки регионов для отдельных слоев
        /// </summary>
        public Dictionary<string, FillStyle> RegionFillStyles
        {
            get { return regionFillStyles; }
            set
            {
                if (regionFillStyles == value) return;

                regionFillStyles = value;
                OnPropertyChanged(nameof(RegionFillStyles));
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardRegionView;

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new BoardRegionView(document, null);
            clone.CopyFrom(this);
            clone.BorderLineStyle = BorderLineStyle.Clone();
            // Each fill style is cloned so that edits on the copy leave the source untouched. A
            // null dictionary stays null, and ToDictionary gives the copy the default
            // case-sensitive key comparer.
            clone.RegionFillStyles = RegionFillStyles?
                .ToDictionary(pair => pair.Key, pair => pair.Value.Clone());

            return clone;
        }

        public override string GetCaption()
        {
            // Falls back to the type caption plus a fixed suffix when the title is hidden, empty
            // or only whitespace.
            if (!Title.IsShow || (string.IsNullOrWhiteSpace(Title.Title)))
            {
                return GetItemTypeCaption() + " - =ViewSide";
            }

            return Title.Title;
        }

        /// <summary>
        /// Актуализирует стили заливки областей,
        /// если новые параметры были присвоены сразу целым списком.
        /// </summary>
        public void ActualizeFillStyles()
        {
            var layers = BoardData.LayerStack?.Stacks?.Keys;

            // With no layers, the per-layer styles are cleared to null.
            if (layers == null || !layers.Any())
            {
                regionFillStyles = null;
                return;
            }

            // The map is rebuilt from the current layer names, so styles of layers that are gone
            // are dropped. For example, layers L1, L2 and L3 with old styles {L1: A, L9: B} keep A
            // for L1, get generated styles for L2 and L3, and lose L9.
            var styles = new Dictionary<string, FillStyle>(StringComparer.InvariantCultureIgnoreCase);
            if (regionFillStyles != null)
            {
                foreach (var layer in layers)
                {
                    if (regionFillStyles.TryGetValue(layer, out var style))
                        styles.Add(layer, style);
                }
            }

            // The generator is passed the styles kept so far. Each layer still without a style
            // then takes the next generated style, in the order of the layer keys.
            using (var en = FillStyleGenerator.Generate(DefThickness, DefPatterns, styles.Values).GetEnumerator())
            foreach (var layer in layers)
                if (!styles.ContainsKey(layer))
                {
                    if (!en.MoveNext())
                        en.Reset();

                    styles.Add(layer, en.Current);
                }

            // The field is written directly, so unlike the RegionFillStyles setter this raises no
            // change notification.
            regionFillStyles = styles;
        }
    }
}

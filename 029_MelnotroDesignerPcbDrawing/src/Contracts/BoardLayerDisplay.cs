/*
 * Holds how one board layer is shown. It keeps a fixed layer id given at construction, a color and
 * visibility, optional filters that pick copper, cutout and hole primitives, and optional custom
 * rendering, outline and flags.
 */
using System;
using System.Diagnostics;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DebuggerDisplay("{V7LayerId} - {Visible}")]
    public class BoardLayerDisplay : ICloneable
    {
        public uint V7LayerId { get; }
        public Color Color { get; set; }        
        public bool Visible { get; set; }
        public Func<BoardPrimitiveGeometry, bool> CopperItemsFilter { get; set; }
        public Func<BoardPrimitiveGeometry, bool> CopperCutoutItemsFilter { get; set; }
        public Func<BoardPrimitiveGeometry, bool> BoardHoleItemsFilter { get; set; }
        public Action<DrawingContextWrapper> CustomRender { get; set; }
        public DrawingContour CustomOutline { get; set; }
        public BoardLayerDisplayCustomFlags CustomFlags { get; set; }

        public BoardLayerDisplay(uint layerId)
        {
            V7LayerId = layerId;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies only the id, Visible and Color; the filters, CustomRender, CustomOutline and
        /// CustomFlags stay at their defaults on the copy. The ICloneable form returns this same
        /// copy.
        /// </summary>
        public BoardLayerDisplay Clone()
        {
            return new BoardLayerDisplay(V7LayerId)
            {
                Visible = Visible,
                Color = Color,
            };
        }
    }
}

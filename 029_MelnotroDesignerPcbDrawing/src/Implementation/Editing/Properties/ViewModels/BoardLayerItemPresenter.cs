/*
 * Wraps a board layer as a list item that keeps its own color and visibility. These start from the
 * layer and are replaced by a saved BoardLayerDisplay when one is given. ToLayerDisplay turns the
 * current choice back into a display setting under the same numeric id.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using DevExpress.Xpf.Editors.Helpers;
using BoardLayer = Melnotro.Designer.PcbDrawing.Contracts.BoardLayer;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class BoardLayerItemPresenter : CollectionItemPresenterBase
    {
        /// <summary>
        /// Backing field for CanHideLayer. It is set from the constructor's canHide argument.
        /// </summary>
        private bool canHideLayer;
        private Color color;

        public BoardLayer Layer { get; }

        /// <summary>
        /// The base id is V7LayerId converted to int; ToLayerDisplay converts it back to uint.
        /// </summary>
        public BoardLayerItemPresenter(BoardLayer layer, bool canHide = true, BoardLayerDisplay layerDisplay = null)
            : base(Convert.ToInt32(layer.V7LayerId))
        {
            if (layer == null) throw new ArgumentNullException(nameof(layer));
            Layer = layer;
            Name = layer.Name;
            Color = layer.Color;
            // Without a display setting, the item starts hidden and keeps the layer's own color.
            Visible = false;
            CanHideLayer = canHide;
            if (layerDisplay == null)
                return;
            // A saved display replaces both the color and the visibility.
            Color = layerDisplay.Color;
            Visible = layerDisplay.Visible;
        }

        public bool CanHideLayer
        {
            get { return canHideLayer; }
            set
            {
                if (value != canHideLayer)
                {
                    canHideLayer = value;
                    OnPropertyChanged("CanHideLayer");
                }
            }
        }

        public Color Color
        {
            get { return color; }
            set
            {
                if (value != color)
                {
                    color = value;
                    // Color is reported as a model change and as a UI change. Brush is announced
                    // too, because it is derived from Color.
                    OnModelPropertyChanged("Color");
                    OnPropertyChanged("Color");
                    OnPropertyChanged("Brush");
                }
            }
        }

        public Brush Brush
        {
            // A new brush is created on every read from the current Color.
            get { return new SolidColorBrush(Color); }
            // Only the color of the given brush, converted to a solid color brush, is kept.
            // Setting it goes through the Color setter, so notifications follow.
            set { Color = BrushHelper.ToSolidColorBrush(value).Color; }
        }

        public BoardLayerDisplay ToLayerDisplay()
        {
            // The display's id is the item Id converted to uint, with the current Color and
            // Visible.
            return new BoardLayerDisplay(Convert.ToUInt32(Id)) {Color = Color, Visible = Visible};
        }
    }
}

/*
 * Presents one board layer to the UI with an editable color and visibility, and raises change
 * notifications so bound views refresh. The constructor starts from the layer's own color and a
 * hidden state, and a saved BoardLayerDisplay can override both. ToLayerDisplay turns the current
 * choices back into a BoardLayerDisplay, the reverse of that constructor argument. Equality and
 * hashing use only the layer's V7LayerId, so presenters built around different layer objects that
 * share an id count as the same entry.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using DevExpress.Xpf.Editors.Helpers;
using BoardLayer = Melnotro.Designer.PcbDrawing.Contracts.BoardLayer;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class BoardLayerPresenter : IEquatable<BoardLayerPresenter>, INotifyPropertyChanged
    {
        private bool canHideLayer;
        private bool visible;
        private Color color;

        /// <summary>
        /// Two nulls are equal and a null is never equal to a non-null. ReferenceEquals is used for
        /// the null checks because comparing with == here would call this operator again.
        /// </summary>
        public static bool operator ==(BoardLayerPresenter left, BoardLayerPresenter right)
        {
            var leftIsEmpty = ReferenceEquals(left, null);
            var rightIsEmpty = ReferenceEquals(right, null);

            if (leftIsEmpty != rightIsEmpty)
            {
                return false;
            }

            if (leftIsEmpty)
            {
                return true;
            }

            return left.Layer.V7LayerId == right.Layer.V7LayerId;
        }

        public static bool operator !=(BoardLayerPresenter left, BoardLayerPresenter right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Without a layerDisplay the presenter shows the layer hidden, in the layer's own color,
        /// with CanHideLayer true. The setters raise PropertyChanged here too, but nothing can have
        /// subscribed yet.
        /// </summary>
        public BoardLayerPresenter(BoardLayer layer, BoardLayerDisplay layerDisplay = null)
        {
            if (layer == null)
            {
                throw new ArgumentNullException(nameof(layer));
            }

            Layer = layer;
            Color = layer.Color;
            Visible = false;
            CanHideLayer = true;

            if (layerDisplay == null)
            {
                return;
            }

            Color = layerDisplay.Color;
            Visible = layerDisplay.Visible;
        }


        public override string ToString()
        {
            return Layer.Name;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as BoardLayerPresenter);
        }

        public bool Equals(BoardLayerPresenter other)
        {
            return this == other;
        }

        public override int GetHashCode()
        {
            // The hash uses the same V7LayerId as the equality operator, so presenters that
            // compare equal also hash alike.
            return (int) Layer.V7LayerId;
        }

        public uint Id => Layer.V7LayerId;

        public string Name => Layer.Name;
        public BoardLayer Layer { get; }


        public bool CanHideLayer
        {
            get { return canHideLayer; }
            set
            {
                if (value == canHideLayer)
                {
                    return;
                }

                canHideLayer = value;
                OnPropertyChanged();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (value == visible)
                {
                    return;
                }

                visible = value;
                OnPropertyChanged();
            }
        }

        public Color Color
        {
            get { return color; }
            set
            {
                if (value == color)
                {
                    return;
                }

                color = value;
                OnPropertyChanged();
                // Brush has no field of its own and is built from Color, so it needs its own
                // notification whenever Color changes.
                OnPropertyChanged(nameof(Brush));
            }
        }

        public Brush Brush
        {
            get
            {
                // Each read builds a new SolidColorBrush from Color, so the brush always reflects
                // the current color.
                return new SolidColorBrush(Color);
            }
            set
            {
                // Only the solid color from BrushHelper's conversion is kept. Because it goes
                // through the Color setter, both Color and Brush notifications fire, unless the
                // color is unchanged.
                Color = DevExpress.Xpf.Editors.Helpers.BrushHelper.ToSolidColorBrush(value).Color;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public BoardLayerDisplay ToLayerDisplay()
        {
            // Only the id, color and visibility are copied out. Passing the result back into the
            // constructor restores the same color and visibility.
            return new BoardLayerDisplay(Id) {Color = Color, Visible = Visible};
        }
    }
}

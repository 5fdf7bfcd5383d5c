/*
 * Keeps the list of board layers a layer-based board view shows, plus an option to draw layers in
 * one default color, on top of the shared view placement settings. Assigning a new layer list
 * copies its entries into a fresh private list. It then lets a subclass validate that list through
 * the CheckLayers hook and raises a change notification for ShowedLayers.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public abstract class BoardLayersViewBase : BoardViewBase
    {
        private bool useDefaultLayerColor;
        private List<BoardLayerDisplay> showedLayers = new List<BoardLayerDisplay>();
        private Color defaultLayerColor = Colors.Black;

        protected BoardLayersViewBase(DrawingDocument document, IPcbBoardReference boardReference) : base(document, boardReference)
        {
        }

        protected BoardLayersViewBase(int id) : base(id)
        {
        }

        public IList<BoardLayerDisplay> ShowedLayers
        {
            get => showedLayers;
            set
            {
                // A sequence equal to the current one leaves the list untouched and raises no
                // notification.
                if (Helper.SequenceEqual(showedLayers, value))
                {
                    return;
                }

                // The entries are copied into a new list, so later edits to the caller's
                // collection don't reach the view; a null value leaves an empty list, skips
                // CheckLayers and still notifies.
                showedLayers = new List<BoardLayerDisplay>();
                if (value != null)
                {
                    showedLayers.AddRange(value);
                    CheckLayers();
                }

                OnPropertyChanged(nameof(ShowedLayers));
            }
        }

        public bool UseDefaultLayerColor
        {
            get => useDefaultLayerColor;
            set => Set(ref useDefaultLayerColor, value, nameof(UseDefaultLayerColor));
        }

        public Color DefaultLayerColor
        {
            get => defaultLayerColor;
            set => Set(ref defaultLayerColor, value, nameof(DefaultLayerColor));
        }

        /// <summary>
        /// Hook run after a non-null layer list is assigned, with the default argument 0; the base
        /// does nothing.
        /// </summary>
        protected virtual void CheckLayers(uint layerToHide = 0)
        {
        }
    }
}

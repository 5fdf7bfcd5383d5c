/*
 * Holds the settings of a drawing-document view that shows a board from its top or bottom side:
 * the chosen layer, drawing mode, polygon fill, bond-wire display, line styles, colour and
 * out-of-board copper. Each property setter returns early on an unchanged value and otherwise
 * raises a property-changed notification. Changing LayerV7Id or ViewSide first records the old
 * effective layer, then stores the value and calls CheckLayers, which hides that old layer's
 * display entry and makes the new effective layer visible in ShowedLayers. GetEffectiveLayerId
 * turns the "All" marker into a concrete layer ID and can check an ID against a layer stack. Clone
 * copies every setting into a new view for another document.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;

using Melnotro.Designer.PcbDrawing.Interfaces;

using PCB;
using BoardLayer = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.BoardLayer;

using SdkWindowsPoint = System.Windows.Point;
using SdkWindowsRect = System.Windows.Rect;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardFabricationView : BoardLayersViewBase
    {
        #region Поля. 
        /// <summary>
        /// Backing fields for the properties below; only LayerV7Id and ViewSide also affect layer
        /// visibility through CheckLayers.
        /// </summary>
        private int layerV6Id;
        private uint layerV7Id;
        private BoardFabricationViewSide viewSide;
        private BoardFabricationViewDrawingMode drawingMode;
        private Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode bondWiresDisplayMode;
        private BoardFabricationViewPolygonFillMode polygonFillMode;
        private LineStyle boardShapeLineStyle;
        private LineStyle simplifiedDrawingLineStyle;
        private System.Windows.Media.Color fullDrawingColor;
        private bool showOutOfBoardCopper;
        #endregion

        #region Конструкторы.
        public BoardFabricationView(DrawingDocument document, Interfaces.Board.IPcbBoardReference boardReference = null)
            : base(document, boardReference)
        {
            
        }
        public BoardFabricationView(int id)
            : base(id)
        {
            
        }
        #endregion


        /// <summary>
        /// Marker layer whose V7LayerId is compared with LayerV7Id to mean every layer;
        /// GetEffectiveLayerId and CheckLayers both test for this ID.
        /// </summary>
        public static readonly BoardLayer AllBoardLayers = new BoardLayer { V7LayerId = 0xFFFFFF, Name = "All (For document template)" };

        #region Методы.
        public override SdkWindowsRect GetViewSideBounds()
        {
            // Both sides use the same bounds: the board outline, or DefaultRect when BoardData has
            // no board geometry; any other side value throws.
            switch (viewSide)
            {
                case BoardFabricationViewSide.Top:
                case BoardFabricationViewSide.Bottom:
                return BoardData.BoardGeometry?.BoardOutlineBounds ?? DefaultRect;

                default:
                    throw new Exception();
            }

        }
        #endregion


        #region Свойства.
        /// <summary>
        /// Stored and reported only; unlike LayerV7Id, changing it does not call CheckLayers.
        /// </summary>
        public int LayerV6Id
        {
            get
            {
                return layerV6Id;
            }
            set
            {
                if (layerV6Id == value)
                {
                    return;
                }
                layerV6Id = value;
                OnPropertyChanged("LayerV6Id");
            }
        }

        // 0xffffff - Все - для шаблонов документов.
        public uint LayerV7Id
        {
            get
            {
                return layerV7Id;
            }
            set
            {
                if (layerV7Id == value)
                {
                    return;
                }
                // The old effective layer is read before the field changes, and without a stack,
                // so an "All" value is recorded as the side's top or bottom layer ID that
                // CheckLayers should hide.
                uint old = GetEffectiveLayerId(null);
                layerV7Id = value;
                CheckLayers(old);
                OnPropertyChanged("LayerV7Id");
            }
        }

        /// <summary>
        /// Returns the layer to show: the chosen layer, or for "All" the top or bottom layer of the view side,
        /// resolved against the layer stack when one is given.
        /// </summary>
        /// <param name="stack"></param>
        /// <param name="keepAllLayers"></param>
        public uint GetEffectiveLayerId(BoardLayer[] stack, bool keepAllLayers = false)
        {
            uint effectiveLayerId = this.LayerV7Id;
            if (effectiveLayerId == AllBoardLayers.V7LayerId)
            {
                // With keepAllLayers the marker is returned as is, before any stack lookup, so
                // CheckLayers can tell that "All" is selected.
                if(keepAllLayers)
                {
                    return effectiveLayerId;
                }
                // Any side other than Top resolves to the bottom layer, e.g. LayerV7Id 0xFFFFFF on
                // the Bottom side gives the ID of V7_Layer().BottomLayer().
                effectiveLayerId = this.ViewSide == BoardFabricationViewSide.Top ? new V7_Layer().TopLayer().ID : new V7_Layer().BottomLayer().ID;
            }
            // With a stack, an ID that is not in it is replaced: the Top side takes the first
            // electrical layer and other sides the last; with no electrical layer, the stack's
            // first or last layer is used.
            if (stack != null)
            {
                BoardLayer layer = stack.FirstOrDefault(l => l.V7LayerId == effectiveLayerId);
                if (layer == null)
                {
                    layer = this.ViewSide == BoardFabricationViewSide.Top
                        ? stack.FirstOrDefault(boardLayer => boardLayer.IsElectrical)
                        : stack.LastOrDefault(boardLayer => boardLayer.IsElectrical);
                    if (layer == null)
                    {
                        // First and Last throw InvalidOperationException when the stack is empty.
                        layer = this.ViewSide == BoardFabricationViewSide.Top ? stack.First() : stack.Last();
                    }
                }
                effectiveLayerId = layer.V7LayerId;
            }
            return effectiveLayerId;
        }

        public BoardFabricationViewSide ViewSide
        {
            get
            {
                return viewSide;
            }
            set
            {
                if (viewSide == value)
                {
                    return;
                }
                // Same order as the LayerV7Id setter: the old effective layer depends on the side,
                // so it is captured before viewSide changes.
                uint old = GetEffectiveLayerId(null);
                viewSide = value;
                CheckLayers(old);
                OnPropertyChanged("ViewSide");
            }
        }

        public BoardFabricationViewDrawingMode DrawingMode
        {
            get
            {
                return drawingMode;
            }
            set
            {
                if (drawingMode == value)
                {
                    return;
                }
                drawingMode = value;
                OnPropertyChanged("DrawingMode");
            }
        }


        public Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode BondWiresDisplayMode
        {
            get
            {
                return bondWiresDisplayMode;
            }
            set
            {
                if (bondWiresDisplayMode == value)
                {
                    return;
                }
                bondWiresDisplayMode = value;
                OnPropertyChanged("BondWiresDisplayMode");
            }
        }

        public BoardFabricationViewPolygonFillMode PolygonFillMode
        {
            get
            {
                return polygonFillMode;
            }
            set
            {
                if (polygonFillMode == value)
                {
                    return;
                }
                polygonFillMode = value;
                OnPropertyChanged("PolygonFillMode");
            }
        }

        public LineStyle BoardShapeLineStyle
        {
            get
            {
                // Each read passes the stored style to ActualizeLineStyle before returning it.
                ActualizeLineStyle(boardShapeLineStyle);
                return boardShapeLineStyle;
            }
            set
            {
                if (boardShapeLineStyle == value)
                {
                    return;
                }
                boardShapeLineStyle = value;
                OnPropertyChanged("BoardShapeLineStyle");
            }
        }

        public LineStyle SimplifiedDrawingLineStyle
        {
            get
            {
                // Same as BoardShapeLineStyle: ActualizeLineStyle runs on every read.
                ActualizeLineStyle(simplifiedDrawingLineStyle);
                return simplifiedDrawingLineStyle;
            }
            set
            {
                if (simplifiedDrawingLineStyle == value)
                {
                    return;
                }
                simplifiedDrawingLineStyle = value;
                OnPropertyChanged("SimplifiedDrawingLineStyle");
            }
        }

        public System.Windows.Media.Color FullDrawingColor
        {
            get
            {
                return fullDrawingColor;
            }
            set
            {
                if (fullDrawingColor == value)
                {
                    return;
                }
                fullDrawingColor = value;
                OnPropertyChanged("FullDrawingColor");
            }
        }

        public bool ShowOutOfBoardCopper
        {
            get
            {
                return showOutOfBoardCopper;
            }
            set
            {
                if (showOutOfBoardCopper == value)
                {
                    return;
                }
                showOutOfBoardCopper = value;
                OnPropertyChanged("ShowOutOfBoardCopper");
            }
        }

        /// <summary>
        /// Fixed type tag for this item; there is no setter.
        /// </summary>
        public override DrawingDocumentItemType ItemType
        {
            get
            {
                return DrawingDocumentItemType.BoardFabricationView;
            }
        }
        #endregion


        #region Служебные методы.
        protected override void CheckLayers(uint layerToHide = 0)
        {
            // Without a document or a ShowedLayers list there is nothing to update.
            if (this.Document == null || this.ShowedLayers == null)
            {
                return;
            }
            // The stack comes from the board's layer geometry when it exists, otherwise it is null
            // and no lookup happens; keepAllLayers keeps the "All" marker unresolved here.
            uint effectiveLayer = GetEffectiveLayerId(BoardData?.LayersGeometry?.LayersGeometry.Select(x => x.Layer).ToArray(), true);
            BoardLayerDisplay hidedLayerDisplay = this.ShowedLayers.FirstOrDefault(l => l.V7LayerId == layerToHide);
            BoardLayerDisplay showedLayerDisplay = this.ShowedLayers.FirstOrDefault(l => l.V7LayerId == effectiveLayer);
            // The old layer is hidden only when its entry differs from the new one and the new
            // layer is not "All"; switching to "All" therefore leaves earlier layers visible.
            if(hidedLayerDisplay != null)
            {
                if(!ReferenceEquals(hidedLayerDisplay, showedLayerDisplay))
                {
                    if(effectiveLayer != AllBoardLayers.V7LayerId)
                    {
                        hidedLayerDisplay.Visible = false;
                    }
                }
            }
            // The new effective layer's entry, if present, is always made visible.
            if(showedLayerDisplay != null)
            {
                if(!showedLayerDisplay.Visible)
                {
                    showedLayerDisplay.Visible = true;
                }
            }
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            BoardFabricationView clone = new BoardFabricationView(document);
            clone.CopyFrom(this);
            // The style is read through its getter, so ActualizeLineStyle runs before Clone is
            // called on it.
            clone.BoardShapeLineStyle = this.BoardShapeLineStyle.Clone();
            clone.DrawingMode = this.DrawingMode;
            clone.PolygonFillMode = this.PolygonFillMode;
            clone.BondWiresDisplayMode = this.BondWiresDisplayMode;
            clone.FullDrawingColor = this.FullDrawingColor;
            clone.ShowOutOfBoardCopper = this.ShowOutOfBoardCopper;
            clone.LayerV6Id = this.LayerV6Id;
            // The effective ID is used, so an "All" value becomes the concrete top or bottom layer
            // ID in the clone, chosen by this view's current side.
            clone.LayerV7Id = this.GetEffectiveLayerId(null);
            clone.SimplifiedDrawingLineStyle = this.SimplifiedDrawingLineStyle.Clone();
            clone.ViewSide = this.ViewSide;
            // Assigned after the layer and side setters, so the clone's layer list holds clones of
            // this view's entries, not whatever CheckLayers changed during those setters.
            clone.ShowedLayers = this.ShowedLayers.Select(l => l.Clone()).ToList();
            clone.UseDefaultLayerColor = this.UseDefaultLayerColor;
            clone.DefaultLayerColor = this.DefaultLayerColor;
            return clone;
        }
        
        public override string GetCaption()
        {
            string viewSideCaption = $"=ViewSide";
             
            // A shown, non-blank title wins; otherwise the caption is the item type caption, " - "
            // and the fixed text in viewSideCaption.
            if (!Title.IsShow || string.IsNullOrWhiteSpace(Title.Title))
            {
                return GetItemTypeCaption() + " - " + viewSideCaption;
            }
            return Title.Title;
        }
        #endregion
    }
}

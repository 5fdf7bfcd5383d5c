/*
 * Base for board section views. It holds the cutting line, its display offsets and direction, its
 * styles and label, and a link to the view the section is taken from. GetState and SetState save
 * and restore the five positioning values as a SectionViewStateBase, which derived views extend
 * with their own data. SourceViewId names the source view, and SourceView finds it by searching
 * the document's pages, caching the result until the id changes. The two cutting line style
 * getters pass the stored style through ActualizeLineStyle on every read.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.View;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public abstract class SectionViewBase : BoardViewBase
    {

        public SectionViewBase(DrawingDocument document, IPcbBoardReference boardReference) : base(document, boardReference)
        {

        }

        public SectionViewBase(int id) : base(id)
        {
        }

        public virtual SectionViewStateBase GetState()
        {
            // Only the five positioning values are captured; styles, label and source view are not
            // part of the state. Derived views override this to return a subclass with extra
            // fields, as BoardSectionView does.
            return new SectionViewStateBase
            {
                PositioningMode = positioningMode,
                CuttingLineOffset = cuttingLineOffset,
                DisplayStartPointOffset = displayStartPointOffset,
                DisplayEndPointOffset = displayEndPointOffset,
                FlipViewDirection = flipViewDirection
            };
        }

        public virtual void SetState(SectionViewStateBase state)
        {
            // Expects a non-null state. Unlike GetState, which reads the fields, each value here
            // is assigned through its property setter.
            CuttingLineOffset = state.CuttingLineOffset;
            FlipViewDirection = state.FlipViewDirection;
            PositioningMode = state.PositioningMode;
            DisplayStartPointOffset = state.DisplayStartPointOffset;
            DisplayEndPointOffset = state.DisplayEndPointOffset;
        }

        private double cuttingLineOffset;

        /// <summary>
        /// Отступ линии сечения относительно источника сечения.
        /// (сдвиг вдоль нормали в положительную сторону)
        /// </summary>
        public double CuttingLineOffset
        {
            get { return cuttingLineOffset; }
            set
            {
                Set(ref cuttingLineOffset, value);
            }
        }

        private BoardSectionPositioningMode positioningMode;

        public BoardSectionPositioningMode PositioningMode
        {
            get { return positioningMode; }
            set
            {
                Set(ref positioningMode, value);
            }
        }

        private double displayStartPointOffset;

        public double DisplayStartPointOffset
        {
            get { return displayStartPointOffset; }
            set 
            {
                Set(ref displayStartPointOffset, value);
            }
        }

        private double displayEndPointOffset;

        public double DisplayEndPointOffset
        {
            get { return displayEndPointOffset; }
            set
            {
                Set(ref displayEndPointOffset, value);
            }
        }

        private bool flipViewDirection;

        public bool FlipViewDirection
        {
            get { return flipViewDirection; }
            set
            {
                Set(ref flipViewDirection, value);
            }
        }
        private int? sourceViewId;
        public int? SourceViewId
        {
            get
            {
                return sourceViewId;
            }

            set
            {
                // Clears the cached source view so that the next SourceView read searches again
                // for the new id.
                sourceView = null;
                Set(ref sourceViewId, value);
            }
        }

        private BoardViewBase sourceView;
        public BoardViewBase SourceView
        {
            get
            {
                // Resolves lazily by taking the first item on any page whose Id equals
                // SourceViewId. A failed search, or a match that is not a BoardViewBase, leaves
                // the cache null, so each later read repeats the search.
                if(sourceView == null)
                {
                    sourceView = Document.Pages
                    .SelectMany(page => page.Items)
                    .FirstOrDefault(item => item.Id == SourceViewId) as BoardViewBase;
                }
                return sourceView;
            }
        }

        private bool isTemporaryInvalid;
        public bool IsTemporaryInvalid
        {
            get { return isTemporaryInvalid; }
            set
            {
                Set(ref isTemporaryInvalid, value);
            }
        }

        private LineStyle cuttingLineStyle;
        public LineStyle CuttingLineStyle
        {
            get
            {
                // This runs on every read, so every caller, including Clone in derived views, sees
                // the style after ActualizeLineStyle has handled it.
                ActualizeLineStyle(cuttingLineStyle);
                return cuttingLineStyle;
            }
            set
            {
                Set(ref cuttingLineStyle, value);
            }
        }
        private LineStyle cuttingLineConnectorLineStyle;

        public LineStyle CuttingLineConnectorLineStyle
        {
            get
            {
                // Same as the cutting line style: the connector style goes through
                // ActualizeLineStyle before each return.
                ActualizeLineStyle(cuttingLineConnectorLineStyle);
                return cuttingLineConnectorLineStyle;
            }
            set
            {
                Set(ref cuttingLineConnectorLineStyle, value);
            }
        }

        private BoardSectionCuttingLineDisplayMode cuttingLineDisplayMode;

        public BoardSectionCuttingLineDisplayMode CuttingLineDisplayMode
        {
            get { return cuttingLineDisplayMode; }
            set
            {
                Set(ref cuttingLineDisplayMode, value);
            }
        }

        private ArrowStyle arrowStyle;

        public ArrowStyle ArrowStyle
        {
            get { return arrowStyle; }
            set { Set(ref arrowStyle, value); }
        }

        private string label;
        public string Label
        {
            get { return label; }
            set { Set(ref label, value); }
        }

        private bool showCuttingLineConnector;
        /// <summary>
        /// Добавлен ли отрезок между линией сечения и центром вида
        /// </summary>
        public bool ShowCuttingLineConnector
        {
            get { return showCuttingLineConnector; }
            set
            { Set(ref showCuttingLineConnector, value); }
        }

        private FillStyle cutContourFillStyle;
        public FillStyle CutContourFillStyle
        {
            get { return cutContourFillStyle; }
            set { Set(ref cutContourFillStyle, value); }
        }

        private bool sliceSection;
        public bool SliceSection
        {
            get { return sliceSection; }
            set { Set(ref sliceSection, value); }
        }
    }

    /// <summary>
    /// Snapshot of the positioning values shared by all section views; BoardSectionViewState
    /// extends it with the section information.
    /// </summary>
    public class SectionViewStateBase
    {
        public double CuttingLineOffset { get; set; }
        public double DisplayStartPointOffset { get; set; }
        public double DisplayEndPointOffset { get; set; }
        public bool FlipViewDirection { get; set; }
        public BoardSectionPositioningMode PositioningMode  { get; set; }
    }
}

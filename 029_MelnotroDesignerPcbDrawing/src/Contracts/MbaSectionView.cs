/*
 * Describes a section view of a multi-board assembly as a document item. Besides the base view
 * state it holds the cut (SectionInformation). Clone rebuilds the view for another document by
 * copying the base state first and then each section setting.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Section of a multi-board assembly: the cutting line is placed on the source <see cref="MbaView"/>
    /// (<see cref="SectionViewBase.SourceViewId"/>); the cut is kept in <see cref="SectionInformation"/>.
    /// </summary>
    public class MbaSectionView : SectionViewBase
    {
        private MbaSectionInformation sectionInformation;

        public MbaSectionView(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {
        }

        public MbaSectionView(int id) : base(id)
        {
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.MbaSectionView;

        public MbaSectionInformation SectionInformation
        {
            get => sectionInformation;
            set => Set(ref sectionInformation, value);
        }

        /// <summary>
        /// The section settings are set after CopyFrom, so their values on the copy come from this
        /// view whatever CopyFrom does with them.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var clone = new MbaSectionView(document);
            clone.CopyFrom(this);
            clone.CuttingLineDisplayMode = CuttingLineDisplayMode;
            clone.ShowCuttingLineConnector = ShowCuttingLineConnector;
            // Styles are cloned, and null stays null, so editing the copy's line, fill or arrow
            // style leaves this view's styles unchanged.
            clone.CuttingLineConnectorLineStyle = CuttingLineConnectorLineStyle?.Clone();
            clone.CutContourFillStyle = CutContourFillStyle?.Clone();
            clone.CuttingLineOffset = CuttingLineOffset;
            clone.CuttingLineStyle = CuttingLineStyle?.Clone();
            clone.DisplayEndPointOffset = DisplayEndPointOffset;
            clone.DisplayStartPointOffset = DisplayStartPointOffset;
            clone.FlipViewDirection = FlipViewDirection;
            clone.Label = Label;
            clone.PositioningMode = PositioningMode;
            clone.SliceSection = SliceSection;
            clone.SourceViewId = SourceViewId;
            // SectionInformation is assigned as it is, without Clone, unlike the styles above.
            clone.SectionInformation = SectionInformation;
            clone.ArrowStyle = ArrowStyle?.Clone();
            return clone;
        }
    }
}

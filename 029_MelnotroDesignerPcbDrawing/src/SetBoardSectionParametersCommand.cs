/*
 * Applies a set of section view parameters as one undoable step. Execute snapshots the view state,
 * writes five values, refreshes the board section data and invalidates the renderer if one was
 * given. Rollback restores the snapshot.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    internal class SetBoardSectionParametersCommand : SetBoardSectionViewCommandBase
    {
        private SectionViewStateBase state;
        private IDrawingItemRenderer renderer;

        public SetBoardSectionParametersCommand(IDrawingDocumentUI ui, SectionViewBase sectionView, IDrawingItemRenderer renderer, double newCuttingLineOffset, double newDisplayStartPointOffset, double newDisplayEndPointOffset, bool newFlipViewDirection, BoardSectionPositioningMode newPositioningMode) : base(ui, sectionView)
        {
            CuttingLineOffset = newCuttingLineOffset;
            DisplayStartPointOffset = newDisplayStartPointOffset;
            DisplayEndPointOffset = newDisplayEndPointOffset;
            FlipViewDirection = newFlipViewDirection;
            PositioningMode = newPositioningMode;
            this.renderer = renderer;
        }

        public double CuttingLineOffset { get; private set; }

        public double DisplayStartPointOffset { get; private set; }

        public double DisplayEndPointOffset { get; private set; }

        public bool FlipViewDirection { get; private set; }

        public BoardSectionPositioningMode PositioningMode { get; private set; }

        public override void Execute()
        {
            // The snapshot is taken before any change so that Rollback restores the prior values.
            // Calling Rollback before Execute passes a null state.
            state = SectionView.GetState();
            SectionView.CuttingLineOffset = CuttingLineOffset;
            SectionView.DisplayStartPointOffset = DisplayStartPointOffset;
            SectionView.DisplayEndPointOffset = DisplayEndPointOffset;
            SectionView.PositioningMode = PositioningMode;
            SectionView.FlipViewDirection = FlipViewDirection;
            // The retrieval's success flag is ignored.
            RetrieveBoardSectionInformation();
            renderer?.Invalidate();
        }

        /// <summary>
        /// Rollback neither retrieves section information again nor invalidates the renderer.
        /// </summary>
        public override void Rollback()
        {
            SectionView.SetState(state);
        }
    }
}

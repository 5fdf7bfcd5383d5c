/*
 * Switches a section view between horizontal and vertical positioning as an undoable command,
 * re-centering the cutting line on the source's section bounds and clearing the display offsets.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing
{
    internal class SetBoardSectionViewPositioningModeCommand : SetBoardSectionViewCommandBase
    {
        private SectionViewStateBase state;

        public BoardSectionPositioningMode NewValue
        {
            get;
            set;
        }

        public override void Execute()
        {
            state = SectionView.GetState();
            // The cast throws InvalidCastException if SourceView does not implement
            // ISectionViewSource.
            var sectionViewSource = (ISectionViewSource)SectionView.SourceView;
            var bounds = sectionViewSource.GetSectionBounds();

            double centerPoint;

            // Horizontal centers on X, so Left 10 and Width 40 give 30, and Vertical uses Top and
            // Height the same way. Any other mode throws after the snapshot is taken.
            if (NewValue == BoardSectionPositioningMode.Horizontal)
            {
                centerPoint = bounds.Left + bounds.Width / 2;
            }
            else if (NewValue == BoardSectionPositioningMode.Vertical)
            {
                centerPoint = bounds.Top + bounds.Height / 2;
            }
            else
            {
                throw new Exception();
            }

            SectionView.DisplayStartPointOffset = 0;
            SectionView.DisplayEndPointOffset = 0;
            SectionView.CuttingLineOffset = centerPoint;
            SectionView.PositioningMode = NewValue;

            // The finally clears the flag even if retrieval throws.
            SectionView.IsTemporaryInvalid = true;
            try
            {
                RetrieveBoardSectionInformation();
            }
            finally
            {
                SectionView.IsTemporaryInvalid = false;
            }
        }

        public override void Rollback()
        {
            SectionView.SetState(state);
        }
    }
}

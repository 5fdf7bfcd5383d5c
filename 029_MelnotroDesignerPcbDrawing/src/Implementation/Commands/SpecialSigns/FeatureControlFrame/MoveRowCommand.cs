/*
 * Moves a feature control frame row one place up or down, and moves it back on rollback.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns.FeatureControlFrame
{
    public class MoveRowCommand : FeatureControlFrameCommandBase
    {
        private readonly bool isMoveUp;
        private int newIndex;
        private int oldIndex;

        public MoveRowCommand(FeatureControlFrameDocumentItem featureControlFrame, FeatureControlFrameRow row, bool isMoveUp)
            : base(featureControlFrame, row)
        {
            this.isMoveUp = isMoveUp;
        }

        public override void Execute()
        {
            this.oldIndex = this.Row.Index;
            // For example, moving up a row at index 2 gives newIndex 1 and calls Move(2, 1), and
            // Rollback then calls Move(1, 2). oldIndex is read at Execute time.
            this.newIndex = this.oldIndex + (this.isMoveUp ? -1 : 1);
            this.FeatureControlFrame.Rows.Move(this.oldIndex, this.newIndex);
        }

        public override void Rollback()
        {
            this.FeatureControlFrame.Rows.Move(this.newIndex, this.oldIndex);
        }
    }
}

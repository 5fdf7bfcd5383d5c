/*
 * Shared base for feature control frame commands. It keeps the frame and an optional row, and
 * takes the document from the frame, so the frame must not be null.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns.FeatureControlFrame
{
    public abstract class FeatureControlFrameCommandBase : CommandBase
    {
        protected FeatureControlFrameDocumentItem FeatureControlFrame { get; set; }
        protected FeatureControlFrameRow Row { get; set; }

        protected FeatureControlFrameCommandBase(FeatureControlFrameDocumentItem featureControlFrame, FeatureControlFrameRow row = null)
            : base(featureControlFrame.Document)
        {
            FeatureControlFrame = featureControlFrame;
            Row = row;
        }
    }
}

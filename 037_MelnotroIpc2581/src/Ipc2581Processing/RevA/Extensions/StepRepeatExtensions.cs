/*
 * Copies a BoardRepeat into a StepRepeatType. The repeated board's name becomes StepRef, offsets
 * and spacings are wrapped in InternalMeasure, and rotation and mirror are copied as they are.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
    public static class StepRepeatExtensions
    {
        public static void Parse(this StepRepeatType repeat, BoardRepeat repeater, bool isWiseSupport)
        {
            repeat.StepRef = repeater.RepeatedBoard.Name;
            repeat.X = new InternalMeasure(repeater.X);
            repeat.Y = new InternalMeasure(repeater.Y);
            // With isWiseSupport, the column and row counts are copied. Without it, each is
            // reduced by one, so a 3 by 2 array gives NX 2 and NY 1.
            repeat.NX = isWiseSupport ? repeater.Columns : repeater.Columns - 1;
            repeat.NY = isWiseSupport ? repeater.Rows : repeater.Rows - 1;
            repeat.DX = new InternalMeasure(repeater.ColumnSpace);
            repeat.DY = new InternalMeasure(repeater.RowSpace);
            repeat.Angle = repeater.Rotation;
            repeat.Mirror = repeater.Mirror;
        }
    }

}

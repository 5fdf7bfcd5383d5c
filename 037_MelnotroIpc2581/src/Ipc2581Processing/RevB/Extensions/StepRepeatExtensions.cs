/*
 * Maps a BoardRepeat to a StepRepeatType that refers to the repeated board by name and copies its
 * offsets, spacing, rotation and mirror.
 */
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class StepRepeatExtensions
    {
        public static StepRepeatType Parse(BoardRepeat repeater, bool isWiseSupport)
        {
            return new StepRepeatType()
            {
                StepRef = repeater.RepeatedBoard.Name,
                X = new InternalMeasure(repeater.X),
                Y = new InternalMeasure(repeater.Y),
                Nx = isWiseSupport ? repeater.Columns : repeater.Columns - 1,
                Ny = isWiseSupport ? repeater.Rows : repeater.Rows - 1,
                Dx = new InternalMeasure(repeater.ColumnSpace),
                Dy = new InternalMeasure(repeater.RowSpace),
                Angle = repeater.Rotation,
                Mirror = repeater.Mirror
            };
        }
    }
}

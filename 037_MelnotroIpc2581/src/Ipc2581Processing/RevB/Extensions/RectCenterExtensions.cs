/*
 * Converts a rectangle's size into a centered rectangle primitive, taking absolute values so that
 * a negative width or height is written as positive; the rectangle's location is not used.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System;
    using Data;
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.Shapes;

    public static class RectCenterExtensions
    {
        public static RectCenterType Parse(this Rectangle rectangleShape)
        {
            BoardSize size = rectangleShape.Size;
            return new RectCenterType
            {
                Width = Math.Abs((double)size.Width),
                Height = Math.Abs((double)size.Height)
            };
        }
    }
}

/*
 * Converts a slot shape's size into an oval primitive, taking absolute values so that a negative
 * width or height is written as positive.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System;
    using Data;
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.Shapes;

    public static class OvalExtensions
    {
        public static OvalType Parse(this Slot slotShape)
        {
            BoardSize size = slotShape.Size;
            return new OvalType
            {
                Width = Math.Abs((double)size.Width),
                Height = Math.Abs((double)size.Height)
            };
        }
    }
}

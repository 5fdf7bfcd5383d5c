/*
 * Converts a rectangle into corner coordinates, with its location as the lower-left corner and
 * location plus size as the upper-right; for example, location (10, 5) with size (4, 3) gives an
 * upper-right corner of (14, 8).
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using Data;
    using PcbProcessing.Objects;
    using PcbProcessing.Objects.Shapes;

    public static class RectCornerExtensions
    {
        public static RectCornerType Parse(Rectangle rectangleShape)
        {
            BoardPoint location = rectangleShape.Location;
            return new RectCornerType
            {
                LowerLeftX = location.X,
                LowerLeftY = location.Y,
                UpperRightX = (location + rectangleShape.Size.ToPoint()).X,
                UpperRightY = (location + rectangleShape.Size.ToPoint()).Y
            };
        }
    }
}

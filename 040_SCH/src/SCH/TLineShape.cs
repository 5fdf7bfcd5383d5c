/*
 * Lists line end shapes, with none at 0, then arrow, tail, circle and square variants.
 */
namespace SCH
{
public enum TLineShape
{
eLineShapeNone = 0,
eLineShapeArrow = 1,
eLineShapeSolidArrow = 2,
eLineShapeTail = 3,
eLineShapeSolidTail = 4,
eLineShapeCircle = 5,
eLineShapeSquare = 6,
}
}

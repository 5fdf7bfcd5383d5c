/*
 * Reads a primitive's viewable id as a TViewablePrimitiveId, and moves its bounding rectangle
 * between Rect and DXP.IRect in both directions.
 */
using DXP;

namespace SCH
{
    public static class IPrimitiveHelper
    {
        public static TViewablePrimitiveId GetProperty_ViewablePrimitiveId(this IPrimitive primitiveIntf)
        {
            return (TViewablePrimitiveId) primitiveIntf.Internal_GetProperty_ViewablePrimitiveId();
        }

        public static void SetProperty_BoundingRect(this IPrimitive primitiveIntf, Rect argValue)
        {
            DXP.IRect argValueIntf = argValue;
            primitiveIntf.SetProperty_BoundingRect(argValueIntf);
        }

        public static Rect GetProperty_BoundingRect(this IPrimitive primitiveIntf)
        {
            // Each read returns a new Rect wrapping the returned DXP.IRect.
            return new Rect(primitiveIntf.Internal_GetProperty_BoundingRect() as DXP.IRect);
        }

    }
}

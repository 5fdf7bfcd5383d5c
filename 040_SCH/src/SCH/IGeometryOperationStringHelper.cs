/*
 * Returns a string operation's font as IGeometryFontInfo, or null when the underlying object does
 * not implement it.
 */
using DXP;

namespace SCH
{
    public static class IGeometryOperationStringHelper
    {
        public static IGeometryFontInfo GetFont(this IGeometryOperationString geometryoperationstringIntf)
        {
            return geometryoperationstringIntf.Internal_GetFont() as IGeometryFontInfo;
        }

    }
}

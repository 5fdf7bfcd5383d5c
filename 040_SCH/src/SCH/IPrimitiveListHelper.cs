/*
 * Fetches the primitive at an index, typed as IPrimitive, or null when the stored object is of
 * another type.
 */
using DXP;

namespace SCH
{
    public static class IPrimitiveListHelper
    {
        public static IPrimitive GetProperty_Primitive(this IPrimitiveList primitivelistIntf, int argIndex)
        {
            return primitivelistIntf.Internal_GetProperty_Primitive(argIndex) as IPrimitive;
        }

    }
}

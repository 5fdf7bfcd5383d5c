/*
 * Exposes a named class and its string members through a count and an index-based lookup, on an
 * IDMObject-derived dispatch interface.
 */
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IObjectClass : IDMObject
    {
        [DispId(500199)]
        string DM_Name();

        [DispId(500200)]
        int DM_MemberCount();

        [DispId(500201)]
        string DM_Members(
            int argIndex);
    }
}

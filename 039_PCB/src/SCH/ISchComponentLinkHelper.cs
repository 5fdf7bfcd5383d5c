/*
 * GetProjectLink returns the component link's IProjectLink, narrowed with as, so a null or
 * mismatched result is null.
 */
namespace SCH
{
    public static class ISchComponentLinkHelper
    {
        public static IProjectLink GetProjectLink(this ISchComponentLink schcomponentlinkIntf)
        {
            object TempObj0 = schcomponentlinkIntf.Internal_GetProjectLink();
            return TempObj0 as IProjectLink;
        }
    }
}

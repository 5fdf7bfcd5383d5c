/*
 * Typed wrappers for a list of part choice list links: get or set its parent group, add a link,
 * and get a link by index.
 */
namespace ComponentLib {
    public static class IPartChoiceListLinkListHelper {
        /// <summary>
        /// The returned object is cast to IAbstractGroup, so a null or differently typed result
        /// becomes null.
        /// </summary>
        public static IAbstractGroup GetParentGroup(this IPartChoiceListLinkList partchoicelistlinklistIntf) {
            object value = partchoicelistlinklistIntf.internal_GetParentGroup();
            return value as IAbstractGroup;
        }
        public static void SetParentGroup(this IPartChoiceListLinkList partchoicelistlinklistIntf, IAbstractGroup argValue) {
            object d = argValue;
            // Hands the group on as object to the list's own SetParentGroup, with no null check.
            partchoicelistlinklistIntf.SetParentGroup(d);
        }
        public static int Add(this IPartChoiceListLinkList partchoicelistlinklistIntf, IPartChoiceListLink argItem) {
            object d = argItem;
            var value = partchoicelistlinklistIntf.Add(d);
            return value;
        }
        /// <summary>
        /// The index goes to internal_Get unchecked, and the result is cast to IPartChoiceListLink.
        /// </summary>
        public static IPartChoiceListLink Get(this IPartChoiceListLinkList partchoicelistlinklistIntf, int argI) {
            object value = partchoicelistlinklistIntf.internal_Get(argI);
            return value as IPartChoiceListLink;
        }
    }
}

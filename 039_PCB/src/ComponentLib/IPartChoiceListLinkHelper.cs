/*
 * Typed access to the part choices in a part choice list link: get by index, add, and find by
 * catalog GUID. Each result is cast with `as`.
 */
namespace ComponentLib {
    public static class IPartChoiceListLinkHelper {
        public static IPartChoice Get(this IPartChoiceListLink partchoicelistlinkIntf, int argIndex) {
            object value = partchoicelistlinkIntf.internal_Get(argIndex);
            return value as IPartChoice;
        }
        public static int Add(this IPartChoiceListLink partchoicelistlinkIntf, IPartChoice argItem) {
            object d = argItem;
            var value = partchoicelistlinkIntf.Add(d);
            return value;
        }
        /// <summary>
        /// The GUID string is passed through unchanged. A result that is null or not an IPartChoice
        /// is returned as null.
        /// </summary>
        public static IPartChoice FindByCatalogGUID(this IPartChoiceListLink partchoicelistlinkIntf, string argCatalogGUID) {
            object value = partchoicelistlinkIntf.internal_FindByCatalogGUID(argCatalogGUID);
            return value as IPartChoice;
        }
    }
}

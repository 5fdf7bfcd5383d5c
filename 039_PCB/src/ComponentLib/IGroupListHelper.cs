/*
 * Typed Add and indexed Get for a list of groups, with an `as` cast on Get.
 */
namespace ComponentLib {
    public static class IGroupListHelper {
        /// <summary>
        /// Returns the list's int result unchanged.
        /// </summary>
        public static int Add(this IGroupList grouplistIntf, IGroup argItem) {
            object d = argItem;
            var value = grouplistIntf.Add(d);
            return value;
        }
        public static IGroup Get(this IGroupList grouplistIntf, int argI) {
            object value = grouplistIntf.internal_Get(argI);
            return value as IGroup;
        }
    }
}

/*
 * Typed Add and indexed Get for a list of part choice list choices.
 */
namespace ComponentLib {
    public static class IPartChoiceListChoiceListHelper {
        /// <summary>
        /// The int that the list's Add returns comes back unchanged. Nothing here checks for null
        /// items.
        /// </summary>
        public static int Add(this IPartChoiceListChoiceList partchoicelistchoicelistIntf, IPartChoiceListChoice argItem) {
            object d = argItem;
            var value = partchoicelistchoicelistIntf.Add(d);
            return value;
        }
        public static IPartChoiceListChoice Get(this IPartChoiceListChoiceList partchoicelistchoicelistIntf, int argI) {
            object value = partchoicelistchoicelistIntf.internal_Get(argI);
            return value as IPartChoiceListChoice;
        }
    }
}

/*
 * Gets and sets the part choice list link of a part choice list choice, casting the internal_
 * getter result with `as`.
 */
namespace ComponentLib {
    public static class IPartChoiceListChoiceHelper {
        public static IPartChoiceListLink GetPartChoiceListLink(this IPartChoiceListChoice partchoicelistchoiceIntf) {
            object value = partchoicelistchoiceIntf.internal_GetPartChoiceListLink();
            return value as IPartChoiceListLink;
        }
        public static void SetPartChoiceListLink(this IPartChoiceListChoice partchoicelistchoiceIntf, IPartChoiceListLink argValue) {
            // The typed link is upcast to object for the object-taking SetPartChoiceListLink, and
            // null goes through unchanged.
            object d = argValue;
            partchoicelistchoiceIntf.SetPartChoiceListLink(d);
        }
    }
}

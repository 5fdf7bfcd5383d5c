/*
 * Gets and sets a component definition's part choice list choice. The getter casts the internal_
 * result with `as`, and the setter passes its argument as object.
 */
namespace ComponentLib {
    public static class IComponentDefinitionHelper {
        public static IPartChoiceListChoice GetPartChoiceListChoice(this IComponentDefinition componentdefinitionIntf) {
            object value = componentdefinitionIntf.internal_GetPartChoiceListChoice();
            return value as IPartChoiceListChoice;
        }
        public static void SetPartChoiceListChoice(this IComponentDefinition componentdefinitionIntf, IPartChoiceListChoice argValue) {
            object d = argValue;
            componentdefinitionIntf.SetPartChoiceListChoice(d);
        }
    }
}

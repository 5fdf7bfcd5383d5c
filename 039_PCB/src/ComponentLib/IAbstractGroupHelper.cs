/*
 * Typed extension wrappers for a group. Getters call the object-returning internal_ members and
 * cast with `as`, so a null or wrongly typed result comes back as null. The setter hands its typed
 * argument on as object.
 */
namespace ComponentLib {
    public static class IAbstractGroupHelper {
        public static IComponentSet GetComponentSet(this IAbstractGroup abstractgroupIntf) {
            object value = abstractgroupIntf.internal_GetComponentSet();
            return value as IComponentSet;
        }
        public static void SetComponentSet(this IAbstractGroup abstractgroupIntf, IComponentSet argValue) {
            // The argument is upcast to object and passed on without any check, so a null set is
            // forwarded as null.
            object d = argValue;
            abstractgroupIntf.SetComponentSet(d);
        }
        public static IGroupList Groups(this IAbstractGroup abstractgroupIntf) {
            object value = abstractgroupIntf.internal_Groups();
            return value as IGroupList;
        }
        public static IComponentDefinitionList ComponentDefinitions(this IAbstractGroup abstractgroupIntf) {
            object value = abstractgroupIntf.internal_ComponentDefinitions();
            return value as IComponentDefinitionList;
        }
    }
}

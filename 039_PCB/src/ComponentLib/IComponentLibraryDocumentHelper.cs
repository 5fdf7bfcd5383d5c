/*
 * Typed extension wrappers for a component library document. It gets and sets the document's
 * component set, has a factory method for each kind of library object, and destroys an object.
 * Every getter and factory calls the matching object-returning internal_ member and casts with
 * `as`, so the caller sees null whenever that member returns null or an object of another type.
 * Setters and DestroyAbstractObject upcast their typed argument to object and call the document's
 * own member.
 */
namespace ComponentLib {
    public static class IComponentLibraryDocumentHelper {
        public static IComponentSet GetComponentSet(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_GetComponentSet();
            return value as IComponentSet;
        }
        /// <summary>
        /// No cast or check happens on this path, so a null component set is forwarded as a null
        /// object.
        /// </summary>
        public static void SetComponentSet(this IComponentLibraryDocument componentlibrarydocumentIntf, IComponentSet argValue) {
            object d = argValue;
            componentlibrarydocumentIntf.SetComponentSet(d);
        }
        /// <summary>
        /// Each Create* method from here on has the same shape: one internal_Create* call, then an
        /// `as` cast to the interface named in the method's return type.
        /// </summary>
        public static IModelLink CreateModelLink(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateModelLink();
            return value as IModelLink;
        }
        public static IModelChoice CreateModelChoice(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateModelChoice();
            return value as IModelChoice;
        }
        public static IRequiredParameter CreateRequiredParameter(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateRequiredParameter();
            return value as IRequiredParameter;
        }
        public static IRequiredModel CreateRequiredModel(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateRequiredModel();
            return value as IRequiredModel;
        }
        /// <summary>
        /// A caller should test the result for null before use, because a failed cast gives no
        /// exception here.
        /// </summary>
        public static IParameter CreateParameter(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateParameter();
            return value as IParameter;
        }
        public static IPartChoice CreatePartChoice(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreatePartChoice();
            return value as IPartChoice;
        }
        public static IPartChoiceListChoice CreatePartChoiceListChoice(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreatePartChoiceListChoice();
            return value as IPartChoiceListChoice;
        }
        public static IPartChoiceListLink CreatePartChoiceListLink(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreatePartChoiceListLink();
            return value as IPartChoiceListLink;
        }
        public static IGroup CreateGroup(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateGroup();
            return value as IGroup;
        }
        /// <summary>
        /// The definition returned here can be attached to a part choice list choice through
        /// IComponentDefinitionHelper.SetPartChoiceListChoice, which is in this library.
        /// </summary>
        public static IComponentDefinition CreateComponentDefinition(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateComponentDefinition();
            return value as IComponentDefinition;
        }
        public static IComponentSet CreateComponentSet(this IComponentLibraryDocument componentlibrarydocumentIntf) {
            object value = componentlibrarydocumentIntf.internal_CreateComponentSet();
            return value as IComponentSet;
        }
        /// <summary>
        /// Accepts any IAbstractObject. The document receives it as a plain object, and this
        /// wrapper checks neither its kind nor whether it is null.
        /// </summary>
        public static void DestroyAbstractObject(this IComponentLibraryDocument componentlibrarydocumentIntf, IAbstractObject argbstractObject) {
            object d = argbstractObject;
            componentlibrarydocumentIntf.DestroyAbstractObject(d);
        }
    }
}

/*
 * Extends IPart with typed accessors for its pins, component implementations, owning documents and
 * kind. Each accessor forwards to the matching Internal_ member, narrowing objects with as (null
 * on mismatch) and casting the kind integer to TComponentKind.
 */
namespace EDP
{
    public static class IPartHelper
    {
        /// <summary>
        /// Pins are typed as INetItem, so INetItemHelper's accessors apply to each pin returned.
        /// </summary>
        public static INetItem DM_Pins(this IPart partIntf, int argIndex)
        {
            var __wrappedRetVal = partIntf.Internal_DM_Pins(argIndex);
            return __wrappedRetVal as INetItem;
        }

        public static IComponentImplementation DM_Implementations(this IPart partIntf, int argIndex)
        {
            var __wrappedRetVal = partIntf.Internal_DM_Implementations(argIndex);
            return __wrappedRetVal as IComponentImplementation;
        }

        /// <summary>
        /// argType is handed through as given. Unlike DM_Implementations, which selects by an int
        /// position, this accessor selects by a type string.
        /// </summary>
        public static IComponentImplementation DM_CurrentImplementation(this IPart partIntf, string argType)
        {
            var __wrappedRetVal = partIntf.Internal_DM_CurrentImplementation(argType);
            return __wrappedRetVal as IComponentImplementation;
        }

        public static IDocument DM_ChildProjectSheet(this IPart partIntf)
        {
            var __wrappedRetVal = partIntf.Internal_DM_ChildProjectSheet();
            return __wrappedRetVal as IDocument;
        }

        public static IDocument DM_LogicalOwnerDocument(this IPart partIntf)
        {
            var __wrappedRetVal = partIntf.Internal_DM_LogicalOwnerDocument();
            return __wrappedRetVal as IDocument;
        }

        public static TComponentKind DM_ComponentKind(this IPart partIntf)
        {
            int __wrappedRetVal = partIntf.Internal_DM_ComponentKind();
            return (TComponentKind)__wrappedRetVal;
        }
    }
}

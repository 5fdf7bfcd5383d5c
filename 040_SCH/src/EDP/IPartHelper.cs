/*
 * Extends IPart with typed accessors for indexed pins and implementations, the current
 * implementation for a type string, the child project sheet, the logical owner document and the
 * component kind. Object results pass through as-casts that give null on a mismatch, and the
 * component kind is a raw value cast to TComponentKind.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IPartHelper
    /// </summary>
    public static class  IPartHelper
    {
        /// <summary>DM_Pins</summary>
        /// <param name="partIntf">IPart</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>INetItem</returns>
        public static INetItem
            DM_Pins(
                this
                IPart
                    partIntf,
                int
                    argIndex)
	    {
			// Pins come back as INetItem, so INetItemHelper extensions apply to them; argIndex is
			// not checked here.
			return partIntf
			    .Internal_DM_Pins(argIndex) as INetItem;
        }
        /// <summary>DM_Implementations</summary>
        /// <param name="partIntf">IPart</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IComponentImplementation</returns>
        public static IComponentImplementation
            DM_Implementations(
                this
                IPart
                    partIntf,
                int
                    argIndex)
	    {
			// Indexed implementation list, narrowed to IComponentImplementation.
			return partIntf
			    .Internal_DM_Implementations(argIndex) as IComponentImplementation;
        }
        /// <summary>DM_CurrentImplementation</summary>
        /// <param name="partIntf">IPart</para>
        /// <param name="argType">string</para>
        /// <returns>IComponentImplementation</returns>
        public static IComponentImplementation
            DM_CurrentImplementation(
                this
                IPart
                    partIntf,
                string
                    argType)
	    {
			// argType is a free string, not an enum, and is passed on unchanged; if the result is
			// not an implementation, the cast gives null.
			return partIntf
			    .Internal_DM_CurrentImplementation(argType) as IComponentImplementation;
        }
        /// <summary>DM_ChildProjectSheet</summary>
        /// <param name="partIntf">IPart</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_ChildProjectSheet(
                this
                IPart
                    partIntf)
	    {
			// Child project sheet as IDocument, or null.
			return partIntf
			    .Internal_DM_ChildProjectSheet() as IDocument;
        }
        /// <summary>DM_LogicalOwnerDocument</summary>
        /// <param name="partIntf">IPart</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_LogicalOwnerDocument(
                this
                IPart
                    partIntf)
	    {
			// Owner document in the logical view, typed IDocument or null.
			return partIntf
			    .Internal_DM_LogicalOwnerDocument() as IDocument;
        }
        /// <summary>DM_ComponentKind</summary>
        /// <param name="partIntf">IPart</para>
        /// <returns>TComponentKind</returns>
        public static
            TComponentKind
                DM_ComponentKind(
                    this
                    IPart
                        partIntf)
	    {
			// The raw value is cast to TComponentKind without any check.
			return (TComponentKind)partIntf.Internal_DM_ComponentKind();
        }
    }
}

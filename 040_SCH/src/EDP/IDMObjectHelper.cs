/*
 * Gives IDMObject typed extension methods over its Internal_ members: indexed parameters, the
 * owner document, the VHDL entity and the object kind. Object results are narrowed with as-casts
 * that turn a mismatch into null, and the kind is a raw value cast to TWorkspaceObjectId.
 * DM_CalculateParameterValue instead forwards to a member that accepts an object argument.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IDMObjectHelper
    /// </summary>
    public static class  IDMObjectHelper
    {
        /// <summary>DM_Parameters</summary>
        /// <param name="dmobjectIntf">IDMObject</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IParameter</returns>
        public static IParameter
            DM_Parameters(
                this
                IDMObject
                    dmobjectIntf,
                int
                    argIndex)
	    {
			// The index is passed on unchecked; the result is null if the entry is not an
			// IParameter.
			return dmobjectIntf.Internal_DM_Parameters(argIndex) as IParameter;
        }
        /// <summary>DM_OwnerDocument</summary>
        /// <param name="dmobjectIntf">IDMObject</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_OwnerDocument(
                this
                IDMObject
                    dmobjectIntf)
	    {
			// Owner document typed as IDocument, which IDocumentHelper extends; null on a null or
			// mismatched result.
			return dmobjectIntf.Internal_DM_OwnerDocument() as IDocument;
        }
        /// <summary>DM_VHDLEntity</summary>
        /// <param name="dmobjectIntf">IDMObject</para>
        /// <returns>IVHDLEntity</returns>
        public static IVHDLEntity
            DM_VHDLEntity(
                this
                IDMObject
                    dmobjectIntf)
	    {
			// Returns the same IVHDLEntity type that IDocumentHelper.DM_VHDLEntities gives by
			// index, or null.
			return dmobjectIntf.Internal_DM_VHDLEntity() as IVHDLEntity;
        }
        /// <summary>DM_CalculateParameterValue</summary>
        /// <param name="dmobjectIntf">IDMObject</para>
        /// <param name="argParameter">IParameter</para>
        /// <returns>string</returns>
        public static string
            DM_CalculateParameterValue(
                this
                IDMObject
                    dmobjectIntf,
                IParameter
                    argParameter)
	    {
			// This extension needs an IParameter, so it does not apply to an object argument. The
			// call therefore binds to a member that takes object rather than back to this method.
			object
			    i = argParameter;
			return dmobjectIntf
			    .DM_CalculateParameterValue(i);
        }
        /// <summary>DM_ObjectKind</summary>
        /// <param name="dmobjectIntf">IDMObject</para>
        /// <returns>TWorkspaceObjectId</returns>
        public static
            TWorkspaceObjectId
                DM_ObjectKind(
                    this
                    IDMObject
                        dmobjectIntf)
	    {
			// The cast does not range-check, so a raw number outside TWorkspaceObjectId's members
			// is kept as it is.
			return (TWorkspaceObjectId)dmobjectIntf.Internal_DM_ObjectKind();
        }
    }
}

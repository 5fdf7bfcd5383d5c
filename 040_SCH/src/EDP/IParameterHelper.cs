/*
 * Extends IParameter with its kind, cast from a raw value to TParameterKind, and its original
 * owner, narrowed to IDMObject.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IParameterHelper
    /// </summary>
    public static class  IParameterHelper
    {
        /// <summary>DM_Kind</summary>
        /// <param name="parameterIntf">IParameter</para>
        /// <returns>TParameterKind</returns>
        public static
            TParameterKind
                DM_Kind(
                    this
                    IParameter
                        parameterIntf)
	    {
			// No check is made that the value is a defined TParameterKind member.
			return (TParameterKind)parameterIntf.Internal_DM_Kind();
        }
        /// <summary>DM_OriginalOwner</summary>
        /// <param name="parameterIntf">IParameter</para>
        /// <returns>IDMObject</returns>
        public static IDMObject
            DM_OriginalOwner(
                this
                IParameter
                    parameterIntf)
	    {
			// A null or non-IDMObject result gives null; a non-null result works with the
			// IDMObjectHelper extensions.
			return
			    parameterIntf
			        .Internal_DM_OriginalOwner() as IDMObject;
        }
    }
}

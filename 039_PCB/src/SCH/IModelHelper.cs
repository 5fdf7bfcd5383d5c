/*
 * Typed accessors on IModel for its owning ILibraryComponent and its parameters, by index or by
 * name. Each calls an Internal_ member and narrows with as, so a null or mismatched result is
 * null.
 */
namespace SCH
{
    using EDP;
    using System;

    public static class IModelHelper
    {
        public static ILibraryComponent Get_Owner(this IModel modelIntf)
        {
            return modelIntf.Internal_Get_Owner() as ILibraryComponent;
        }// Get_Owner()
        public static EDP.IItemParameter Get_ModelParameter(this IModel modelIntf, System.Int32 argIndex)
        {
            return modelIntf.Internal_Get_ModelParameter(argIndex) as EDP.IItemParameter;
        }// Get_ModelParameter()
        public static EDP.IItemParameter GetModelParameterByName(this IModel modelIntf, System.String argName)
        {
            return modelIntf.Internal_GetModelParameterByName(argName) as EDP.IItemParameter;
        }// GetModelParameterByName()
    }
}

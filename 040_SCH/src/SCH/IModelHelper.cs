/*
 * Typed accessors for a model's owning library component and its parameters, by index or by name;
 * each returns null when the underlying object is absent or of another type.
 */
using DXP;
using EDP;

namespace SCH;

public static class IModelHelper
{
    public static ILibraryComponent Get_Owner(this IModel modelIntf)
    {
        return modelIntf.Internal_Get_Owner() as ILibraryComponent;
    }

    public static EDP.IItemParameter Get_ModelParameter(this IModel modelIntf, int argIndex)
    {
        return modelIntf.Internal_Get_ModelParameter(argIndex) as EDP.IItemParameter;
    }

    public static EDP.IItemParameter GetModelParameterByName(this IModel modelIntf, string argName)
    {
        return modelIntf.Internal_GetModelParameterByName(argName) as EDP.IItemParameter;
    }
}

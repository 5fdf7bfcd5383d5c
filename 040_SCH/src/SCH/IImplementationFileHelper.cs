/*
 * Typed wrapper that looks up an implementation file's parameter by name; the result is null when
 * the returned object is not an item parameter.
 */
using DXP;
using EDP;

namespace SCH;

public static class IImplementationFileHelper
{
    public static EDP.IItemParameter GetParameterByName(this IImplementationFile implementationfileIntf, string argName)
    {
        return implementationfileIntf.Internal_GetParameterByName(argName) as EDP.IItemParameter;
    }
}

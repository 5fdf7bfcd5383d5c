/*
 * Returns the parameter list's enumerator typed as IBomParameterListEnumerator, or null if the
 * underlying result is some other type.
 */
namespace EDP;

public static class IBomParameterListHelper
{
    public static IBomParameterListEnumerator GetEnumerator(this IBomParameterList bomparameterlistIntf)
    {
        return bomparameterlistIntf.Internal_GetEnumerator() as IBomParameterListEnumerator;
    }
}

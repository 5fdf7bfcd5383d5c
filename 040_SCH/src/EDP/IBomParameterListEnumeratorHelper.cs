/*
 * Narrows the enumerator's current element to IBomParameterListEnumerableItem with as, giving null
 * when the underlying object has another type.
 */
namespace EDP;

public static class IBomParameterListEnumeratorHelper
{
    public static IBomParameterListEnumerableItem GetCurrent(this IBomParameterListEnumerator bomparameterlistenumeratorIntf)
    {
        return bomparameterlistenumeratorIntf.Internal_GetCurrent() as IBomParameterListEnumerableItem;
    }
}

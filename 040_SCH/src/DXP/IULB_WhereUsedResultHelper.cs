/*
 * Gets and sets the item and relation lists of a where-used result. The setters widen the list to
 * object. The getters cast back with as, which yields null when the stored object is not an
 * IInterfaceList.
 */
namespace DXP;

public static class IULB_WhereUsedResultHelper
{
    extension(IULB_WhereUsedResult ulb_whereusedresultIntf)
    {
        public IInterfaceList GetItems()
        {
            return ulb_whereusedresultIntf.Internal_GetItems() as IInterfaceList;
        }

        public void SetItems(IInterfaceList argValue)
        {
            object i = argValue;
            ulb_whereusedresultIntf.SetItems(i);
        }

        public IInterfaceList GetRelations()
        {
            return ulb_whereusedresultIntf.Internal_GetRelations() as IInterfaceList;
        }

        public void SetRelations(IInterfaceList argValue)
        {
            object i = argValue;
            ulb_whereusedresultIntf.SetRelations(i);
        }
    }
}

/*
 * Passes an interface list to a binary document's GetItems and SetItems as object. GetItems
 * returns void and takes the caller's list, so any result must arrive through that list.
 */
namespace DXP {
    public static class IFreeBinaryDocumentHelper {
        public static void GetItems(this IFreeBinaryDocument freebinarydocumentIntf, IInterfaceList argItems) {
            object i = argItems;
        	freebinarydocumentIntf.GetItems(i);
        }
        
        public static void SetItems(this IFreeBinaryDocument freebinarydocumentIntf, IInterfaceList argItems) {
            object i = argItems;
        	freebinarydocumentIntf.SetItems(i);
        }
    }
}

/*
 * Passes an IInterfaceList to a 3D model document's GetItems and SetItems, upcast to object in
 * both calls.
 */
namespace DXP {
    public static class IA3DModelDocumentHelper {
        public static void GetItems(this IA3DModelDocument a3dmodeldocumentIntf, IInterfaceList argItems) {
            object d = argItems;
            // Neither call returns a value, so any items that GetItems fills in land in the list
            // the caller passed.
            a3dmodeldocumentIntf.GetItems(d);
        }
        public static void SetItems(this IA3DModelDocument a3dmodeldocumentIntf, IInterfaceList argItems) {
            object d = argItems;
            a3dmodeldocumentIntf.SetItems(d);
        }
    }
}

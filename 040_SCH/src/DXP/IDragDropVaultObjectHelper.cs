/*
 * Typed wrappers for a drag-drop vault object's selected items and selected revisions. Each casts
 * the Internal_ result with `as`, so a missing or mismatched list arrives as null.
 */
namespace DXP {
    public static class IDragDropVaultObjectHelper {
        public static IInterfaceList GetSelectedItems(this IDragDropVaultObject dragdropvaultobjectIntf) {
        	return dragdropvaultobjectIntf.Internal_GetSelectedItems() as IInterfaceList;
        }
        
        public static IInterfaceList GetSelectedRevisions(this IDragDropVaultObject dragdropvaultobjectIntf) {
        	return dragdropvaultobjectIntf.Internal_GetSelectedRevisions() as IInterfaceList;
        }
    }
}

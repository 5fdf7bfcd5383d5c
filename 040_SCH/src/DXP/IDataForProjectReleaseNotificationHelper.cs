/*
 * Extension methods that turn the untyped results of a project-release notification's Internal_
 * getters into typed interfaces for the project, snapshot project, vault, item and item revision.
 * Each getter is one call followed by an `as` cast. A null value, or one that does not implement
 * the expected interface, reaches the caller as null rather than raising an exception.
 */
namespace DXP {
    public static class IDataForProjectReleaseNotificationHelper {
        public static IDXPProject GetProject(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf) {
        	return dataforprojectreleasenotificationIntf.Internal_GetProject() as IDXPProject;
        }
        
        public static IDXPProject GetSnapshotProject(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf) {
        	return dataforprojectreleasenotificationIntf.Internal_GetSnapshotProject() as IDXPProject;
        }
        
        public static IEDMS_Vault GetVault(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf) {
        	return dataforprojectreleasenotificationIntf.Internal_GetVault() as IEDMS_Vault;
        }
        
        public static IULB_Item GetItem(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf) {
        	return dataforprojectreleasenotificationIntf.Internal_GetItem() as IULB_Item;
        }
        
        public static IULB_ItemRevision GetItemRevision(this IDataForProjectReleaseNotification dataforprojectreleasenotificationIntf) {
        	return dataforprojectreleasenotificationIntf.Internal_GetItemRevision() as IULB_ItemRevision;
        }
    }
}

/*
 * Typed extension methods over the GUI actions interface for browsing folders and component types
 * and for downloading a revision. They widen arguments to object and convert a released-file-type
 * set into a TransportSet mask.
 */
namespace DXP
{
    public static class IEDesignData_GUIActionsHelper
    {
        public static bool BrowseFolders(this IEDesignData_GUIActions edesigndata_guiactionsIntf, IEDMS_Vault argVault, string argCategoryToFocusGUID, string argCategoryToExclude, IEDesignData_EventHandler argCategoryChanged, ref IULB_Folder argFolder, ref string argFullFolderPath, string argFolderTypeFilter)
        {
            object i = argVault;
            object j = argCategoryChanged;
            // The folder goes through an object local for the ref call and is cast back with as,
            // so a returned object of another type leaves argFolder null. argFullFolderPath is a
            // ref string passed directly.
            object q = argFolder;
            bool r = edesigndata_guiactionsIntf.BrowseFolders(i, argCategoryToFocusGUID, argCategoryToExclude, j, ref q, ref argFullFolderPath, argFolderTypeFilter);
            argFolder = q as IULB_Folder;
            return r;
        }

        public static void DownloadRevisionAction(this IEDesignData_GUIActions edesigndata_guiactionsIntf, IEDMS_Vault argVault, IULB_ItemRevision argRevision, TULB_ReleasedFileTypeSet argFileTypes)
        {
            object i = argVault;
            object j = argRevision;
            // The set is masked by SetHelper with 4, the same argument used for other
            // released-file-type sets.
            ITransportSet q = new TransportSet(SetHelper<TULB_ReleasedFileType>.GetSetMask(argFileTypes, 4));
            edesigndata_guiactionsIntf.DownloadRevisionAction(i, j, q);
        }

        public static bool BrowseComponentType(this IEDesignData_GUIActions edesigndata_guiactionsIntf, IEDMS_Vault argVault, string argComponentTypeToFocusGUID, ref string argSelectedComponentTypeGUID)
        {
            object i = argVault;
            return edesigndata_guiactionsIntf.BrowseComponentType(i, argComponentTypeToFocusGUID, ref argSelectedComponentTypeGUID);
        }
    }
}

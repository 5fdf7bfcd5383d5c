/*
 * Typed wrappers for an IULB_FoldersResult: first folder, folder by GUID string, the full list,
 * and a list setter. Each getter narrows the object from the matching Internal_ call, and the
 * setter widens its argument to object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_FoldersResultHelper
  {
    public static IULB_Folder GetFirstFolder(this IULB_FoldersResult ulb_foldersresultIntf)
    {
      object retObj_GetFirstFolder = ulb_foldersresultIntf.Internal_GetFirstFolder();

      // Gives null when the first entry is absent or not an IULB_Folder.
      return retObj_GetFirstFolder as IULB_Folder;
    }

    public static IULB_Folder GetFolderByGUID(this IULB_FoldersResult ulb_foldersresultIntf, string argGUID)
    {
      object retObj_GetFolderByGUID = ulb_foldersresultIntf.Internal_GetFolderByGUID(argGUID);

      // Same null result for a GUID that matches nothing of type IULB_Folder.
      return retObj_GetFolderByGUID as IULB_Folder;
    }

    public static IInterfaceList GetFolders(this IULB_FoldersResult ulb_foldersresultIntf)
    {
      object retObj_GetFolders = ulb_foldersresultIntf.Internal_GetFolders();

      // The list is returned as an IInterfaceList, or null if the object is of another type.
      return retObj_GetFolders as IInterfaceList;
    }

    public static void SetFolders(this IULB_FoldersResult ulb_foldersresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      ulb_foldersresultIntf.SetFolders(objargValue);
    }
  }
}

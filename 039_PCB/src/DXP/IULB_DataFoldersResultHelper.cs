/*
 * Typed extension methods over IULB_DataFoldersResult, giving the first data folder, one found by
 * GUID string, or the whole list. The getters cast the objects returned by the Internal_ members,
 * and SetDataFolders widens its list to object before storing it.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_DataFoldersResultHelper
  {
    public static IULB_DataFolder GetFirstDataFolder(this IULB_DataFoldersResult ulb_datafoldersresultIntf)
    {
      object retObj_GetFirstDataFolder = ulb_datafoldersresultIntf.Internal_GetFirstDataFolder();

      // Null when there is no first folder or it is not an IULB_DataFolder.
      return retObj_GetFirstDataFolder as IULB_DataFolder;
    }

    public static IULB_DataFolder GetDataFolderByGUID(this IULB_DataFoldersResult ulb_datafoldersresultIntf, string argGUID)
    {
      // The GUID string is forwarded as given; no format check happens here.
      object retObj_GetDataFolderByGUID = ulb_datafoldersresultIntf.Internal_GetDataFolderByGUID(argGUID);

      return retObj_GetDataFolderByGUID as IULB_DataFolder;
    }

    public static IInterfaceList GetDataFolders(this IULB_DataFoldersResult ulb_datafoldersresultIntf)
    {
      object retObj_GetDataFolders = ulb_datafoldersresultIntf.Internal_GetDataFolders();

      // The whole collection comes back as an IInterfaceList, or null if the object is of another
      // type.
      return retObj_GetDataFolders as IInterfaceList;
    }

    public static void SetDataFolders(this IULB_DataFoldersResult ulb_datafoldersresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      ulb_datafoldersresultIntf.SetDataFolders(objargValue);
    }
  }
}

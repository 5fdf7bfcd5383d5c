/*
 * Reads and writes the folder types held by an IULB_FolderTypesResult through typed methods.
 * GetFirstFolderType, GetFolderTypeByGUID and GetFolderTypes cast the objects from the matching
 * Internal_ getters, and SetFolderTypes hands its list to the object-typed setter.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_FolderTypesResultHelper
  {
    public static IULB_FolderType GetFirstFolderType(this IULB_FolderTypesResult ulb_foldertypesresultIntf)
    {
      object retObj_GetFirstFolderType = ulb_foldertypesresultIntf.Internal_GetFirstFolderType();

      // An as cast, so no exception is thrown: anything other than an IULB_FolderType becomes
      // null.
      return retObj_GetFirstFolderType as IULB_FolderType;
    }

    public static IULB_FolderType GetFolderTypeByGUID(this IULB_FolderTypesResult ulb_foldertypesresultIntf, string argGUID)
    {
      // argGUID goes to the lookup unchanged; a miss shows up as null.
      object retObj_GetFolderTypeByGUID = ulb_foldertypesresultIntf.Internal_GetFolderTypeByGUID(argGUID);

      return retObj_GetFolderTypeByGUID as IULB_FolderType;
    }

    public static IInterfaceList GetFolderTypes(this IULB_FolderTypesResult ulb_foldertypesresultIntf)
    {
      object retObj_GetFolderTypes = ulb_foldertypesresultIntf.Internal_GetFolderTypes();

      return retObj_GetFolderTypes as IInterfaceList;
    }

    public static void SetFolderTypes(this IULB_FolderTypesResult ulb_foldertypesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Passed on as object to the result's own SetFolderTypes.
      ulb_foldertypesresultIntf.SetFolderTypes(objargValue);
    }
  }
}

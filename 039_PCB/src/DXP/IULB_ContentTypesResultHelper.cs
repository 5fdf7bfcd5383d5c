/*
 * Typed access to an IULB_ContentTypesResult: the first content type, one found by a GUID string,
 * or the whole list, plus a setter for that list. Each getter casts the object from the matching
 * Internal_ member, and the setter widens its argument to object.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_ContentTypesResultHelper
  {
    public static IULB_ContentType GetFirstContentType(this IULB_ContentTypesResult ulb_contenttypesresultIntf)
    {
      object retObj_GetFirstContentType = ulb_contenttypesresultIntf.Internal_GetFirstContentType();

      // Null when there is no first entry of type IULB_ContentType.
      return retObj_GetFirstContentType as IULB_ContentType;
    }

    public static IULB_ContentType GetContentTypeByGUID(this IULB_ContentTypesResult ulb_contenttypesresultIntf, string argGUID)
    {
      // argGUID is passed on untouched; a lookup that finds nothing or returns another type gives
      // null.
      object retObj_GetContentTypeByGUID = ulb_contenttypesresultIntf.Internal_GetContentTypeByGUID(argGUID);

      return retObj_GetContentTypeByGUID as IULB_ContentType;
    }

    public static IInterfaceList GetContentTypes(this IULB_ContentTypesResult ulb_contenttypesresultIntf)
    {
      object retObj_GetContentTypes = ulb_contenttypesresultIntf.Internal_GetContentTypes();

      return retObj_GetContentTypes as IInterfaceList;
    }

    public static void SetContentTypes(this IULB_ContentTypesResult ulb_contenttypesresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Stores the list through the result's object-typed SetContentTypes.
      ulb_contenttypesresultIntf.SetContentTypes(objargValue);
    }
  }
}

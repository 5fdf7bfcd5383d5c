/*
 * Typed access to the life-cycle definitions in an IULB_LifeCycleDefinitionsResult.
 * GetFirstLifeCycleDefinition and GetLifeCycleDefinitionByGUID return a single
 * IULB_LifeCycleDefinition, GetLifeCycleDefinitions returns the list as an IInterfaceList, and
 * SetLifeCycleDefinitions stores a list through an object-typed setter. Each getter narrows the
 * object it receives with an as cast, so any mismatch gives null.
 */
namespace DXP
{
  /// <summary>
  /// Helper class for invoking methods with DELPHITYPE parameters/returns.
  /// </summary>
  public static class IULB_LifeCycleDefinitionsResultHelper
  {
    public static IULB_LifeCycleDefinition GetFirstLifeCycleDefinition(this IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf)
    {
      object retObj_GetFirstLifeCycleDefinition = ulb_lifecycledefinitionsresultIntf.Internal_GetFirstLifeCycleDefinition();

      // Null when no first definition exists or it has another type.
      return retObj_GetFirstLifeCycleDefinition as IULB_LifeCycleDefinition;
    }

    public static IULB_LifeCycleDefinition GetLifeCycleDefinitionByGUID(this IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf, string argGUID)
    {
      // The GUID string reaches the lookup unchanged; no validation happens in this wrapper.
      object retObj_GetLifeCycleDefinitionByGUID = ulb_lifecycledefinitionsresultIntf.Internal_GetLifeCycleDefinitionByGUID(argGUID);

      return retObj_GetLifeCycleDefinitionByGUID as IULB_LifeCycleDefinition;
    }

    public static IInterfaceList GetLifeCycleDefinitions(this IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf)
    {
      object retObj_GetLifeCycleDefinitions = ulb_lifecycledefinitionsresultIntf.Internal_GetLifeCycleDefinitions();

      // The whole collection, or null if it is not an IInterfaceList.
      return retObj_GetLifeCycleDefinitions as IInterfaceList;
    }

    public static void SetLifeCycleDefinitions(this IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf, IInterfaceList argValue)
    {
      object objargValue = argValue;

      // Widened to object for the result's own SetLifeCycleDefinitions.
      ulb_lifecycledefinitionsresultIntf.SetLifeCycleDefinitions(objargValue);
    }
  }
}

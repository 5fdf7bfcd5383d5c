
/*
 * Typed view of a life-cycle-definitions result. It gives the first definition, a lookup by a GUID
 * string, the full IInterfaceList, and its replacement. Each getter as-casts what its Internal_
 * member returns, so null means nothing was found or the value had another type.
 */
namespace DXP;

public static class IULB_LifeCycleDefinitionsResultHelper
{
    public static DXP.IULB_LifeCycleDefinition? GetFirstLifeCycleDefinition(this DXP.IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf)
    {
        return ulb_lifecycledefinitionsresultIntf.Internal_GetFirstLifeCycleDefinition() as DXP.IULB_LifeCycleDefinition;
    }
    public static DXP.IULB_LifeCycleDefinition? GetLifeCycleDefinitionByGUID(this DXP.IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf, string argGUID)
    {
        return ulb_lifecycledefinitionsresultIntf.Internal_GetLifeCycleDefinitionByGUID(argGUID) as DXP.IULB_LifeCycleDefinition;
    }
    public static IInterfaceList? GetLifeCycleDefinitions(this DXP.IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf)
    {
        return ulb_lifecycledefinitionsresultIntf.Internal_GetLifeCycleDefinitions() as IInterfaceList;
    }
    /// <summary>
    /// The list is upcast to object so overload resolution picks the result's own
    /// SetLifeCycleDefinitions and not this extension.
    /// </summary>
    public static void SetLifeCycleDefinitions(this DXP.IULB_LifeCycleDefinitionsResult ulb_lifecycledefinitionsresultIntf, IInterfaceList argValue)
    {
        var _argValue = (object)argValue;
        ulb_lifecycledefinitionsresultIntf.SetLifeCycleDefinitions(_argValue);
    }
}

/*
 * Wraps the untyped Internal_ members of the IBIS model, file, selector, package, implementation
 * and vendor-constraint interfaces in typed extension methods. Each getter calls one Internal_
 * member and converts its result. An int is cast to the matching enum, and an object is downcast
 * with as, so a missing or differently typed object comes back as null rather than throwing.
 * Setters and exporters go the other way, turning an enum into int or a typed argument into object
 * before calling the interface's own member. The classes hold no state, so the order of calls is
 * free.
 */
namespace SCH
{

// SCH: IIbisModel

public static class IIbisModelHelper
{
    /// <summary>
    /// Casts the raw int to TIbisModelType without checking it. An int-to-enum cast in C# never
    /// fails, so a number with no defined member comes back as an unnamed value that equals none of
    /// the named cases. A switch over the result therefore needs a default branch.
    /// </summary>
    public static TIbisModelType GetModelType(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetModelType();
        return (TIbisModelType)ReturnValue;
    }
    
    public static TIbisModelPolarity GetModelPolarity(this IIbisModel ibismodelIntf)
    {
        // The cast maps by number, not by name, so the numeric values of TIbisModelPolarity must
        // match what Internal_GetModelPolarity returns. GetModelEnable below relies on the same
        // rule for TIbisModelEnable.
        int ReturnValue = ibismodelIntf.Internal_GetModelPolarity();
        return (TIbisModelPolarity)ReturnValue;
    }
    
    public static TIbisModelEnable GetModelEnable(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetModelEnable();
        return (TIbisModelEnable)ReturnValue;
    }

    /// <summary>
    /// Downcasts the untyped result with as. If the interface returns null, or an object that does
    /// not implement IIbisRange, the caller gets null, so check the result before reading the
    /// range.
    /// </summary>
    public static IIbisRange GetCComp(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetCComp();
        // For example, an object that implements only IIbisCurve would pass through
        // Internal_GetCComp unchanged and become null here; it never raises an
        // InvalidCastException.
        return ReturnValue as IIbisRange;
    }

    /// <summary>
    /// GetCComp, GetCCompPullup, GetCCompPulldown, GetCCompPowerClamp and GetCCompGndClamp each
    /// read only their own Internal_ member. None of them falls back to another when its own value
    /// is null.
    /// </summary>
    public static IIbisRange GetCCompPullup(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetCCompPullup();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetCCompPulldown(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetCCompPulldown();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetCCompPowerClamp(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetCCompPowerClamp();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetCCompGndClamp(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetCCompGndClamp();
        return ReturnValue as IIbisRange;
    }

    /// <summary>
    /// Returns the same IIbisRange type as the C_comp getters above, so code written to read one of
    /// these ranges can read any of them.
    /// </summary>
    public static IIbisRange GetTempRange(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetTempRange();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetVoltageRange(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetVoltageRange();
        return ReturnValue as IIbisRange;
    }

    /// <summary>
    /// GetPullupRef, GetPulldownRef, GetPowerClampRef, GetGndClampRef and GetExternalRef each map
    /// one Internal_ member to IIbisRange. A null result means the interface gave nothing of that
    /// type for this model.
    /// </summary>
    public static IIbisRange GetPullupRef(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetPullupRef();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetPulldownRef(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetPulldownRef();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetPowerClampRef(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetPowerClampRef();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetGndClampRef(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetGndClampRef();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetExternalRef(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetExternalRef();
        return ReturnValue as IIbisRange;
    }

    /// <summary>
    /// Returns IIbisCCompCorner, a different type from the IIbisRange that GetCComp returns, so
    /// callers cannot use the two results in place of each other.
    /// </summary>
    public static IIbisCCompCorner GetCCompCorner(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetCCompCorner();
        return ReturnValue as IIbisCCompCorner;
    }

    /// <summary>
    /// GetTTgnd and GetTTpower are separate reads. Calling one has no effect on the other or on any
    /// other getter here.
    /// </summary>
    public static IIbisRange GetTTgnd(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetTTgnd();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetTTpower(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetTTpower();
        return ReturnValue as IIbisRange;
    }

    /// <summary>
    /// Hands back the list object that Internal_GetDrvshModels returns, with no check on its items.
    /// A null from the interface stays null.
    /// </summary>
    public static IIbisDriverScheduleModelList GetDrvshModels(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetDrvshModels();
        return ReturnValue as IIbisDriverScheduleModelList;
    }

    public static IIbisModelSpec GetModelSpec(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetModelSpec();
        return ReturnValue as IIbisModelSpec;
    }

    /// <summary>
    /// Like every object getter in this class, this one yields null instead of failing when the
    /// returned object has another type.
    /// </summary>
    public static IIbisReceiverThresholds GetReceiverThresholds(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetReceiverThresholds();
        return ReturnValue as IIbisReceiverThresholds;
    }

    /// <summary>
    /// GetOn and GetOff read separate Internal_ members but return the same IIbisSwitchInfo type.
    /// Once a value has been stored, its type alone does not show which of the two produced it.
    /// </summary>
    public static IIbisSwitchInfo GetOn(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetOn();
        return ReturnValue as IIbisSwitchInfo;
    }

    public static IIbisSwitchInfo GetOff(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetOff();
        return ReturnValue as IIbisSwitchInfo;
    }

    /// <summary>
    /// Returns IIbisAddSubModelList, not the IIbisSubModelList that IIbisFile.GetSubModelList
    /// returns, even though both methods are named GetSubModelList. Code moved between the two
    /// receivers must change its type.
    /// </summary>
    public static IIbisAddSubModelList GetSubModelList(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetSubModelList();
        return ReturnValue as IIbisAddSubModelList;
    }

    /// <summary>
    /// GetPulldown, GetPullup, GetGndClamp and GetPowerClamp return IIbisCurve. The similarly named
    /// GetPulldownRef, GetPullupRef, GetGndClampRef and GetPowerClampRef above return IIbisRange;
    /// only the Ref suffix tells them apart.
    /// </summary>
    public static IIbisCurve GetPulldown(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetPulldown();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisCurve GetPullup(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetPullup();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisCurve GetGndClamp(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetGndClamp();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisCurve GetPowerClamp(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetPowerClamp();
        return ReturnValue as IIbisCurve;
    }

    /// <summary>
    /// GetRgnd, GetRpower, GetRac and GetCac all return IIbisRange through the same downcast. Each
    /// one reads its own Internal_ member.
    /// </summary>
    public static IIbisRange GetRgnd(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetRgnd();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetRpower(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetRpower();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetRac(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetRac();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetCac(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetCac();
        return ReturnValue as IIbisRange;
    }

    /// <summary>
    /// Returns a single IIbisRamp, whereas the edge data below comes back as lists.
    /// </summary>
    public static IIbisRamp GetRamp(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetRamp();
        return ReturnValue as IIbisRamp;
    }

    /// <summary>
    /// On IIbisModel, GetRising and GetFalling return an IIbisWaveformList. The same-named getters
    /// on IIbisSubModel return a single IIbisWaveform, so code shared between the two must handle
    /// both types.
    /// </summary>
    public static IIbisWaveformList GetRising(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetRising();
        return ReturnValue as IIbisWaveformList;
    }

    public static IIbisWaveformList GetFalling(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetFalling();
        return ReturnValue as IIbisWaveformList;
    }

    /// <summary>
    /// Returns the same IIbisExternalModel type as IIbisExternalCircuit.GetExternalModel, so one
    /// piece of handling code can take the result from either source.
    /// </summary>
    public static IIbisExternalModel GetExternalModel(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetExternalModel();
        return ReturnValue as IIbisExternalModel;
    }

    public static IIbisAlgorithmicModel GetAlgorithmicModel(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetAlgorithmicModel();
        return ReturnValue as IIbisAlgorithmicModel;
    }

    /// <summary>
    /// GetIssoPu and GetIssoPd return IIbisCurve, the same type as GetPullup and GetPulldown, so
    /// curve-reading code can be reused for them.
    /// </summary>
    public static IIbisCurve GetIssoPu(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetIssoPu();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisCurve GetIssoPd(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetIssoPd();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisModelEmi GetModelEmi(this IIbisModel ibismodelIntf)
    {
        object ReturnValue = ibismodelIntf.Internal_GetModelEmi();
        return ReturnValue as IIbisModelEmi;
    }
    
    /// <summary>
    /// Both IIbisModel and IIbisModelSelector have a GetUsage that casts to the same
    /// TIbisModelUsage. This lets a model's usage be compared directly with a selector's.
    /// </summary>
    public static TIbisModelUsage GetUsage(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetUsage();
        return (TIbisModelUsage)ReturnValue;
    }
    
    /// <summary>
    /// This getter and the seven status getters after it each cast an int to TIbisNumStatus. They
    /// are independent reads, and a number with no named member passes through unchecked.
    /// </summary>
    public static TIbisNumStatus GetVinlStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetVinlStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetVinhStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetVinhStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetVmeasStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetVmeasStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetCrefStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetCrefStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetRrefStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetRrefStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetVrefStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetVrefStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetCrefDiffStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetCrefDiffStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetRrefDiffStatus(this IIbisModel ibismodelIntf)
    {
        int ReturnValue = ibismodelIntf.Internal_GetRrefDiffStatus();
        return (TIbisNumStatus)ReturnValue;
    }
} 


// SCH: IIbisModelList

public static class IIbisModelListHelper
{
    /// <summary>
    /// argIndex goes to Internal_GetModel unchanged. No range check or base adjustment happens
    /// here, so what an out-of-range index does is up to the list's own member.
    /// </summary>
    public static IIbisModel GetModel(this IIbisModelList ibismodellistIntf, int argIndex)
    {
        object ReturnValue = ibismodellistIntf.Internal_GetModel(argIndex);
        return ReturnValue as IIbisModel;
    }
} 


// SCH: IIbisModelSelectorModelList

public static class IIbisModelSelectorModelListHelper
{
    /// <summary>
    /// The index is passed through as given. As elsewhere, a returned object that is not an
    /// IIbisModelSelectorModel becomes null.
    /// </summary>
    public static IIbisModelSelectorModel GetModelSelectorModel(this IIbisModelSelectorModelList ibismodelselectormodellistIntf, int argIndex)
    {
        object ReturnValue = ibismodelselectormodellistIntf.Internal_GetModelSelectorModel(argIndex);
        return ReturnValue as IIbisModelSelectorModel;
    }

    /// <summary>
    /// The name is passed through with no null, empty or case handling here. A lookup that yields
    /// nothing, or an object of another type, reaches the caller as null.
    /// </summary>
    public static IIbisModelSelectorModel GetModelSelectorModelByName(this IIbisModelSelectorModelList ibismodelselectormodellistIntf, string argName)
    {
        object ReturnValue = ibismodelselectormodellistIntf.Internal_GetModelSelectorModelByName(argName);
        return ReturnValue as IIbisModelSelectorModel;
    }
} 


// SCH: IIbisModelSelector

public static class IIbisModelSelectorHelper
{
    /// <summary>
    /// Returns the same IIbisModelSelectorModelList type as IIbisFile.GetModelSelectorModelList, so
    /// GetModelSelectorModel and GetModelSelectorModelByName work on either list.
    /// </summary>
    public static IIbisModelSelectorModelList GetModelList(this IIbisModelSelector ibismodelselectorIntf)
    {
        object ReturnValue = ibismodelselectorIntf.Internal_GetModelList();
        return ReturnValue as IIbisModelSelectorModelList;
    }
    
    public static TIbisModelUsage GetUsage(this IIbisModelSelector ibismodelselectorIntf)
    {
        int ReturnValue = ibismodelselectorIntf.Internal_GetUsage();
        return (TIbisModelUsage)ReturnValue;
    }
} 


// SCH: IIbisModelSelectorList

public static class IIbisModelSelectorListHelper
{
    /// <summary>
    /// Lookup by position. It applies the same rules as GetModelSelectorByName below: no checks
    /// here, and null on a miss or a type mismatch.
    /// </summary>
    public static IIbisModelSelector GetModelSelector(this IIbisModelSelectorList ibismodelselectorlistIntf, int argIndex)
    {
        object ReturnValue = ibismodelselectorlistIntf.Internal_GetModelSelector(argIndex);
        return ReturnValue as IIbisModelSelector;
    }

    public static IIbisModelSelector GetModelSelectorByName(this IIbisModelSelectorList ibismodelselectorlistIntf, string argName)
    {
        object ReturnValue = ibismodelselectorlistIntf.Internal_GetModelSelectorByName(argName);
        return ReturnValue as IIbisModelSelector;
    }
} 


// SCH: IIbisComponent

public static class IIbisComponentHelper
{
    /// <summary>
    /// Each IIbisComponent getter reads exactly one Internal_ member. None of them caches its
    /// result, so repeated calls ask the interface again every time.
    /// </summary>
    public static IIbisPackage GetPackage(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetPackage();
        return ReturnValue as IIbisPackage;
    }

    public static IIbisPinList GetPins(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetPins();
        return ReturnValue as IIbisPinList;
    }

    public static IIbisPinMappingList GetPinMappings(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetPinMappings();
        return ReturnValue as IIbisPinMappingList;
    }

    public static IIbisDiffPinList GetDiffPins(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetDiffPins();
        return ReturnValue as IIbisDiffPinList;
    }
    
    /// <summary>
    /// GetSiLocation and GetTimingLocation both cast to TIbisTestLocationType, so the same enum
    /// comparisons work for either result.
    /// </summary>
    public static TIbisTestLocationType GetSiLocation(this IIbisComponent ibiscomponentIntf)
    {
        int ReturnValue = ibiscomponentIntf.Internal_GetSiLocation();
        return (TIbisTestLocationType)ReturnValue;
    }
    
    public static TIbisTestLocationType GetTimingLocation(this IIbisComponent ibiscomponentIntf)
    {
        int ReturnValue = ibiscomponentIntf.Internal_GetTimingLocation();
        return (TIbisTestLocationType)ReturnValue;
    }

    public static IIbisSeriesSwitchGroupList GetSeriesSwitchGroups(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetSeriesSwitchGroups();
        return ReturnValue as IIbisSeriesSwitchGroupList;
    }

    public static IIbisSeriesPinMappingList GetSeriesPinMappings(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetSeriesPinMappings();
        return ReturnValue as IIbisSeriesPinMappingList;
    }

    public static IIbisAlternatePackageModelList GetAlternatePackageModels(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetAlternatePackageModels();
        return ReturnValue as IIbisAlternatePackageModelList;
    }

    public static IIbisSNodeList GetNodes(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetNodes();
        return ReturnValue as IIbisSNodeList;
    }

    public static IIbisCircuitCallList GetCircuitCalls(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetCircuitCalls();
        return ReturnValue as IIbisCircuitCallList;
    }

    public static IIbisComponentEmi GetComponentEmi(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetComponentEmi();
        return ReturnValue as IIbisComponentEmi;
    }

    /// <summary>
    /// IIbisComponent.GetModels and IIbisFile.GetModelList both return IIbisModelList, so the
    /// GetModel(index) extension reads models from either a component or a whole file.
    /// </summary>
    public static IIbisModelList GetModels(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetModels();
        return ReturnValue as IIbisModelList;
    }

    /// <summary>
    /// IIbisComponent.GetModelSelectors and IIbisFile.GetModelSelectorList share the
    /// IIbisModelSelectorList type. GetModelSelector and GetModelSelectorByName therefore serve
    /// both.
    /// </summary>
    public static IIbisModelSelectorList GetModelSelectors(this IIbisComponent ibiscomponentIntf)
    {
        object ReturnValue = ibiscomponentIntf.Internal_GetModelSelectors();
        return ReturnValue as IIbisModelSelectorList;
    }
} 


// SCH: IIbisComponentList

public static class IIbisComponentListHelper
{
    public static IIbisComponent GetComponent(this IIbisComponentList ibiscomponentlistIntf, int argIndex)
    {
        object ReturnValue = ibiscomponentlistIntf.Internal_GetComponent(argIndex);
        return ReturnValue as IIbisComponent;
    }

    /// <summary>
    /// The name reaches Internal_GetComponentByName unchanged. An unknown name surfaces here as
    /// null whenever the interface returns null or a non-component object.
    /// </summary>
    public static IIbisComponent GetComponentByName(this IIbisComponentList ibiscomponentlistIntf, string argName)
    {
        object ReturnValue = ibiscomponentlistIntf.Internal_GetComponentByName(argName);
        return ReturnValue as IIbisComponent;
    }
} 


// SCH: IIbisExternalCircuit

public static class IIbisExternalCircuitHelper
{
    /// <summary>
    /// The downcast result is the same IIbisExternalModel type that IIbisModel.GetExternalModel
    /// returns.
    /// </summary>
    public static IIbisExternalModel GetExternalModel(this IIbisExternalCircuit ibisexternalcircuitIntf)
    {
        object ReturnValue = ibisexternalcircuitIntf.Internal_GetExternalModel();
        return ReturnValue as IIbisExternalModel;
    }
} 


// SCH: IIbisExternalCircuitList

public static class IIbisExternalCircuitListHelper
{
    /// <summary>
    /// Index-based access only; this list has no by-name lookup here, unlike the component and
    /// selector lists.
    /// </summary>
    public static IIbisExternalCircuit GetExternalCircuit(this IIbisExternalCircuitList ibisexternalcircuitlistIntf, int argIndex)
    {
        object ReturnValue = ibisexternalcircuitlistIntf.Internal_GetExternalCircuit(argIndex);
        return ReturnValue as IIbisExternalCircuit;
    }
} 


// SCH: IIbisSubModelSpec

public static class IIbisSubModelSpecHelper
{
    /// <summary>
    /// GetVtrigR, GetVtrigF and GetOffDelay each return an IIbisRange read from a separate
    /// Internal_ member of the spec.
    /// </summary>
    public static IIbisRange GetVtrigR(this IIbisSubModelSpec ibissubmodelspecIntf)
    {
        object ReturnValue = ibissubmodelspecIntf.Internal_GetVtrigR();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetVtrigF(this IIbisSubModelSpec ibissubmodelspecIntf)
    {
        object ReturnValue = ibissubmodelspecIntf.Internal_GetVtrigF();
        return ReturnValue as IIbisRange;
    }

    public static IIbisRange GetOffDelay(this IIbisSubModelSpec ibissubmodelspecIntf)
    {
        object ReturnValue = ibissubmodelspecIntf.Internal_GetOffDelay();
        return ReturnValue as IIbisRange;
    }
} 


// SCH: IIbisSubModel

public static class IIbisSubModelHelper
{
    /// <summary>
    /// Same unchecked int-to-enum cast as the other type getters. An unnamed TIbisSubModelType
    /// value can reach the caller.
    /// </summary>
    public static TIbisSubModelType GetSubModelType(this IIbisSubModel ibissubmodelIntf)
    {
        int ReturnValue = ibissubmodelIntf.Internal_GetSubModelType();
        return (TIbisSubModelType)ReturnValue;
    }

    /// <summary>
    /// The four sub-model curve getters mirror those on IIbisModel and return the same IIbisCurve
    /// type. Curve code can take either source.
    /// </summary>
    public static IIbisCurve GetPulldown(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetPulldown();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisCurve GetPullup(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetPullup();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisCurve GetGndClamp(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetGndClamp();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisCurve GetPowerClamp(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetPowerClamp();
        return ReturnValue as IIbisCurve;
    }

    public static IIbisRamp GetRamp(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetRamp();
        return ReturnValue as IIbisRamp;
    }

    /// <summary>
    /// Returns a single IIbisWaveform, not the IIbisWaveformList that IIbisModel.GetRising returns.
    /// </summary>
    public static IIbisWaveform GetRising(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetRising();
        return ReturnValue as IIbisWaveform;
    }

    public static IIbisWaveform GetFalling(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetFalling();
        return ReturnValue as IIbisWaveform;
    }

    /// <summary>
    /// GetGNDPulse and GetPOWERPulse exist only on IIbisSubModel here. Both return IIbisWaveform
    /// like GetRising and GetFalling.
    /// </summary>
    public static IIbisWaveform GetGNDPulse(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetGNDPulse();
        return ReturnValue as IIbisWaveform;
    }

    public static IIbisWaveform GetPOWERPulse(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetPOWERPulse();
        return ReturnValue as IIbisWaveform;
    }

    /// <summary>
    /// Links a sub-model to its IIbisSubModelSpec, whose range getters are defined above.
    /// </summary>
    public static IIbisSubModelSpec GetSubModelSpec(this IIbisSubModel ibissubmodelIntf)
    {
        object ReturnValue = ibissubmodelIntf.Internal_GetSubModelSpec();
        return ReturnValue as IIbisSubModelSpec;
    }
} 


// SCH: IIbisSubModelList

public static class IIbisSubModelListHelper
{
    public static IIbisSubModel GetSubModel(this IIbisSubModelList ibissubmodellistIntf, int argIndex)
    {
        object ReturnValue = ibissubmodellistIntf.Internal_GetSubModel(argIndex);
        return ReturnValue as IIbisSubModel;
    }
} 


// SCH: IIbisPackageElement

public static class IIbisPackageElementHelper
{
    /// <summary>
    /// GetElementType, GetFork and GetRLCSection are separate reads. GetFork and GetRLCSection each
    /// become null whenever the interface returns nothing of their type.
    /// </summary>
    public static TIbisPackageElementType GetElementType(this IIbisPackageElement ibispackageelementIntf)
    {
        int ReturnValue = ibispackageelementIntf.Internal_GetElementType();
        return (TIbisPackageElementType)ReturnValue;
    }

    /// <summary>
    /// Returns an IIbisPackageElementList, the same type that IIbisPackageModel.GetPinSections
    /// returns. Walking a pin's sections can therefore recurse, reading each element's fork list
    /// with GetPackageElement just as with the top-level list.
    /// </summary>
    public static IIbisPackageElementList GetFork(this IIbisPackageElement ibispackageelementIntf)
    {
        object ReturnValue = ibispackageelementIntf.Internal_GetFork();
        return ReturnValue as IIbisPackageElementList;
    }

    public static IIbisRLCSection GetRLCSection(this IIbisPackageElement ibispackageelementIntf)
    {
        object ReturnValue = ibispackageelementIntf.Internal_GetRLCSection();
        return ReturnValue as IIbisRLCSection;
    }
} 


// SCH: IIbisRLCSection

public static class IIbisRLCSectionHelper
{
    /// <summary>
    /// GetLenStatus, GetLStatus, GetRStatus and GetCStatus each cast to TIbisNumStatus. A section
    /// reports one status per quantity, and each is read on its own.
    /// </summary>
    public static TIbisNumStatus GetLenStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        int ReturnValue = ibisrlcsectionIntf.Internal_GetLenStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetLStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        int ReturnValue = ibisrlcsectionIntf.Internal_GetLStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetRStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        int ReturnValue = ibisrlcsectionIntf.Internal_GetRStatus();
        return (TIbisNumStatus)ReturnValue;
    }
    
    public static TIbisNumStatus GetCStatus(this IIbisRLCSection ibisrlcsectionIntf)
    {
        int ReturnValue = ibisrlcsectionIntf.Internal_GetCStatus();
        return (TIbisNumStatus)ReturnValue;
    }
} 


// SCH: IIbisPackageElementList

public static class IIbisPackageElementListHelper
{
    /// <summary>
    /// The index is not checked here. The element comes back typed, or null if the object has
    /// another type.
    /// </summary>
    public static IIbisPackageElement GetPackageElement(this IIbisPackageElementList ibispackageelementlistIntf, int argIndex)
    {
        object ReturnValue = ibispackageelementlistIntf.Internal_GetPackageElement(argIndex);
        return ReturnValue as IIbisPackageElement;
    }
} 


// SCH: IIbisMatrixRowList

public static class IIbisMatrixRowListHelper
{
    /// <summary>
    /// The row index reaches Internal_GetMatrixRow as given. A row that is missing or of another
    /// type surfaces as null.
    /// </summary>
    public static IIbisMatrixRow GetMatrixRow(this IIbisMatrixRowList ibismatrixrowlistIntf, int argIndex)
    {
        object ReturnValue = ibismatrixrowlistIntf.Internal_GetMatrixRow(argIndex);
        return ReturnValue as IIbisMatrixRow;
    }
} 


// SCH: IIbisMatrix

public static class IIbisMatrixHelper
{
    /// <summary>
    /// The matrix reports its own TIbisMatrixType. The result does not depend on which package
    /// getter produced the matrix.
    /// </summary>
    public static TIbisMatrixType GetMatrixType(this IIbisMatrix ibismatrixIntf)
    {
        int ReturnValue = ibismatrixIntf.Internal_GetMatrixType();
        return (TIbisMatrixType)ReturnValue;
    }

    public static IIbisMatrixRowList GetMatrixRows(this IIbisMatrix ibismatrixIntf)
    {
        object ReturnValue = ibismatrixIntf.Internal_GetMatrixRows();
        return ReturnValue as IIbisMatrixRowList;
    }
} 


// SCH: IIbisPackageModel

public static class IIbisPackageModelHelper
{
    /// <summary>
    /// Returns IIbisStrings, the same type IIbisFile.GetErrors returns, so the same string-reading
    /// code handles both.
    /// </summary>
    public static IIbisStrings GetPinNumbers(this IIbisPackageModel ibispackagemodelIntf)
    {
        object ReturnValue = ibispackagemodelIntf.Internal_GetPinNumbers();
        return ReturnValue as IIbisStrings;
    }

    /// <summary>
    /// Unlike the other package model getters, this one takes an index. It goes to
    /// Internal_GetPinSections unchanged, with no range check here.
    /// </summary>
    public static IIbisPackageElementList GetPinSections(this IIbisPackageModel ibispackagemodelIntf, int argIndex)
    {
        object ReturnValue = ibispackagemodelIntf.Internal_GetPinSections(argIndex);
        return ReturnValue as IIbisPackageElementList;
    }

    /// <summary>
    /// GetResistanceMatrix, GetInductanceMatrix and GetCapacitanceMatrix all return IIbisMatrix.
    /// Once stored, the results can only be told apart by the getter that produced them, not by
    /// their type.
    /// </summary>
    public static IIbisMatrix GetResistanceMatrix(this IIbisPackageModel ibispackagemodelIntf)
    {
        object ReturnValue = ibispackagemodelIntf.Internal_GetResistanceMatrix();
        return ReturnValue as IIbisMatrix;
    }

    public static IIbisMatrix GetInductanceMatrix(this IIbisPackageModel ibispackagemodelIntf)
    {
        object ReturnValue = ibispackagemodelIntf.Internal_GetInductanceMatrix();
        return ReturnValue as IIbisMatrix;
    }

    public static IIbisMatrix GetCapacitanceMatrix(this IIbisPackageModel ibispackagemodelIntf)
    {
        object ReturnValue = ibispackagemodelIntf.Internal_GetCapacitanceMatrix();
        return ReturnValue as IIbisMatrix;
    }
} 


// SCH: IIbisPackageModelList

public static class IIbisPackageModelListHelper
{
    /// <summary>
    /// Index-based access to package models, with the usual null result on a miss or a type
    /// mismatch.
    /// </summary>
    public static IIbisPackageModel GetPackageModel(this IIbisPackageModelList ibispackagemodellistIntf, int argIndex)
    {
        object ReturnValue = ibispackagemodellistIntf.Internal_GetPackageModel(argIndex);
        return ReturnValue as IIbisPackageModel;
    }
} 


// SCH: IIbisEbdModelList

public static class IIbisEbdModelListHelper
{
    /// <summary>
    /// Indexes the EBD model list and downcasts the result to IIbisEbdModel.
    /// </summary>
    public static IIbisEbdModel GetEbdModel(this IIbisEbdModelList ibisebdmodellistIntf, int argIndex)
    {
        object ReturnValue = ibisebdmodellistIntf.Internal_GetEbdModel(argIndex);
        return ReturnValue as IIbisEbdModel;
    }
} 


// SCH: IIbisTestDataList

public static class IIbisTestDataListHelper
{
    /// <summary>
    /// Index-based read of test data, downcast to IIbisTestData.
    /// </summary>
    public static IIbisTestData GetTestData(this IIbisTestDataList ibistestdatalistIntf, int argIndex)
    {
        object ReturnValue = ibistestdatalistIntf.Internal_GetTestData(argIndex);
        return ReturnValue as IIbisTestData;
    }
} 


// SCH: IIbisTestLoadList

public static class IIbisTestLoadListHelper
{
    /// <summary>
    /// Index-based read of a test load, downcast to IIbisTestLoad.
    /// </summary>
    public static IIbisTestLoad GetTestLoad(this IIbisTestLoadList ibistestloadlistIntf, int argIndex)
    {
        object ReturnValue = ibistestloadlistIntf.Internal_GetTestLoad(argIndex);
        return ReturnValue as IIbisTestLoad;
    }
} 


// SCH: IIbisFile

public static class IIbisFileHelper
{
    /// <summary>
    /// Returns the file's errors as IIbisStrings. Null here means the interface returned no
    /// IIbisStrings object, which differs from an empty list of errors.
    /// </summary>
    public static IIbisStrings GetErrors(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetErrors();
        return ReturnValue as IIbisStrings;
    }

    public static IIbisHeaderList GetHeaderList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetHeaderList();
        return ReturnValue as IIbisHeaderList;
    }

    /// <summary>
    /// The component list reached from here leads through GetComponent or GetComponentByName to
    /// each component's own getters.
    /// </summary>
    public static IIbisComponentList GetComponentList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetComponentList();
        return ReturnValue as IIbisComponentList;
    }

    public static IIbisModelList GetModelList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetModelList();
        return ReturnValue as IIbisModelList;
    }

    public static IIbisExternalCircuitList GetExternalCircuitList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetExternalCircuitList();
        return ReturnValue as IIbisExternalCircuitList;
    }

    /// <summary>
    /// Returns IIbisSubModelList, whose items come from GetSubModel(index), not the
    /// IIbisAddSubModelList of IIbisModel.GetSubModelList.
    /// </summary>
    public static IIbisSubModelList GetSubModelList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetSubModelList();
        return ReturnValue as IIbisSubModelList;
    }

    public static IIbisPackageModelList GetPackageModelList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetPackageModelList();
        return ReturnValue as IIbisPackageModelList;
    }

    public static IIbisEbdModelList GetEbdModelList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetEbdModelList();
        return ReturnValue as IIbisEbdModelList;
    }

    /// <summary>
    /// This file-level list and IIbisModelSelector.GetModelList both return
    /// IIbisModelSelectorModelList.
    /// </summary>
    public static IIbisModelSelectorModelList GetModelSelectorModelList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetModelSelectorModelList();
        return ReturnValue as IIbisModelSelectorModelList;
    }

    public static IIbisModelSelectorList GetModelSelectorList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetModelSelectorList();
        return ReturnValue as IIbisModelSelectorList;
    }

    public static IIbisTestDataList GetTestDataList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetTestDataList();
        return ReturnValue as IIbisTestDataList;
    }

    public static IIbisTestLoadList GetTestLoadList(this IIbisFile ibisfileIntf)
    {
        object ReturnValue = ibisfileIntf.Internal_GetTestLoadList();
        return ReturnValue as IIbisTestLoadList;
    }
} 


// SCH: IModelSelectorChoiceList

public static class IModelSelectorChoiceListHelper
{
    /// <summary>
    /// The index is passed unchanged to Internal_GetChoice, and the result is downcast to
    /// IModelSelectorChoice.
    /// </summary>
    public static IModelSelectorChoice GetChoice(this IModelSelectorChoiceList modelselectorchoicelistIntf, int argIndex)
    {
        object ReturnValue = modelselectorchoicelistIntf.Internal_GetChoice(argIndex);
        return ReturnValue as IModelSelectorChoice;
    }

    /// <summary>
    /// Passes both names unchanged to Internal_AddChoice and downcasts whatever it returns. This
    /// wrapper does not check for duplicates or empty names, and a null result means no
    /// IModelSelectorChoice came back.
    /// </summary>
    public static IModelSelectorChoice AddChoice(this IModelSelectorChoiceList modelselectorchoicelistIntf, string argModelSelectorName, string argSelectedModel)
    {
        object ReturnValue = modelselectorchoicelistIntf.Internal_AddChoice(argModelSelectorName, argSelectedModel);
        return ReturnValue as IModelSelectorChoice;
    }
} 


// SCH: IIbisModelImplementation

public static class IIbisModelImplementationHelper
{
    /// <summary>
    /// The returned list supports the GetChoice and AddChoice extensions above.
    /// </summary>
    public static IModelSelectorChoiceList GetModelSelectorChoices(this IIbisModelImplementation ibismodelimplementationIntf)
    {
        object ReturnValue = ibismodelimplementationIntf.Internal_GetModelSelectorChoices();
        return ReturnValue as IModelSelectorChoiceList;
    }
    
    /// <summary>
    /// Unchecked cast from int to TModelDriveStrength; an int with no named member gives an unnamed
    /// value.
    /// </summary>
    public static TModelDriveStrength GetModelDriveStrength(this IIbisModelImplementation ibismodelimplementationIntf)
    {
        int ReturnValue = ibismodelimplementationIntf.Internal_GetModelDriveStrength();
        return (TModelDriveStrength)ReturnValue;
    }
    
    /// <summary>
    /// Turns the enum back into its int value and calls the interface's own SetModelDriveStrength.
    /// C# prefers an applicable instance member over an extension method, so the call binds to the
    /// int member instead of looping back here.
    /// </summary>
    public static void SetModelDriveStrength(this IIbisModelImplementation ibismodelimplementationIntf, TModelDriveStrength argValue)
    {
        int Value = (int)argValue;
        ibismodelimplementationIntf.SetModelDriveStrength(Value);
    }

    /// <summary>
    /// Widens the implementation to object and calls the interface's own Import_FromImplementation.
    /// As in the setter, the instance member wins over this extension, so the call does not
    /// recurse.
    /// </summary>
    public static void Import_FromImplementation(this IIbisModelImplementation ibismodelimplementationIntf, ISch_Implementation argSchImpl)
    {
        object Value = argSchImpl;
        ibismodelimplementationIntf.Import_FromImplementation(Value);
    }

    /// <summary>
    /// Mirrors Import_FromImplementation with the same widening to object. Which way the data moves
    /// is decided by the interface member called, not by this wrapper.
    /// </summary>
    public static void Export_ToImplementation(this IIbisModelImplementation ibismodelimplementationIntf, ISch_Implementation argSchImpl)
    {
        object Value = argSchImpl;
        ibismodelimplementationIntf.Export_ToImplementation(Value);
    }

    /// <summary>
    /// The selector name is passed as given. If no IModelSelectorChoice comes back for it, the
    /// result is null.
    /// </summary>
    public static IModelSelectorChoice GetSelectedModelByModelSelectorName(this IIbisModelImplementation ibismodelimplementationIntf, string argModelSelectorName)
    {
        object ReturnValue = ibismodelimplementationIntf.Internal_GetSelectedModelByModelSelectorName(argModelSelectorName);
        return ReturnValue as IModelSelectorChoice;
    }
} 


// SCH: IIbisModelManager

public static class IIbisModelManagerHelper
{
    /// <summary>
    /// The file name goes to Internal_CreateIbisFile as given. If that returns null or something
    /// other than an IIbisFile, the caller gets null and must check it before calling GetErrors or
    /// any list getter.
    /// </summary>
    public static IIbisFile CreateIbisFile(this IIbisModelManager ibismodelmanagerIntf, string argFileName)
    {
        object ReturnValue = ibismodelmanagerIntf.Internal_CreateIbisFile(argFileName);
        return ReturnValue as IIbisFile;
    }

    /// <summary>
    /// Returns a new-typed IIbisModelImplementation, or null if the interface's result has another
    /// type.
    /// </summary>
    public static IIbisModelImplementation CreateIbisImplementation(this IIbisModelManager ibismodelmanagerIntf)
    {
        object ReturnValue = ibismodelmanagerIntf.Internal_CreateIbisImplementation();
        return ReturnValue as IIbisModelImplementation;
    }
} 


// SCH: ICustomCoreGenerator

public static class ICustomCoreGeneratorHelper
{
    /// <summary>
    /// The parameter string reaches Internal_CreateTarget unparsed. A null result means no
    /// ICustomCore came back.
    /// </summary>
    public static ICustomCore CreateTarget(this ICustomCoreGenerator customcoregeneratorIntf, string argParameters)
    {
        object ReturnValue = customcoregeneratorIntf.Internal_CreateTarget(argParameters);
        return ReturnValue as ICustomCore;
    }
} 


// SCH: IVendorConstraint

public static class IVendorConstraintHelper
{
    /// <summary>
    /// GetCategory and GetSynthCategory both cast an int without checking it, to TVendorCategory
    /// and TSynthesizerCategory respectively.
    /// </summary>
    public static TVendorCategory GetCategory(this IVendorConstraint vendorconstraintIntf)
    {
        int ReturnValue = vendorconstraintIntf.Internal_GetCategory();
        return (TVendorCategory)ReturnValue;
    }
    
    public static TSynthesizerCategory GetSynthCategory(this IVendorConstraint vendorconstraintIntf)
    {
        int ReturnValue = vendorconstraintIntf.Internal_GetSynthCategory();
        return (TSynthesizerCategory)ReturnValue;
    }
    
    /// <summary>
    /// Converts the enum to int and binds to the interface's own int member, for the same reason as
    /// SetModelDriveStrength.
    /// </summary>
    public static void SetSynthCategory(this IVendorConstraint vendorconstraintIntf, TSynthesizerCategory argValue)
    {
        int Value = (int)argValue;
        vendorconstraintIntf.SetSynthCategory(Value);
    }

    /// <summary>
    /// Export_ToFile and Export_ToSdcFile both pass the DXP.IStrings target as object to the
    /// matching interface member. Each writes through its own member and neither calls the other.
    /// </summary>
    public static void Export_ToFile(this IVendorConstraint vendorconstraintIntf, DXP.IStrings argFile)
    {
        object Value = argFile;
        vendorconstraintIntf.Export_ToFile(Value);
    }

    public static void Export_ToSdcFile(this IVendorConstraint vendorconstraintIntf, DXP.IStrings argFile)
    {
        object Value = argFile;
        vendorconstraintIntf.Export_ToSdcFile(Value);
    }
} 


// SCH: ISourceConstraint

public static class ISourceConstraintHelper
{
    /// <summary>
    /// Turns the DXP.ITransportSet from Internal_CategorySet into a typed TVendorCategorySet via
    /// DXP.SetHelper&lt;TVendorCategory&gt;.GetEnumSet. Each call builds a new TVendorCategorySet
    /// object.
    /// </summary>
    public static TVendorCategorySet CategorySet(this ISourceConstraint sourceconstraintIntf)
    {
        DXP.ITransportSet Ret = sourceconstraintIntf.Internal_CategorySet();
        return new TVendorCategorySet(DXP.SetHelper<TVendorCategory>.GetEnumSet(Ret, 8));
    }
} 


// SCH: IVendorConstraintsManager

public static class IVendorConstraintsManagerHelper
{
    /// <summary>
    /// The name is passed as given. An unknown name, or a result of another type, gives null.
    /// </summary>
    public static ISourceConstraint CreateConstraintByName(this IVendorConstraintsManager vendorconstraintsmanagerIntf, string argName)
    {
        object ReturnValue = vendorconstraintsmanagerIntf.Internal_CreateConstraintByName(argName);
        return ReturnValue as ISourceConstraint;
    }

    /// <summary>
    /// A constraint from CreateConstraintByName already has the ISourceConstraint type this method
    /// takes. It is widened to object and passed to the interface's own AddSourceConstraint, a null
    /// included, without any check here.
    /// </summary>
    public static void AddSourceConstraint(this IVendorConstraintsManager vendorconstraintsmanagerIntf, ISourceConstraint argConstraint)
    {
        object Value = argConstraint;
        vendorconstraintsmanagerIntf.AddSourceConstraint(Value);
    }
} 

}

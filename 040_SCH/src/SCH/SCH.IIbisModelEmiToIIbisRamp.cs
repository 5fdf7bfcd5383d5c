/*
 * Declares late-bound COM dispatch interfaces that .NET code uses to read, and in a few places
 * write, IBIS model data held by a COM object: models and model selectors, package models and
 * their matrices, pins, pin mappings, ports, EMI pin domains, RLC sections and ramps. Each
 * interface is marked InterfaceIsIDispatch, so every call goes through IDispatch and is resolved
 * by its DispId rather than by member order or vtable position. Collections follow one pattern: a
 * list interface inherits GetCount from IIbisObjectList and adds an indexed Internal_Get method
 * that returns the element as a plain object, which the caller then casts to the interface it
 * expects. Members marked EditorBrowsable Never can still be called but are hidden from
 * IntelliSense.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

/// <summary>
/// The EMI domain and type come back as raw ints, and no enum or mapping for these codes is
/// declared in this file. Both members are hidden from IntelliSense but can still be called.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelEmi : IIbisObject
{
    [DispId(509746)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDomain();
    
    [DispId(509747)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetType();
}

/// <summary>
/// Every interface in this file carries the same Guid value, so none of them can be told apart by
/// Guid. Binding relies on the DispId numbers, which must stay unchanged for calls to reach the
/// right member. This interface does not derive from IIbisObject and is the only read/write one
/// here: most getters have a matching setter.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelImplementation
{
    [DispId(509921)]
    string GetModelName();
    
    [DispId(509922)]
    string GetDescription();
    
    [DispId(509923)]
    string GetDataFileLocation();
    
    [DispId(509924)]
    bool GetUseComponentLibrary();
    
    /// <summary>
    /// The selector choices have no setter. A choice is written per selector through
    /// SetSelectedModelByModelSelectorName and read back through
    /// Internal_GetSelectedModelByModelSelectorName.
    /// </summary>
    [DispId(509925)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelSelectorChoices();
    
    /// <summary>
    /// Drive strength is exchanged as a bare int in both directions, and both the getter and
    /// SetModelDriveStrength are hidden from IntelliSense.
    /// </summary>
    [DispId(509926)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetModelDriveStrength();
    
    [DispId(509927)]
    void SetModelName(string argValue);
    
    [DispId(509928)]
    void SetDescription(string argValue);
    
    [DispId(509929)]
    void SetDataFileLocation(string argValue);
    
    [DispId(509930)]
    void SetUseComponentLibrary(bool argValue);
    
    [DispId(509931)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetModelDriveStrength(int argValue);
    
    /// <summary>
    /// argSchImpl is typed as object, so the compiler checks nothing about what is passed. Only the
    /// COM object can reject a mismatched argument, and it can do so only when the call runs.
    /// </summary>
    [DispId(509932)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Import_FromImplementation(object argSchImpl);
    
    [DispId(509933)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Export_ToImplementation(object argSchImpl);
    
    /// <summary>
    /// Returns an untyped object for the named selector, unlike the setter below, which takes the
    /// selected model as a string.
    /// </summary>
    [DispId(509934)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSelectedModelByModelSelectorName(string argModelSelectorName);
    
    /// <summary>
    /// The selector name chooses which selector to change and argSelectedModel is the value stored
    /// for it. Reading it back requires the same selector name string.
    /// </summary>
    [DispId(509935)]
    void SetSelectedModelByModelSelectorName(string argModelSelectorName, string argSelectedModel);
}

/// <summary>
/// Indexes models by position only, with no lookup by name. Use GetCount to bound the index; the
/// interface itself enforces no range.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelList : IIbisObjectList, IIbisObject
{
    [DispId(509807)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModel(int argIndex);
}

/// <summary>
/// Acts as a factory entry point. Both create calls return untyped objects, one built from a file
/// name and one built from nothing. Like IIbisModelImplementation, it does not derive from
/// IIbisObject.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelManager
{
    [DispId(509936)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateIbisFile(string argFileName);
    
    [DispId(509937)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateIbisImplementation();
}

/// <summary>
/// The selector name is returned as a string, while the selector's model list and usage code come
/// back as an untyped object and a raw int, which callers must cast or interpret themselves.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelSelector : IIbisObject
{
    [DispId(509812)]
    string GetModelSelectorName();
    
    [DispId(509813)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelList();
    
    [DispId(509814)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetUsage();
}

/// <summary>
/// Offers two ways to reach a selector: by position, bounded by GetCount, or directly by name,
/// which avoids scanning the whole list.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelSelectorList : IIbisObjectList, IIbisObject
{
    [DispId(509815)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelSelector(int argIndex);
    
    [DispId(509816)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelSelectorByName(string argName);
}

/// <summary>
/// Each selectable model exposes only two strings, its name and its description.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelSelectorModel : IIbisObject
{
    [DispId(509808)]
    string GetModelName();
    
    [DispId(509809)]
    string GetModelDescription();
}

/// <summary>
/// Uses the same index-or-name access pattern as IIbisModelSelectorList, applied to the models
/// inside one selector.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelSelectorModelList : IIbisObjectList, IIbisObject
{
    [DispId(509810)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelSelectorModel(int argIndex);
    
    [DispId(509811)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelSelectorModelByName(string argName);
}

/// <summary>
/// GetHysteresisThresholdsAll is the only typed member. Every other specification value is returned
/// as an object that the caller must cast before using. Unlike the pin and RLC members, none of
/// these values has a companion status int.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisModelSpec : IIbisObject
{
    [DispId(509587)]
    bool GetHysteresisThresholdsAll();
    
    [DispId(509588)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVinh();
    
    [DispId(509589)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVinl();
    
    [DispId(509590)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVinhP();
    
    [DispId(509591)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVinhM();
    
    [DispId(509592)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVinlP();
    
    [DispId(509593)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVinlM();
    
    [DispId(509594)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSOshootL();
    
    [DispId(509595)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSOshootH();
    
    [DispId(509596)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDOshootL();
    
    [DispId(509597)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDOshootH();
    
    [DispId(509598)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDOshootT();
    
    [DispId(509599)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPulseH();
    
    [DispId(509600)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPulseL();
    
    [DispId(509601)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPulseT();
    
    [DispId(509602)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVmeas();
    
    [DispId(509603)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVref();
    
    [DispId(509604)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCref();
    
    [DispId(509605)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRref();
    
    [DispId(509606)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRref_diff();
    
    [DispId(509607)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCref_diff();
    
    [DispId(509608)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVrefRising();
    
    [DispId(509609)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVrefFalling();
    
    [DispId(509610)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCrefRising();
    
    [DispId(509611)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCrefFalling();
    
    [DispId(509612)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRrefRising();
    
    [DispId(509613)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRrefFalling();
    
    [DispId(509614)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVmeasRising();
    
    [DispId(509615)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVmeasFalling();
    
    [DispId(509616)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDOshootAmpH();
    
    [DispId(509617)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDOshootAmpL();
    
    [DispId(509618)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDOshootAreaH();
    
    [DispId(509619)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDOshootAreaL();
    
    [DispId(509620)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetWeakR();
    
    [DispId(509621)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetWeakV();
    
    [DispId(509622)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetWeakI();
}

/// <summary>
/// This is the common base of every list interface in this file. GetCount gives the number of items
/// reachable through each list's indexed Internal_Get method; whether indexes start at zero is not
/// stated here.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisObjectList : IIbisObject
{
    [DispId(509477)]
    int GetCount();
}

/// <summary>
/// Package resistance, inductance and capacitance are returned as objects, not as the
/// double-plus-status pairs used by IIbisPin, so their shape depends on what the COM object
/// returns.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPackage : IIbisObject
{
    [DispId(509492)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetResistance();
    
    [DispId(509493)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetInductance();
    
    [DispId(509494)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCapacitance();
}

/// <summary>
/// The element type comes back as a raw int, and both Fork and RLCSection are offered as untyped
/// object getters. This interface does not say which of them is populated for a given type.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPackageElement : IIbisObject
{
    [DispId(509860)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetElementType();
    
    [DispId(509861)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFork();
    
    [DispId(509862)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRLCSection();
}

/// <summary>
/// Supports indexed access only, bounded by the GetCount it inherits.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPackageElementList : IIbisObjectList, IIbisObject
{
    [DispId(509871)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPackageElement(int argIndex);
}

/// <summary>
/// Names, manufacturer, OEM, description and the pin and section counts are typed. Pin numbers,
/// per-index pin sections and the three R/L/C matrices are untyped objects.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPackageModel : IIbisObject
{
    [DispId(509882)]
    string GetPackageModelName();
    
    [DispId(509883)]
    string GetManufacturer();
    
    [DispId(509884)]
    string GetOEM();
    
    [DispId(509885)]
    string GetDescription();
    
    [DispId(509886)]
    int GetPinCount();
    
    [DispId(509887)]
    int GetSectionCount();
    
    [DispId(509888)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinNumbers();
    
    /// <summary>
    /// This is the only member of the interface that takes an argument. The interface does not tie
    /// its index range to GetPinCount or GetSectionCount; any bound is applied by the COM object.
    /// </summary>
    [DispId(509889)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinSections(int argIndex);
    
    [DispId(509890)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetResistanceMatrix();
    
    [DispId(509891)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetInductanceMatrix();
    
    [DispId(509892)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCapacitanceMatrix();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPackageModelList : IIbisObjectList, IIbisObject
{
    [DispId(509893)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPackageModel(int argIndex);
}

/// <summary>
/// Each electrical value is split across two calls: a public double getter and a hidden int status
/// getter, for resistance, inductance and capacitance alike. A caller that needs both the value and
/// its status therefore makes two dispatch calls.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPin : IIbisObject
{
    [DispId(509495)]
    int GetColumnCount();
    
    [DispId(509496)]
    string GetPinName();
    
    [DispId(509497)]
    string GetSignalName();
    
    [DispId(509498)]
    string GetModelName();
    
    [DispId(509499)]
    double GetResistance();
    
    [DispId(509500)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetResStatus();
    
    [DispId(509501)]
    double GetInductance();
    
    [DispId(509502)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetIndStatus();
    
    [DispId(509503)]
    double GetCapacitance();
    
    [DispId(509504)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetCapStatus();
}

/// <summary>
/// Follows the same value-plus-status split as IIbisPin, here only for the clock divider. The
/// column count is exposed alongside the name strings.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPinEmi : IIbisObject
{
    [DispId(509551)]
    int GetColumnCount();
    
    [DispId(509552)]
    string GetPinEmiName();
    
    [DispId(509553)]
    string GetPinDomainName();
    
    [DispId(509554)]
    double GetClockDiv();
    
    [DispId(509555)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetClockDivStatus();
}

/// <summary>
/// A domain is a label paired with a double value, and the value has its own hidden int status
/// getter.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPinEmiDomain : IIbisObject
{
    [DispId(509557)]
    string GetLabel();
    
    [DispId(509558)]
    double GetValue();
    
    [DispId(509559)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetValueStatus();
}

/// <summary>
/// Supports indexed access only, bounded by GetCount.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPinEmiDomainList : IIbisObjectList, IIbisObject
{
    [DispId(509560)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinEmiDomain(int argIndex);
}

/// <summary>
/// Supports indexed access only; there is no lookup by EMI pin name.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPinEmiList : IIbisObjectList, IIbisObject
{
    [DispId(509556)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinEmi(int argIndex);
}

/// <summary>
/// Pins can be fetched by position, bounded by GetCount, or directly by pin name; both calls return
/// untyped objects.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPinList : IIbisObjectList, IIbisObject
{
    [DispId(509505)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPin(int argIndex);
    
    [DispId(509506)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinByName(string argName);
}

/// <summary>
/// Apart from the column count, every member returns a string, so the pulldown, pullup, clamp and
/// external references all reach the caller as plain text.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPinMapping : IIbisObject
{
    [DispId(509507)]
    int GetColumnCount();
    
    [DispId(509508)]
    string GetPinMappingName();
    
    [DispId(509509)]
    string GetPulldownRef();
    
    [DispId(509510)]
    string GetPullupRef();
    
    [DispId(509511)]
    string GetGndClampRef();
    
    [DispId(509512)]
    string GetPowerClampRef();
    
    [DispId(509513)]
    string GetExtRef();
}

/// <summary>
/// Mappings can be reached by index or by name, like pins.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPinMappingList : IIbisObjectList, IIbisObject
{
    [DispId(509514)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinMapping(int argIndex);
    
    [DispId(509515)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinMappingByName(string argName);
}

/// <summary>
/// A port exposes only its name.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPort : IIbisObject
{
    [DispId(509725)]
    string GetPortName();
}

/// <summary>
/// Supports indexed access only, bounded by GetCount.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPortList : IIbisObjectList, IIbisObject
{
    [DispId(509726)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPort(int argIndex);
}

/// <summary>
/// Each entry pairs a port name with a node name, both as strings.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPortMap : IIbisObject
{
    [DispId(509542)]
    string GetPortName();
    
    [DispId(509543)]
    string GetNodeName();
}

/// <summary>
/// Supports indexed access only, bounded by GetCount.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPortMapList : IIbisObjectList, IIbisObject
{
    [DispId(509544)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPortMap(int argIndex);
}

/// <summary>
/// The port type is a raw int, and this file defines no names for its codes.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPortType : IIbisObject
{
    [DispId(509727)]
    string GetPortName();
    
    [DispId(509728)]
    int GetPortType();
}

/// <summary>
/// Supports indexed access only, bounded by GetCount.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisPortTypeList : IIbisObjectList, IIbisObject
{
    [DispId(509729)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPortType(int argIndex);
}

/// <summary>
/// Length, L, R and C are each split into a public double getter and a hidden int status getter,
/// the same layout as IIbisPin.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisRLCSection : IIbisObject
{
    [DispId(509863)]
    double GetLen();
    
    [DispId(509864)]
    double GetL();
    
    [DispId(509865)]
    double GetR();
    
    [DispId(509866)]
    double GetC();
    
    [DispId(509867)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetLenStatus();
    
    [DispId(509868)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetLStatus();
    
    [DispId(509869)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetRStatus();
    
    [DispId(509870)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetCStatus();
}

/// <summary>
/// The two ramp data sets come back as untyped objects. Rload is the only typed value, a double
/// with a hidden int status getter.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisRamp : IIbisObject
{
    [DispId(509680)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetD_r();
    
    [DispId(509681)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetD_f();
    
    [DispId(509682)]
    double GetRload();
    
    [DispId(509683)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetRloadStatus();
}

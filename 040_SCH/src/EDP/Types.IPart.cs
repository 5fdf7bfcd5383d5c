/*
 * Declares the dispatch contract for a part, extending IDMObject. It gives counted, indexed access
 * to the part's pins and implementations, placement as integer X and Y pairs plus a double
 * rotation, several designator forms, identifiers, library and source references, and a few flags
 * and counts. Pins, implementations, the child project sheet and the logical owner document come
 * back as untyped objects, and kinds come back as plain ints. Only DM_AddConfigurationParameters
 * and DM_SetExternalPartHandle are void. Most DispIds run from 500145 to 500197 in declaration
 * order, while DM_SetExternalPartHandle stands apart at 510065.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IPart : EDP.IDMObject
{
    /// <summary>
    /// Internal_DM_Pins and Internal_DM_Implementations take an int index and pair with DM_PinCount
    /// and DM_ImplementationCount below. Each element arrives as object and must be cast.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500145)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_Pins(int argIndex);

    [global::System.Runtime.InteropServices.DispIdAttribute(500146)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_Implementations(int argIndex);

    /// <summary>
    /// Internal_DM_CurrentImplementation is selected by a string type argument rather than an
    /// index, and it returns a single untyped object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500147)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_CurrentImplementation(string argType);

    [global::System.Runtime.InteropServices.DispIdAttribute(500148)]
    int DM_PinCount();

    [global::System.Runtime.InteropServices.DispIdAttribute(500149)]
    int DM_ImplementationCount();

    /// <summary>
    /// Each location comes from separate int X and Y getters, so reading one point takes two
    /// dispatch calls. The designator, reference, center and first pin each have their own pair.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500150)]
    int DM_DesignatorLocationX();

    [global::System.Runtime.InteropServices.DispIdAttribute(500151)]
    int DM_DesignatorLocationY();

    [global::System.Runtime.InteropServices.DispIdAttribute(500152)]
    int DM_ReferenceLocationX();

    [global::System.Runtime.InteropServices.DispIdAttribute(500153)]
    int DM_ReferenceLocationY();

    [global::System.Runtime.InteropServices.DispIdAttribute(500154)]
    int DM_CenterLocationX();

    [global::System.Runtime.InteropServices.DispIdAttribute(500155)]
    int DM_CenterLocationY();

    [global::System.Runtime.InteropServices.DispIdAttribute(500156)]
    int DM_FirstPinLocationX();

    [global::System.Runtime.InteropServices.DispIdAttribute(500157)]
    int DM_FirstPinLocationY();

    [global::System.Runtime.InteropServices.DispIdAttribute(500158)]
    string DM_Layer();

    /// <summary>
    /// DM_Rotation is a double, while every location getter returns an int.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500159)]
    double DM_Rotation();

    [global::System.Runtime.InteropServices.DispIdAttribute(500160)]
    string DM_Footprint();

    [global::System.Runtime.InteropServices.DispIdAttribute(500161)]
    string DM_Comment();

    [global::System.Runtime.InteropServices.DispIdAttribute(500162)]
    string DM_SubProject();

    [global::System.Runtime.InteropServices.DispIdAttribute(500163)]
    string DM_ChildVHDLEntity();

    /// <summary>
    /// The designator getters differ by form: physical or logical, full or not, and for display or
    /// not. The ForDisplay variants are declared beside the full forms, not in place of them.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500164)]
    string DM_PhysicalDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(500165)]
    string DM_FullPhysicalDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(500166)]
    string DM_FullLogicalDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(500167)]
    string DM_FullPhysicalDesignatorForDisplay();

    [global::System.Runtime.InteropServices.DispIdAttribute(500168)]
    string DM_FullLogicalDesignatorForDisplay();

    [global::System.Runtime.InteropServices.DispIdAttribute(500169)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_ChildProjectSheet();

    [global::System.Runtime.InteropServices.DispIdAttribute(500170)]
    int DM_InstanceCount();

    /// <summary>
    /// DM_LogicalDesignator, DM_AssignedDesignator and DM_CalculatedDesignator are three further
    /// string forms, separate from DM_NewDesignator further down.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500171)]
    string DM_LogicalDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(500172)]
    string DM_AssignedDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(500173)]
    string DM_CalculatedDesignator();

    /// <summary>
    /// DM_UniqueId, DM_UniqueIdName and DM_UniqueIdPath are three separate strings. The first
    /// shares its name with IParameter's DM_UniqueId but has its own DispId.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500174)]
    string DM_UniqueId();

    [global::System.Runtime.InteropServices.DispIdAttribute(500175)]
    string DM_UniqueIdName();

    [global::System.Runtime.InteropServices.DispIdAttribute(500176)]
    string DM_UniqueIdPath();

    [global::System.Runtime.InteropServices.DispIdAttribute(500177)]
    string DM_PartType();

    [global::System.Runtime.InteropServices.DispIdAttribute(500178)]
    string DM_LibraryReference();

    [global::System.Runtime.InteropServices.DispIdAttribute(500179)]
    string DM_ConfiguratorName();

    [global::System.Runtime.InteropServices.DispIdAttribute(500180)]
    string DM_ConfigurationParameters();

    [global::System.Runtime.InteropServices.DispIdAttribute(500181)]
    string DM_SourceLibraryName();

    [global::System.Runtime.InteropServices.DispIdAttribute(500182)]
    string DM_SourceUniqueId();

    [global::System.Runtime.InteropServices.DispIdAttribute(500183)]
    string DM_SourceHierarchicalPath();

    [global::System.Runtime.InteropServices.DispIdAttribute(500184)]
    string DM_SourceDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(500185)]
    string DM_Description();

    [global::System.Runtime.InteropServices.DispIdAttribute(500186)]
    int DM_PartID();

    /// <summary>
    /// DM_DisplayMode returns a byte, so its values fit in 0 to 255, while DM_PartID and
    /// DM_MaxPartCount return ints.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500187)]
    byte DM_DisplayMode();

    [global::System.Runtime.InteropServices.DispIdAttribute(500188)]
    int DM_MaxPartCount();

    [global::System.Runtime.InteropServices.DispIdAttribute(500189)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_LogicalOwnerDocument();

    [global::System.Runtime.InteropServices.DispIdAttribute(500190)]
    int DM_ChannelOffset();

    /// <summary>
    /// DM_DesignatorLocked and DM_PartIdLocked are read-only in this interface, which declares no
    /// setter for either flag.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500191)]
    bool DM_DesignatorLocked();

    [global::System.Runtime.InteropServices.DispIdAttribute(500192)]
    bool DM_PartIdLocked();

    /// <summary>
    /// Like the other Internal_ members, Internal_DM_ComponentKind returns a plain int and is
    /// hidden from code completion.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500193)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DM_ComponentKind();

    /// <summary>
    /// DM_NewDesignator and DM_NewPartId are getters only. Setters for new values appear in
    /// IPartProperties, not here.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500194)]
    string DM_NewDesignator();

    [global::System.Runtime.InteropServices.DispIdAttribute(500195)]
    int DM_NewPartId();

    [global::System.Runtime.InteropServices.DispIdAttribute(500196)]
    int DM_Height();

    /// <summary>
    /// DM_AddConfigurationParameters takes no argument and returns nothing, so it reports no
    /// outcome to the caller.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500197)]
    void DM_AddConfigurationParameters();

    /// <summary>
    /// DM_SetExternalPartHandle takes the handle as a string and returns nothing. Its DispId 510065
    /// lies outside the run used by the rest of this interface and must stay as declared for the
    /// call to reach the right member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(510065)]
    void DM_SetExternalPartHandle(string argPCBComponentHandle);
}

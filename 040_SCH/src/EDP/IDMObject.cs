/*
 * Base dispatch interface extended by ten of the interfaces declared alongside it. It exposes
 * parameters by index, location, descriptor and cross-probe strings, the owner document, net and
 * sheet indices, and a VCS project object with getter and setter. It also offers formula checks
 * and evaluation, and handles and interface objects for PCB and SCH counterparts.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDMObject
{
    /// <summary>
    /// Hidden indexed access to the object's parameters, returning untyped objects;
    /// DM_ParameterCount gives how many there are.
    /// </summary>
    [DispId(500007)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_Parameters(int argIndex);

    [DispId(500008)]
    int DM_ParameterCount();

    [DispId(500009)]
    bool DM_IsInferredObject();

    [DispId(500010)]
    int DM_LocationX();

    [DispId(500011)]
    int DM_LocationY();

    [DispId(500012)]
    int DM_GeneralField();

    [DispId(500013)]
    string DM_LocationString();

    [DispId(500014)]
    string DM_LongDescriptorString();

    [DispId(500015)]
    string DM_ShortDescriptorString();

    [DispId(500016)]
    string DM_ObjectKindString();

    /// <summary>
    /// Cross-probing uses several separate strings (kind, primary, secondary and full), each
    /// fetched by its own call.
    /// </summary>
    [DispId(500017)]
    string DM_ObjectKindStringForCrossProbe();

    [DispId(500018)]
    string DM_PrimaryCrossProbeString();

    [DispId(500019)]
    string DM_SecondaryCrossProbeString();

    [DispId(500020)]
    string DM_FullCrossProbeString();

    [DispId(500021)]
    int DM_ImageIndex();

    [DispId(500022)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_OwnerDocument();

    [DispId(500023)]
    string DM_OwnerDocumentName();

    [DispId(500024)]
    string DM_OwnerDocumentFullPath();

    [DispId(500025)]
    int DM_CurrentSheetInstanceNumber();

    [DispId(500026)]
    bool DM_ValidForNavigation();

    /// <summary>
    /// Net and sheet positions come in several numbering schemes, each a separate int member. A
    /// caller comparing indices must use the same member on both sides.
    /// </summary>
    [DispId(500027)]
    int DM_NetIndex_Flat();

    [DispId(500028)]
    int DM_NetIndex_Sheet();

    [DispId(500029)]
    int DM_NetIndex_SubNet();

    [DispId(500030)]
    int DM_SheetIndex_Logical();

    [DispId(500031)]
    int DM_SheetIndex_Physical();

    [DispId(500032)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_VHDLEntity();

    /// <summary>
    /// The VCS project passes as an untyped object in both directions, through a getter and setter
    /// pair.
    /// </summary>
    [DispId(500033)]
    object DM_GetVCSProject();

    [DispId(500034)]
    void DM_SetVCSProject(object argValue);

    /// <summary>
    /// DM_IsFormulaString tests a string, and the hidden DM_CalculateParameterValue takes an
    /// untyped parameter object and returns a string.
    /// </summary>
    [DispId(500035)]
    bool DM_IsFormulaString(string argFormula);

    [DispId(500036)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string DM_CalculateParameterValue(object argParameter);

    /// <summary>
    /// Each of PCB and SCH has three separate forms: an int handle, an interface object, and a
    /// string handle.
    /// </summary>
    [DispId(508378)]
    int DM_PCBObjectHandle();

    [DispId(508379)]
    int DM_SCHObjectHandle();

    [DispId(508570)]
    object DM_PCBObjectInterface();

    [DispId(508571)]
    object DM_SCHObjectInterface();

    [DispId(510061)]
    string DM_PcbHandle();

    [DispId(510062)]
    string DM_SchHandle();

    /// <summary>
    /// The object kind is also available as a raw int through this hidden member, alongside the
    /// string DM_ObjectKindString.
    /// </summary>
    [DispId(521056)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_DM_ObjectKind();
}

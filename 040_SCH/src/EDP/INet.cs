/*
 * Reads a net from the design model on top of IDMObject. It offers twelve kinds of member objects,
 * each fetched by index with a matching count method, plus naming, numbering, bus, electrical and
 * ERC attributes and one action, DM_DoCrossProbe. Enumerated attributes come back as raw ints, and
 * member objects as untyped object that callers cast. DispIds run from 500428 to 500481 with one
 * per member, and dispatch goes by these numbers.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface INet : IDMObject
{
    /// <summary>
    /// The index accessors from here to Internal_DM_SubWires pair in order with the count methods
    /// from DM_AllNetItemCount to DM_SubWireCount; for example, Internal_DM_Pins is read within
    /// DM_PinCount. No index base or bounds check is set on this side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500428)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_AllNetItems(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500429)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_RemovedNetItems(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500430)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_Directives(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500431)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_Pins(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500432)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_PowerObjects(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500433)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_Ports(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500434)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_CrossSheetConnectors(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500435)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_NetLabels(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500436)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_SheetEntrys(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500437)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_Lines(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500438)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_SubWires(int argIndex);

    /// <summary>
    /// The counts mirror the accessor order, so each count's DispId sits eleven above its
    /// accessor's: Internal_DM_Pins at 500431 pairs with DM_PinCount at 500442.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500439)]
    int DM_AllNetItemCount();

    [global::System.Runtime.InteropServices.DispId(500440)]
    int DM_RemovedNetItemCount();

    [global::System.Runtime.InteropServices.DispId(500441)]
    int DM_DirectiveCount();

    [global::System.Runtime.InteropServices.DispId(500442)]
    int DM_PinCount();

    [global::System.Runtime.InteropServices.DispId(500443)]
    int DM_PowerObjectCount();

    [global::System.Runtime.InteropServices.DispId(500444)]
    int DM_PortCount();

    [global::System.Runtime.InteropServices.DispId(500445)]
    int DM_CrossSheetConnectorCount();

    [global::System.Runtime.InteropServices.DispId(500446)]
    int DM_NetLabelCount();

    [global::System.Runtime.InteropServices.DispId(500447)]
    int DM_SheetEntryCount();

    [global::System.Runtime.InteropServices.DispId(500448)]
    int DM_LineCount();

    [global::System.Runtime.InteropServices.DispId(500449)]
    int DM_SubWireCount();

    /// <summary>
    /// Raw int electrical type with no named values in this interface. DM_ElectricalString is a
    /// separate string-typed member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500450)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DM_Electric();

    [global::System.Runtime.InteropServices.DispId(500451)]
    string DM_ElectricalString();

    [global::System.Runtime.InteropServices.DispId(500452)]
    string DM_SignalType();

    [global::System.Runtime.InteropServices.DispId(500453)]
    int DM_AutoNumber();

    /// <summary>
    /// Scope also crosses as a bare int, like Internal_DM_Electric and Internal_DM_BusKind.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500454)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DM_Scope();

    /// <summary>
    /// Four name members coexist: calculated, hidden, plain and full. This interface does not say
    /// which one any other member relies on.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500455)]
    string DM_CalculatedNetName();

    [global::System.Runtime.InteropServices.DispId(500456)]
    string DM_HiddenNetName();

    [global::System.Runtime.InteropServices.DispId(500457)]
    bool DM_IsAutoGenerated();

    [global::System.Runtime.InteropServices.DispId(500458)]
    bool DM_IsLocal();

    /// <summary>
    /// The net number is typed string, while DM_AutoNumber is an int, so the two cannot be compared
    /// without conversion.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500459)]
    string DM_NetNumber();

    [global::System.Runtime.InteropServices.DispId(500460)]
    string DM_NetName();

    [global::System.Runtime.InteropServices.DispId(500461)]
    string DM_FullNetName();

    /// <summary>
    /// Bus range bounds come in two forms: strings from DM_BusRange1 and DM_BusRange2, and ints
    /// from DM_BusRangeValue1 and DM_BusRangeValue2. DM_RangeDefinedByValue is the bool declared
    /// beside them.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500462)]
    string DM_BusRange1();

    [global::System.Runtime.InteropServices.DispId(500463)]
    string DM_BusRange2();

    [global::System.Runtime.InteropServices.DispId(500464)]
    int DM_BusRangeValue1();

    [global::System.Runtime.InteropServices.DispId(500465)]
    int DM_BusRangeValue2();

    [global::System.Runtime.InteropServices.DispId(500466)]
    int DM_BusIndex();

    [global::System.Runtime.InteropServices.DispId(500467)]
    int DM_BusWidth();

    [global::System.Runtime.InteropServices.DispId(500468)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int Internal_DM_BusKind();

    /// <summary>
    /// Three separate bool tests describe the bus role: element, section and member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500469)]
    bool DM_IsBusElement();

    [global::System.Runtime.InteropServices.DispId(500470)]
    bool DM_IsBusSection();

    [global::System.Runtime.InteropServices.DispId(500471)]
    bool DM_IsBusMember();

    [global::System.Runtime.InteropServices.DispId(500472)]
    bool DM_RangeDefinedByValue();

    [global::System.Runtime.InteropServices.DispId(500473)]
    string DM_BusPrefix();

    [global::System.Runtime.InteropServices.DispId(500474)]
    int DM_CountOfNonPinItems();

    /// <summary>
    /// argElectric is a raw int of the same CLR type that Internal_DM_Electric returns, and no
    /// valid values are named here.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500475)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    int DM_CountOfElectricalType(int argElectric);

    [global::System.Runtime.InteropServices.DispId(500476)]
    bool DM_SuppressERC();

    /// <summary>
    /// The only object-returning member of INet without an index argument.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500477)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_BusSectionParent();

    /// <summary>
    /// This is the twelfth accessor-and-count pair, placed apart from the others at DispIds 500478
    /// and 500479.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500478)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_DM_RemovedHarnessEntries(int argIndex);

    [global::System.Runtime.InteropServices.DispId(500479)]
    int DM_RemovedHarnessEntryCount();

    [global::System.Runtime.InteropServices.DispId(500480)]
    string DM_HarnessType();

    /// <summary>
    /// The only member of INet that returns nothing, so its effect lies entirely in the
    /// implementing object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(500481)]
    void DM_DoCrossProbe();
}

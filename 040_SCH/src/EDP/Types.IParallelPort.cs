/*
 * Declares the late-bound COM dispatch contract for a parallel port object. Callers read a port's
 * base, data, control and status addresses, test each named line as a bool, fetch whole register
 * values as bytes, and change lines through the matching Set methods. The Read methods and the
 * argument-free Write methods return nothing, so values pass through the object's other members
 * rather than through those calls' results. Every member is reached through IDispatch by its
 * DispId. The DispIds run without a gap from 501731 to 501799 in declaration order.
 */
namespace EDP;

/// <summary>
/// Because the interface is IDispatch-based, the runtime invokes each member by the DispId on its
/// attribute, not by vtable slot or method name. Changing a DispId value sends the call to a
/// different member on the COM side, and the C# code still compiles.
/// </summary>
[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IParallelPort
{
    /// <summary>
    /// This Initialize returns nothing, unlike the manager's Initialize, which returns a bool, so a
    /// caller gets no success flag from this call itself.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501731)]
    void Initialize();

    /// <summary>
    /// IsValid and IsValidXilinxCable are declared as separate checks with separate DispIds;
    /// neither result is declared to imply the other.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501732)]
    bool IsValid();

    [global::System.Runtime.InteropServices.DispIdAttribute(501733)]
    bool IsValidXilinxCable();

    /// <summary>
    /// LastWrittenData and LastWrittenControl each return a byte in the range 0 to 255. They are
    /// declared apart from DataByte and ControlByte, which have DispIds of their own.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501734)]
    byte LastWrittenData();

    [global::System.Runtime.InteropServices.DispIdAttribute(501735)]
    byte LastWrittenControl();

    [global::System.Runtime.InteropServices.DispIdAttribute(501736)]
    bool Import_FromUser();

    /// <summary>
    /// The four addresses are ushort values, so each fits in 0 to 65535. Address_Base is declared
    /// as its own member beside the data, control and status addresses.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501737)]
    ushort Address_Base();

    [global::System.Runtime.InteropServices.DispIdAttribute(501738)]
    ushort Address_Control();

    [global::System.Runtime.InteropServices.DispIdAttribute(501739)]
    ushort Address_Data();

    [global::System.Runtime.InteropServices.DispIdAttribute(501740)]
    ushort Address_Status();

    /// <summary>
    /// Eight Status_ getters follow, the same count as the bits in the byte StatusByte returns.
    /// Each returns a bool, which crosses IDispatch as a VARIANT_BOOL.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501741)]
    bool Status_Busy();

    [global::System.Runtime.InteropServices.DispIdAttribute(501742)]
    bool Status_Ack();

    [global::System.Runtime.InteropServices.DispIdAttribute(501743)]
    bool Status_PaperOut();

    [global::System.Runtime.InteropServices.DispIdAttribute(501744)]
    bool Status_SelectIn();

    [global::System.Runtime.InteropServices.DispIdAttribute(501745)]
    bool Status_Error();

    [global::System.Runtime.InteropServices.DispIdAttribute(501746)]
    bool Status_IRQ();

    [global::System.Runtime.InteropServices.DispIdAttribute(501747)]
    bool Status_Reserved1();

    [global::System.Runtime.InteropServices.DispIdAttribute(501748)]
    bool Status_Reserved2();

    /// <summary>
    /// The Control_ getters are also eight, matching the width of ControlByte. UnUsed1 and Unused2
    /// are used as they stand, and the DispId, not the spelling, selects the member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501749)]
    bool Control_UnUsed1();

    [global::System.Runtime.InteropServices.DispIdAttribute(501750)]
    bool Control_Unused2();

    [global::System.Runtime.InteropServices.DispIdAttribute(501751)]
    bool Control_EnableBidirectional();

    [global::System.Runtime.InteropServices.DispIdAttribute(501752)]
    bool Control_EnableIrqViaAck();

    [global::System.Runtime.InteropServices.DispIdAttribute(501753)]
    bool Control_SelectPrinter();

    [global::System.Runtime.InteropServices.DispIdAttribute(501754)]
    bool Control_InitializePrinter();

    [global::System.Runtime.InteropServices.DispIdAttribute(501755)]
    bool Control_AutoLineFeed();

    [global::System.Runtime.InteropServices.DispIdAttribute(501756)]
    bool Control_Strobe();

    /// <summary>
    /// Data0 through Data7 give eight bool readings, as many as the bits of the byte DataByte
    /// returns.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501757)]
    bool Data0();

    [global::System.Runtime.InteropServices.DispIdAttribute(501758)]
    bool Data1();

    [global::System.Runtime.InteropServices.DispIdAttribute(501759)]
    bool Data2();

    [global::System.Runtime.InteropServices.DispIdAttribute(501760)]
    bool Data3();

    [global::System.Runtime.InteropServices.DispIdAttribute(501761)]
    bool Data4();

    [global::System.Runtime.InteropServices.DispIdAttribute(501762)]
    bool Data5();

    [global::System.Runtime.InteropServices.DispIdAttribute(501763)]
    bool Data6();

    [global::System.Runtime.InteropServices.DispIdAttribute(501764)]
    bool Data7();

    /// <summary>
    /// DataByte, ControlByte and StatusByte each return a whole byte value through a single
    /// dispatch call.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501765)]
    byte DataByte();

    [global::System.Runtime.InteropServices.DispIdAttribute(501766)]
    byte ControlByte();

    [global::System.Runtime.InteropServices.DispIdAttribute(501767)]
    byte StatusByte();

    /// <summary>
    /// Each SetStatus_, SetControl_ and SetData setter below takes one bool and pairs by name with
    /// a getter above. The setters occupy DispIds 501768 to 501791, in the same order as those
    /// getters.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501768)]
    void SetStatus_Busy(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501769)]
    void SetStatus_Ack(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501770)]
    void SetStatus_PaperOut(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501771)]
    void SetStatus_SelectIn(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501772)]
    void SetStatus_Error(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501773)]
    void SetStatus_IRQ(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501774)]
    void SetStatus_Reserved1(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501775)]
    void SetStatus_Reserved2(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501776)]
    void SetControl_UnUsed1(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501777)]
    void SetControl_Unused2(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501778)]
    void SetControl_EnableBidirectional(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501779)]
    void SetControl_EnableIrqViaAck(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501780)]
    void SetControl_SelectPrinter(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501781)]
    void SetControl_InitializePrinter(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501782)]
    void SetControl_AutoLineFeed(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501783)]
    void SetControl_Strobe(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501784)]
    void SetData0(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501785)]
    void SetData1(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501786)]
    void SetData2(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501787)]
    void SetData3(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501788)]
    void SetData4(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501789)]
    void SetData5(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501790)]
    void SetData6(bool argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501791)]
    void SetData7(bool argValue);

    /// <summary>
    /// SetAddress takes a single ushort and has no separate arguments for the data, control and
    /// status addresses that the Address_ getters return.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501792)]
    void SetAddress(ushort argValue);

    /// <summary>
    /// WriteDataValue carries a byte in its call, while WriteData takes none, so whatever WriteData
    /// sends cannot come from its own arguments.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501793)]
    void WriteDataValue(byte argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(501794)]
    void WriteData();

    /// <summary>
    /// WriteControlBits takes the bits and a mask as two separate bytes. WriteControl, like
    /// WriteData, takes no argument.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501795)]
    void WriteControlBits(byte argBits, byte argMask);

    [global::System.Runtime.InteropServices.DispIdAttribute(501796)]
    void WriteControl();

    /// <summary>
    /// ReadData, ReadStatus and ReadControl return void, so any value they obtain has to be fetched
    /// afterwards through some other member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(501797)]
    void ReadData();

    [global::System.Runtime.InteropServices.DispIdAttribute(501798)]
    void ReadStatus();

    [global::System.Runtime.InteropServices.DispIdAttribute(501799)]
    void ReadControl();
}

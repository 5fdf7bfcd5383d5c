/*
 * Declares a read-only dispatch interface over one device pin. Every member is a getter, covering
 * the pin's number, its IO bank, string IDs for differential pairing and flags that class the pin
 * as IO, clock, reference, differential or special.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDevicePin
{
    [DispId(503525)]
    string GetPinNumber();

    [DispId(503526)]
    string GetIOBank();

    [DispId(503527)]
    bool GetIsIOPin();

    [DispId(503528)]
    bool GetIsCLKPin();

    [DispId(503529)]
    bool GetIsVREFPin();

    [DispId(503530)]
    bool GetIsSpecialPin();

    /// <summary>
    /// Gives how many IO standards the pin has; Internal_GetIOStandard takes an int index and
    /// returns each entry as an untyped object.
    /// </summary>
    [DispId(503531)]
    int GetIOStandardCount();

    [DispId(503532)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetIOStandard(int argIndex);

    [DispId(503533)]
    bool GetIsInputOnlyPin();

    [DispId(503534)]
    bool GetIsDCIP_Pin();

    [DispId(503535)]
    bool GetIsDCIN_Pin();

    [DispId(503536)]
    bool GetIsDiffP_Pin();

    [DispId(503537)]
    bool GetIsDiffN_Pin();

    [DispId(503538)]
    bool GetIsHDiffP_Pin();

    [DispId(503539)]
    bool GetIsHDiffN_Pin();

    [DispId(503540)]
    bool GetIsTransmitDiffPin();

    [DispId(503541)]
    bool GetIsReceiveDiffPin();

    [DispId(503542)]
    bool GetIsClkDiffP_Pin();

    [DispId(503543)]
    bool GetIsClkDiffN_Pin();

    [DispId(503544)]
    bool GetIsDLLPin();

    [DispId(503545)]
    string GetDifferentialId();

    [DispId(503546)]
    string GetClkDifferentialId();

    [DispId(503547)]
    string GetUniqueDifferentialID();

    [DispId(503548)]
    bool GetIsPosPinOfDiffPair();

    [DispId(503549)]
    bool GetIsNegPinOfDiffPair();
}

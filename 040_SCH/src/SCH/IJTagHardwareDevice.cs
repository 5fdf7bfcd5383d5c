/*
 * Declares dispatch-only COM contracts for a JTAG scan chain and the devices on it. IJTagChannel
 * scans the chain, counts and fetches devices, and shifts data and instructions in and out. Its
 * shift and load methods come in Word, String and Out forms, and the DR and IR forms address one
 * device by index. It also moves the TAP controller between states given as ints. IJTagDevice
 * reports a device's ID codes, instruction and boundary lengths and BSDL-derived tables, each
 * table read through a count method and an indexed Internal_ getter.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IJTagChannel : IDeviceChannel
    {
        [DispId(503573)]
        void PlaceAllDevicesInBypass();

        /// <summary>
        /// GetChainLength and GetDeviceCount are separate int queries. DeviceOnline and the
        /// per-device shift methods take an int device index.
        /// </summary>
        [DispId(503574)]
        int GetChainLength();

        [DispId(503575)]
        void RescanChain();

        [DispId(503576)]
        void ScanChain();

        [DispId(503577)]
        string GetStringForDevicesOnChain();

        [DispId(503578)]
        int GetDeviceCount();

        [DispId(503579)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDevice(int argIndex);

        [DispId(503580)]
        bool DeviceOnline(int argDeviceIndex);

        [DispId(503581)]
        void FlushJTAGBuffer();

        [DispId(503582)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SelectChain(int argMode);

        /// <summary>
        /// A uint holds 32 bits, so a Word call can carry at most 32 bits of data. The String
        /// variants take the data as text instead. argTerminate is passed with each raw shift.
        /// </summary>
        [DispId(503583)]
        void Shift_Word_In(uint argData, int argLength, bool argTerminate);

        [DispId(503584)]
        uint Shift_Word_InOut(uint argData, int argLength, bool argTerminate);

        [DispId(503585)]
        void Shift_String_In(string argData, bool argTerminate);

        [DispId(503586)]
        string Shift_String_InOut(string argData, bool argTerminate);

        /// <summary>
        /// The Out variants take no data, only a uint repeat bit and a bit count, and return what
        /// was read as a string.
        /// </summary>
        [DispId(503587)]
        string Shift_Out(uint argRepeatBit, int argBitCount, bool argTerminate);

        /// <summary>
        /// The DR methods take a bit count as well as a device index. The IR methods below take
        /// only the device index. IJTagDevice exposes GetInstructionLength and GetBoundaryLength as
        /// per-device lengths.
        /// </summary>
        [DispId(503588)]
        void ShiftDR_Word_In(uint argData, int argBitCount, int argDeviceIndex);

        [DispId(503589)]
        uint ShiftDR_Word_InOut(uint argData, int argBitCount, int argDeviceIndex);

        [DispId(503590)]
        void ShiftDR_String_In(string argData, int argDeviceIndex);

        [DispId(503591)]
        string ShiftDR_String_InOut(string argData, int argDeviceIndex);

        [DispId(503592)]
        string ShiftDR_Out(uint argRepeatBit, int argBitCount, int argDeviceIndex);

        [DispId(503593)]
        void ShiftIR_Word_In(uint argInstruction, int argDeviceIndex);

        [DispId(503594)]
        uint ShiftIR_Word_InOut(uint argInstruction, int argDeviceIndex);

        [DispId(503595)]
        void ShiftIR_String_In(string argInstruction, int argDeviceIndex);

        [DispId(503596)]
        string ShiftIR_String_InOut(string argInstruction, int argDeviceIndex);

        [DispId(503597)]
        string ShiftIR_Out(uint argRepeatBit, int argDeviceIndex);

        /// <summary>
        /// The Load methods repeat the In, InOut and Out shapes of the ShiftDR and ShiftIR methods,
        /// with the same argument lists.
        /// </summary>
        [DispId(503598)]
        void LoadDR_In(uint argData, int argBitCount, int argDeviceIndex);

        [DispId(503599)]
        uint LoadDR_InOut(uint argData, int argBitCount, int argDeviceIndex);

        [DispId(503600)]
        string LoadDR_Out(uint argRepeatBit, int argBitCount, int argDeviceIndex);

        [DispId(503601)]
        void LoadIR_In(uint argInstruction, int argDeviceIndex);

        [DispId(503602)]
        uint LoadIR_InOut(uint argInstruction, int argDeviceIndex);

        [DispId(503603)]
        string LoadIR_Out(uint argRepeatBit, int argDeviceIndex);

        /// <summary>
        /// TAP states travel as plain ints in the current-state query and in the move and force
        /// methods. Only NextState takes a TMS value, one step per call.
        /// </summary>
        [DispId(503604)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_CurrentTapState();

        [DispId(503605)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void MoveFromStateToState(int argStateFrom, int argStateTo);

        [DispId(503606)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void MoveToState(int argState);

        [DispId(503607)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ForceToState(int argState);

        [DispId(503608)]
        void NextState(int argTMS);

        [DispId(503609)]
        void ResetTAP();

        /// <summary>
        /// The delay is a byte, so it ranges from 0 to 255.
        /// </summary>
        [DispId(503610)]
        void AddJtagDelay(byte argValue);

        [DispId(503611)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOwnerJtagPort();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IJTagDevice : IDevice
    {
        [DispId(503550)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBSDL();

        [DispId(503551)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDeviceInformation();

        /// <summary>
        /// There are two uint ID codes: one read from the device and one taken from its BSDL.
        /// Comparing them shows whether the loaded BSDL matches the part on the chain.
        /// </summary>
        [DispId(503552)]
        uint GetIdCodeFromDevice();

        [DispId(503553)]
        int GetInstructionLength();

        [DispId(503554)]
        uint GetIdCodeFromBSDL();

        [DispId(503555)]
        int GetBoundaryLength();

        [DispId(503556)]
        int GetIndex();

        [DispId(503557)]
        string GetFilename();

        [DispId(503558)]
        string GetCurrentDeviceName();

        [DispId(503559)]
        void SetIndex(int argIndex);

        [DispId(503560)]
        bool UpdateWithPreferredDeviceName(string argNewName);

        /// <summary>
        /// Five Internal_ getters cover pins, pin mappings, boundary cells, instruction opcodes and
        /// register associations. Each takes an int index and pairs with one of the five Count
        /// methods below.
        /// </summary>
        [DispId(503561)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin(int argIndex);

        [DispId(503562)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPinMapping(int argIndex);

        [DispId(503563)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBoundaryCell(int argIndex);

        [DispId(503564)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetInstructionOpcode(int argIndex);

        [DispId(503565)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRegisterAssociation(int argIndex);

        /// <summary>
        /// The BSDL entity is passed as plain object, so its type is not checked at compile time.
        /// </summary>
        [DispId(503566)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ReadPinStatesFromChain(object argBSDLEntity);

        [DispId(503567)]
        int GetPinCount();

        [DispId(503568)]
        int GetPinMappingCount();

        [DispId(503569)]
        int GetBoundaryCellCount();

        [DispId(503570)]
        int GetInstructionOpcodeCount();

        [DispId(503571)]
        int GetRegisterAssociationCount();

        [DispId(503572)]
        void ReloadBSDL();
    }
}

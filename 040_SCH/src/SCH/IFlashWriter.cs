/*
 * Extends the remote-execute base driver with a flash writer that keeps a list of flash memory
 * spaces and writes, erases, blank-checks and compares flash within them. Each space is added with
 * a global memory space index, an address range and a bit width, and most operations then take
 * that space's index. The write, erase, check and compare calls return an int, and a callback
 * object can be attached through SetCallbackInterface.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFlashWriter : IRemoteExecuteBaseDriver
{
    [DispId(508717)]
    int BeginTransaction();

    [DispId(508718)]
    int EndTransation();

    /// <summary>
    /// The data image is passed as an untyped object, and the four flags choose filtering,
    /// preserving unwritten data, resetting the device and verifying the write.
    /// </summary>
    [DispId(508719)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int WriteFlash(
        uint argFlashMemorySpaceIndex,
        object argDataImageInterface,
        bool argEnableFilterFunction,
        bool argPreserveUnwrittenData,
        bool argResetDevice,
        bool argVerifyWrite);

    [DispId(508720)]
    int BlankCheckSectors(uint argFlashMemorySpaceIndex, uint argStartSector, uint argEndSector);

    [DispId(508721)]
    int EraseFlash(uint argFlashMemorySpaceIndex);

    [DispId(508722)]
    int EraseAddressRange(
        uint argFlashMemorySpaceIndex,
        uint argStartAddress,
        uint argEndAddress,
        bool argPreserveUnwrittenData);

    [DispId(508723)]
    int EraseSectorRange(uint argFlashMemorySpaceIndex, uint argStartSector, uint argEndSector);

    [DispId(508724)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int CompareWithFlash(
        uint argFlashMemorySpaceIndex,
        object argDataImageInterface,
        uint argFlashAddress,
        uint argCompareByteCount,
        bool argEnableFilterFunction);

    [DispId(508725)]
    void ClearAllFlashMemorySpaces();

    [DispId(508726)]
    int GetFlashMemorySpaceCount();

    [DispId(508727)]
    int AddFlashMemorySpace(
        uint argGlobalMemorySpaceIndex,
        uint argStartAddress,
        uint argEndAddress,
        uint argWidthInBits);

    [DispId(508728)]
    int AbortCurrentProcess();

    /// <summary>
    /// This call and GetFlashSectorFromAddress convert between sector numbers and addresses within
    /// one flash memory space.
    /// </summary>
    [DispId(508729)]
    uint GetFlashAddressFromSector(uint argFlashMemorySpaceIndex, uint argSectorNumber);

    [DispId(508730)]
    uint GetFlashSectorFromAddress(uint argFlashMemorySpaceIndex, uint argFlashAddress);

    [DispId(508731)]
    bool IsFlashMemorySpace(uint argMemorySpaceIndex, uint argWriteAddress);

    [DispId(508732)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int SetCallbackInterface(object argCallBackInterface);

    [DispId(508733)]
    bool IsFlashWidthSupported(int argFlashWidth);

    [DispId(508734)]
    int GetDefaultFlashWidth();

    [DispId(508735)]
    bool SupportsAction(uint argnAction);

    /// <summary>
    /// Returns through out parameters the same four values that AddFlashMemorySpace takes, for the
    /// given space.
    /// </summary>
    [DispId(508746)]
    void GetFlashMemorySpaceDescriptor(
        uint argFlashMemorySpaceIndex,
        out uint argglobalMemorySpaceIndex,
        out uint argstartAddress,
        out uint argendAddress,
        out uint argwidthInBits);

    [DispId(508837)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSupportedDevicesList();
}

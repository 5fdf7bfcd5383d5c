/*
 * Dispatch interface that associates JTAG devices, keyed by a uint ID code, with BSDL files,
 * library references and settings. Most lookups also take an int JTAG index, so entries are found
 * by the pair of code and index. Instruction length is set and read by ID code alone.
 */
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGenericDeviceManager
{
    [DispId(503973)]
    void SetAssociatedBSDLFileName(
        uint argIdCode,
        int argJTagIndex,
        string argBSDLFileName);

    [DispId(503974)]
    void SetInstructionLength(uint argIdCode, int argInstructionLength);

    [DispId(503975)]
    string GetAssociatedBSDLFileName(uint argIdCode, int argJTagIndex);

    [DispId(503976)]
    string GetAssociatedLibraryReference(uint argIdCode, int argJTagIndex);

    [DispId(503977)]
    string GetAssociatedLibraryFileName(uint argIdCode, int argJTagIndex);

    [DispId(503978)]
    int GetInstructionLength(uint argIdCode);

    [DispId(503979)]
    string GetNonAssociatedBSDLFileNamesForIdCode(uint argIdCode, int argJTagIndex);

    [DispId(503980)]
    string GetAssociatedDeviceSettingsDescription(uint argIdCode, int argJTagIndex);

    [DispId(503981)]
    void Import_FromUser_JTAGIdMapping(uint argIdCode);
}

/*
 * Read-only view of one BSDL entity: its name, instruction and boundary lengths, ID code, the five
 * named test-access pins, the opcodes of named instructions, scan clock settings, descriptive text
 * and source filename. Pins, pin mappings, boundary cells, instruction opcodes and register
 * associations are each read by pairing an indexed Internal_Get call with its matching Count
 * member. Members marked EditorBrowsable Never return an untyped object or a raw int and are
 * hidden from code completion, so callers cast or interpret the result themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBSDLEntity
    {
        [DispId(503458)]
        string GetName();

        [DispId(503459)]
        int GetInstructionLength();

        [DispId(503460)]
        uint GetIdCode();

        [DispId(503461)]
        int GetBoundaryLength();

        /// <summary>
        /// Each of the five indexed getters from here on has its own matching count member further
        /// down the interface.
        /// </summary>
        [DispId(503462)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin(int argIndex);

        [DispId(503463)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPinMapping(int argIndex);

        [DispId(503464)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBoundaryCell(int argIndex);

        [DispId(503465)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetInstructionOpcode(int argIndex);

        [DispId(503466)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRegisterAssociation(int argIndex);

        [DispId(503467)]
        int GetPinCount();

        [DispId(503468)]
        int GetPinMappingCount();

        [DispId(503469)]
        int GetBoundaryCellCount();

        [DispId(503470)]
        int GetInstructionOpcodeCount();

        [DispId(503471)]
        int GetRegisterAssociationCount();

        /// <summary>
        /// Fixed pins TDI, TDO, TMS, TCK and TRST are fetched by name rather than by index, each
        /// returned as an untyped object.
        /// </summary>
        [DispId(503472)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin_TDI();

        [DispId(503473)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin_TDO();

        [DispId(503474)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin_TMS();

        [DispId(503475)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin_TCK();

        [DispId(503476)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPin_TRST();

        /// <summary>
        /// Opcodes of the named instructions are returned as uint, the same type GetIdCode uses.
        /// </summary>
        [DispId(503477)]
        uint GetInstruction_BYPASS();

        [DispId(503478)]
        uint GetInstruction_EXTEST();

        [DispId(503479)]
        uint GetInstruction_SAMPLE();

        [DispId(503480)]
        uint GetInstruction_IDCODE();

        [DispId(503481)]
        uint GetInstruction_USERCODE();

        [DispId(503482)]
        uint GetInstruction_CLAMP();

        [DispId(503483)]
        uint GetInstruction_HIGHZ();

        [DispId(503484)]
        double GetScanClockMaxSpeed();

        /// <summary>
        /// The halt mode comes back as a raw int rather than a named type, so its meaning depends
        /// on the host's encoding.
        /// </summary>
        [DispId(503485)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetScanClockHaltMode();

        [DispId(503486)]
        string GetConformanceStatement();

        [DispId(503487)]
        string GetCompliancePattern();

        [DispId(503488)]
        string GetDesignWarning();

        [DispId(503489)]
        string GetFilename();
    }
}

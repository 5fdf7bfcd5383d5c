/*
 * Declares a late-bound COM interface, based on IBSDLObject, for one register association. It
 * gives the register's name and length and a list of instruction opcodes read by count and index.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRegisterAssociation : IBSDLObject
    {
        [DispId(0x7aedb)]
        string GetRegisterName();
        [DispId(0x7aedc)]
        int GetRegisterLength();
        [DispId(0x7aedd)]
        int GetInstructionOpcodeCount();
        /// <summary>
        /// argIndex is bounded by GetInstructionOpcodeCount, and each opcode comes back as object.
        /// </summary>
        [DispId(0x7aede)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetInstructionOpcode(int argIndex);
    }
}

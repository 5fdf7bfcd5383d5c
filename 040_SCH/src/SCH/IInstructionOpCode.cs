/*
 * Unlike the other interfaces here, it extends IBSDLObject. It exposes an instruction name and its
 * opcode pattern as two strings.
 */
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IInstructionOpCode : IBSDLObject
    {
        [DispId(503513)]
        string GetInstructionName();

        [DispId(503514)]
        string GetOpCodePattern();
    }
}

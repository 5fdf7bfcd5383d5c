/*
 * Lists breakpoint kinds: program fetch of any or a specific opcode, and data at an address with
 * any or a specific value.
 */
namespace SCH
{
public enum TNexusBreakpointKind
{
eBreakpointKind_Program_FetchAnyOpcode = 0,
eBreakpointKind_Program_FetchSpecificOpcode = 1,
eBreakpointKind_DataAtAddress_AnyValue = 2,
eBreakpointKind_DataAtAddress_SpecificValue = 3,
}
}

/*
 * Lists ten cell functions numbered 0 to 9, with eCellFunction_Undefined at 0 as the default
 * value.
 */
namespace SCH
{
public enum TCellFunction
{
eCellFunction_Undefined = 0,
eCellFunction_Input = 1,
eCellFunction_Clock = 2,
eCellFunction_Output2 = 3,
eCellFunction_Output3 = 4,
eCellFunction_Control = 5,
eCellFunction_ControlR = 6,
eCellFunction_Internal = 7,
eCellFunction_BiDir = 8,
eCellFunction_ObserveOnly = 9,
}
}

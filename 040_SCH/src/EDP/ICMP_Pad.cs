/*
 * Adds a name and a plated flag to the stack-primitive, primitive, PCB-object and object contracts
 * it inherits.
 */
using System.Runtime.InteropServices;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_Pad : ICMP_StackPrimitive, ICMP_Primitive,
    ICMP_PCBObject, ICMP_Object
  {
    [DispId(527007)] string GetName();
    [DispId(526880)] void SetName(string argValue);
    [DispId(526993)] bool GetIsPlated();
    [DispId(526950)] void SetIsPlated(bool argValue);
  }
}

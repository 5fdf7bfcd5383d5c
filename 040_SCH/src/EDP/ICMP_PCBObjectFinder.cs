/*
 * Looks up PCB objects on a board by string handle and exposes that board. Update is the one
 * member that takes no input and returns nothing.
 */
using System.Runtime.InteropServices;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBObjectFinder
  {
    [DispId(528105)] object GetPCBBoard();
    [DispId(528107)] object FindPCBObject(string argObjectHandle);
    /// <summary>
    /// Takes no arguments and returns nothing, so any effect on later lookups is internal to the
    /// server.
    /// </summary>
    [DispId(528106)] void Update();
  }
}

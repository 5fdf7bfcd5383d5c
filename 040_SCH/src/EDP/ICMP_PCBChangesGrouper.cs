/*
 * Declares two late-bound operations that take a set of input changes and return them grouped, one
 * by layer and one by net. Both return untyped objects.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBChangesGrouper
  {
    [DispId(528031)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GroupByLayer(object argInputChanges);
    [DispId(528033)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GroupByNet(object argInputChanges);
  }
}

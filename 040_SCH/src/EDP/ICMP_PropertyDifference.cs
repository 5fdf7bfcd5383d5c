/*
 * Extends the difference contract with one hidden accessor that returns the property difference's
 * kind as a plain int.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PropertyDifference : ICMP_Difference
  {
    [DispId(526639)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetKind();
  }
}

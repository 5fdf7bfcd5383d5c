/*
 * Joins the property-difference and difference contracts and adds a get and set for an associated
 * object difference. Both are passed as untyped object through IDispatch.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_ObjectPropertyDifference : ICMP_PropertyDifference,
    ICMP_Difference
  {
    [DispId(526493)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetObjectDifference();
    [DispId(526651)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetObjectDifference(object argValue);
  }
}

/*
 * Adds a geometry accessor and a name to the group, primitive, PCB-object and object contracts.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PolygonPour : ICMP_Group, ICMP_Primitive,
    ICMP_PCBObject, ICMP_Object
  {
    [DispId(526907)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetGeometry();
    [DispId(526876)] string GetName();
    [DispId(526948)] void SetName(string argValue);
  }
}

/*
 * Converts objects, and separately point lists, to and from strings through late-bound calls.
 * Serialize and SerializePointList return the string directly, while the two deserializers return
 * untyped objects.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBObjectsSerializer
  {
    /// <summary>
    /// The string parameter of the matching deserializer is named argJsonStr, so the output of this
    /// method is the input of Internal_Deserialize.
    /// </summary>
    [DispId(527984)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string Serialize(object argObj);
    [DispId(527985)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Deserialize(string argJsonStr);
    [DispId(529752)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string SerializePointList(object argObj);
    [DispId(529753)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DeserializePointList(string argJsonStr);
  }
}

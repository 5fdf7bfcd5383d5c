/*
 * Describes a physical layer with material name, thickness, orientation, its parent stack and its
 * position in that stack. It adds these to the layer, PCB-object and object contracts.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PhysicalLayer : ICMP_Layer, ICMP_PCBObject,
    ICMP_Object
  {
    [DispId(526574)] string GetMaterialName();
    [DispId(526586)] void SetMaterialName(string argValue);
    [DispId(526598)] double GetThickness();
    [DispId(526607)] void SetThickness(double argValue);
    /// <summary>
    /// Orientation travels as a plain int.
    /// </summary>
    [DispId(526588)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetLayerOrientation();
    [DispId(526603)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetLayerOrientation(int argValue);
    /// <summary>
    /// The parent stack returns as an untyped object. GetStackPosition gives this layer's place in
    /// it, and there is no setter for position.
    /// </summary>
    [DispId(526626)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParentStack();
    [DispId(526618)] int GetStackPosition();
  }
}

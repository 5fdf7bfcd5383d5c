/*
 * An electrical layer typed Signal. Its orientation is what the stacks use to pick their top and
 * bottom signal layers, and its component-placement setting notifies only when it changes.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data
{
  internal class SignalLayer : ElectricalLayer
  {
    public SignalLayer()
    {
      LayerType = LayerType.Signal;
    }

    #region ComponentsPlacement
    private LayerComponentsPlacement componentsPlacement;
    public LayerComponentsPlacement ComponentsPlacement
    {
      get => componentsPlacement;
      set
      {
        if (componentsPlacement == value)
          return;
        componentsPlacement = value;
        OnPropertyChanged();
      }
    }
    #endregion

    public LayerOrientation Orientation { get; set; }

    /// <summary>
    /// Copies only name, copper thickness and placement; orientation, layer type and stack
    /// membership keep their current values. Thickness and placement notify only when the copied
    /// value differs.
    /// </summary>
    public void CopyFrom(SignalLayer other)
    {
      Name = other.Name;
      CopperThickness = other.CopperThickness;
      ComponentsPlacement = other.ComponentsPlacement;
    }
  }
}

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// How a sketch profile is extruded: the operation and its extent (a distance, or through all bodies).
  /// </summary>
  public class FusionExtrusionParameters
  {
    private FusionExtrusionParameters(FusionFeatureOperation operation, int distance, bool isThroughAll)
    {
      Operation = operation;
      Distance = distance;
      IsThroughAll = isThroughAll;
    }

    public FusionFeatureOperation Operation { get; }

    public int Distance { get; }

    public bool IsThroughAll { get; }

    /// <summary>
    /// A new body of this thickness.
    /// </summary>
    public static FusionExtrusionParameters SimpleExtrudeFeatureParameters(int thickness) =>
      new FusionExtrusionParameters(FusionFeatureOperation.NewBody, thickness, false);

    /// <summary>
    /// A cut of this depth.
    /// </summary>
    public static FusionExtrusionParameters SimpleCutoutFeatureParameter(int depth) =>
      new FusionExtrusionParameters(FusionFeatureOperation.Cut, depth, false);

    /// <summary>
    /// A cut through all bodies.
    /// </summary>
    public static FusionExtrusionParameters SimpleCutoutFeatureParameterTroughtAll() =>
      new FusionExtrusionParameters(FusionFeatureOperation.Cut, 0, true);
  }
}

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// Converts board coordinates (10000 per mil, as the ECAD platform keeps them) into the host's internal length unit,
  /// the centimetre, and back.
  /// </summary>
  public static class TransformService
  {
    private const double CentimetresPerCoord = 0.00254 / 10000;

    public static double ConvertToInternalUnits(double coord) => coord * CentimetresPerCoord;

    public static int ConvertFromInternalUnits(double centimetres) => (int) System.Math.Round(centimetres / CentimetresPerCoord);
  }
}

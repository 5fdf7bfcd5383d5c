using System.Windows.Media;

namespace Melnotro.Controls.Wpf
{
  /// <summary>
  /// The value a LineEditor edits: colour, thickness and dash pattern, each with the Id of the list
  /// item it came from.
  /// </summary>
  public class LineData
  {
    public Brush Color { get; set; }

    public double Thickness { get; set; }

    public int ThicknessId { get; set; }

    public double[] DashPattern { get; set; }

    public int DashPatternId { get; set; }
  }
}

/*
 * Plain data holders: a list of parts, each with a caption and numeric id, and section data that
 * pairs projection drawing data with its contours.
 */
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
  public class MbaInformation
  {
    public MbaPartInfo[] Parts { get; set; }
  }

  public class MbaPartInfo
  {
    public string Caption { get; set; }
    public int Id { get; set; }
  }

  public class MbaSectionInformation
  {
    public ProjectionDrawingData ProjectionData { get; set; }
    public IEnumerable<DrawingContour> MbaSectionContours { get; set; }
  }
}

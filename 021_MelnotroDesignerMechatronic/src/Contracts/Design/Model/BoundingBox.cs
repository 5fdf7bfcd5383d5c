/*
 * Holds an axis-aligned box as its Min and Max corners, and derives from them a closed outline of
 * its footprint and its height.
 */
namespace Melnotro.Designer.Mechatronic.Design.Model
{
  using Melnotro.Designer.Mechatronic.Contracts;

  /// <summary>
  /// Axis aligned bounding box
  /// </summary>
  public class BoundingBox
  {
    public BoardPoint Min { get; set; }

    public BoardPoint Max { get; set; }

    public PolylineShape Base
    {
      get
      {
        PolylineShape l = new PolylineShape();
        // Builds the footprint at Z 0 and repeats the first corner to close the loop, e.g. Min
        // (0,0) and Max (10,5) give (0,0),(0,5),(10,5),(10,0),(0,0).
        l.Points = new[]
                   {
                     new BoardPoint(this.Min.X, this.Min.Y, 0),
                     new BoardPoint(this.Min.X, this.Max.Y, 0),
                     new BoardPoint(this.Max.X, this.Max.Y, 0),
                     new BoardPoint(this.Max.X, this.Min.Y, 0),
                     new BoardPoint(this.Min.X, this.Min.Y, 0)
                   };

        return l;
      }
    }

    public int Height
    {
      get
      {
        // Min Z 2 and Max Z 7 give 5; nothing orders the corners, so swapped Z values give a
        // negative height.
        return this.Max.Z - this.Min.Z;
      }
    }

    public BoundingBox(int minX, int minY, int minZ, int maxX, int maxY, int maxZ)
    {
      this.Min = new BoardPoint(minX, minY, minZ);
      this.Max = new BoardPoint(maxX, maxY, maxZ);
    }
  }
}

/*
 * Turns a board hole or board cutout into a record that pairs its designator with hole info and
 * hole geometry. For plain holes, the geometry's location and size are passed through
 * SwUnitConverter.PcbToSw, and the rotation through DegreesToRadians. Cutouts get only a Complex
 * shape type and the cutout's shape. UpdateBoardHole runs the plain-hole conversion in reverse,
 * writing the stored geometry back onto a BoardHole.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
  internal class SwHole
  {
    public string Designator { get; set; }

    public SwHoleInfo Info { get; set; }

    public SwHoleGeometry Geometry { get; set; }

    public static SwHole CreateFromBoardHole(BoardHole boardHole)
    {
      return new SwHole
             {
               Designator = boardHole.Designator,
               Info = SwHoleInfo.CreateFromBoardHole(boardHole),
               Geometry = SwHoleGeometry.CreateFromBoardHole(boardHole)
             };
    }

    /// <summary>
    /// Info and geometry are both built from the same cutout, so the designator, info and shape
    /// stay tied to one board object.
    /// </summary>
    public static SwHole CreateFromBoardCutout(BoardCutout cutout)
    {
      return new SwHole
             {
               Designator = cutout.Designator,
               Info = SwHoleInfo.CreateFromBoardCutout(cutout),
               Geometry = SwHoleGeometry.CreateFromBoardCutout(cutout)
             };
    }
  }

  internal class SwHoleGeometry
  {
    public HoleType ShapeType { get; set; }
    public int EntityId { get; set; }
    public double LocationX { get; set; }

    public double LocationY { get; set; }

    public double SizeX { get; set; }

    public double SizeY { get; set; }
    public double RotationRad { get; set; }

    /// <summary>
    /// Only the cutout path sets this; geometry built from a plain hole leaves it null.
    /// </summary>
    public GeometricShape Shape { get; set; }

    public static SwHoleGeometry CreateFromBoardHole(BoardHole boardHole)
    {
      return new SwHoleGeometry
             {
               ShapeType = boardHole.HoleType,
               LocationX = SwUnitConverter.PcbToSw(boardHole.Location.X),
               LocationY = SwUnitConverter.PcbToSw(boardHole.Location.Y),
               SizeX = SwUnitConverter.PcbToSw(boardHole.Size.X),
               SizeY = SwUnitConverter.PcbToSw(boardHole.Size.Y),
               RotationRad = MathUtilities.DegreesToRadians(boardHole.Rotation)
             };
    }

    /// <summary>
    /// Location, size and rotation are left at zero here, so for a Complex geometry only Shape
    /// carries the outline.
    /// </summary>
    public static SwHoleGeometry CreateFromBoardCutout(BoardCutout boardCutout)
    {
      return new SwHoleGeometry
             {
               ShapeType = HoleType.Complex,
               Shape = boardCutout.Shape
             };
    }

    /// <summary>
    /// Each value is converted back with SwUnitConverter.SwToPcb and rotation with
    /// RadiansToDegrees; the Z of both new points is fixed at 0.
    /// </summary>
    public void UpdateBoardHole(BoardHole hole)
    {
      hole.Location = new BoardPoint(SwUnitConverter.SwToPcb(LocationX), SwUnitConverter.SwToPcb(LocationY), 0);
      hole.Diameter = SwUnitConverter.SwToPcb(SizeX);
      hole.Rotation = MathUtilities.RadiansToDegrees(RotationRad);
      hole.Size = new BoardPoint(SwUnitConverter.SwToPcb(SizeX), SwUnitConverter.SwToPcb(SizeY), 0);
      // Diameter ends up equal to the converted SizeX, taken from the freshly built Size.
      hole.Diameter = hole.Size.X;
    }
  }
}

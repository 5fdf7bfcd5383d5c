/*
 * Turns board coordinates into Inventor 2D points and back, optionally applying a 3D Inventor
 * matrix reduced to its 2D part. It also converts transforms between Inventor's Matrix and
 * DoubleMatrix. Unit conversion goes through the measurement service, with Mil as the default
 * unit, and conversions back to board values truncate to int. Methods given an existing Point2d
 * together with a matrix transform that same object in place.
 */
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration
{
  /// <summary>
  /// Converts between board coordinates (passed as Mil by default) and Inventor units, and
  /// between Inventor and DoubleMatrix transforms.
  /// </summary>
  public class TransformService
  {
    private IMeasurementUnitsService measurementUnitsService;
    private Inventor.Application inventorApplication;

    public TransformService(Inventor.Application inventorApp, IMeasurementUnitsService measurmentService)
    {
      measurementUnitsService = measurmentService;

      inventorApplication = inventorApp;
    }

    /// <summary>
    /// x and y are converted from unitType to Inventor units first. The optional matrix is then
    /// applied to the new point in its XY plane.
    /// </summary>
    public Point2d ConvertCoordsToPoint2d(double x, double y, Matrix transformMatrix = null, BoardUnitType unitType = BoardUnitType.Mil)
    {
      var inventorX = measurementUnitsService.ConvertToInventorUnits(x, unitType);
      var inventorY = measurementUnitsService.ConvertToInventorUnits(y, unitType);

      var point2d = inventorApplication.TransientGeometry.CreatePoint2d(inventorX, inventorY);
      if (transformMatrix is not null)
      {
        var matrix = ConvertMatrixToMatrix2d(transformMatrix);
        point2d.TransformBy(matrix);
      }

      return point2d;
    }

    /// <summary>
    /// No unit conversion happens here: x and y come back in Inventor units, after the caller's
    /// point has been moved by the matrix.
    /// </summary>
    public void ConvertPoint2dToCoords(
      Point2d point,
      Matrix transformMatrix,
      out double x,
      out double y)
    {
      if (transformMatrix is not null)
      {
        var matrix2d = this.ConvertMatrixToMatrix2d(transformMatrix);
        point.TransformBy(matrix2d);
      }

      x = point.X;
      y = point.Y;
    }

    /// <summary>
    /// Same steps as ConvertCoordsToPoint2d, reading X and Y from the BoardPoint.
    /// </summary>
    public Point2d ConvertBoardPointToPoint2d(
      BoardPoint pt,
      Matrix transformMatrix = null,
      BoardUnitType unitType = BoardUnitType.Mil)
    {
      var inventorX = measurementUnitsService.ConvertToInventorUnits(pt.X, unitType);
      var inventorY = measurementUnitsService.ConvertToInventorUnits(pt.Y, unitType);

      var point2d = inventorApplication.TransientGeometry.CreatePoint2d(inventorX, inventorY);
      if (transformMatrix is not null)
      {
        var matrix = ConvertMatrixToMatrix2d(transformMatrix);
        point2d.TransformBy(matrix);
      }

      return point2d;
    }

    /// <summary>
    /// HoleData X and Y are used as Inventor values without conversion, then go through
    /// ConvertPoint2dToBoardPoint with the default Mil unit.
    /// </summary>
    public BoardPoint ConvertHoleDataToBoardPoint(HoleData holeData, Matrix transformMatrix)
    {
      var point2d = inventorApplication.TransientGeometry.CreatePoint2d(holeData.X, holeData.Y);
      return ConvertPoint2dToBoardPoint(point2d, transformMatrix);
    }

    /// <summary>
    /// Converts units but applies no matrix.
    /// </summary>
    public Point2d ConvertWindowsPointToPoint2d(System.Windows.Point pt, BoardUnitType unitType = BoardUnitType.Mil)
    {
      var inventorX = measurementUnitsService.ConvertToInventorUnits(pt.X, unitType);
      var inventorY = measurementUnitsService.ConvertToInventorUnits(pt.Y, unitType);

      return inventorApplication.TransientGeometry.CreatePoint2d(inventorX, inventorY);
    }

    /// <summary>
    /// The transform runs before unit conversion, and Z is left at its default.
    /// </summary>
    public BoardPoint ConvertPoint2dToBoardPoint(
      Point2d pt,
      Matrix transformMatrix = null,
      BoardUnitType unitType = BoardUnitType.Mil)
    {
      if (transformMatrix is not null)
      {
        var matrix = ConvertMatrixToMatrix2d(transformMatrix);
        pt.TransformBy(matrix);
      }

      // The cast to int truncates toward zero, so for example 12.9 becomes 12 and -12.9
      // becomes -12.
      var x = (int)measurementUnitsService.ConvertFromInventorUnits(pt.X, unitType);
      var y = (int)measurementUnitsService.ConvertFromInventorUnits(pt.Y, unitType);

      return new BoardPoint(x, y, default);
    }

    /// <summary>
    /// Converts all three coordinates, each truncated as in the 2D version.
    /// </summary>
    public BoardPoint ConvertPointToBoardPoint(Point pt, BoardUnitType unitType = BoardUnitType.Mil)
    {
      var x = (int)measurementUnitsService.ConvertFromInventorUnits(pt.X, unitType);
      var y = (int)measurementUnitsService.ConvertFromInventorUnits(pt.Y, unitType);
      var z = (int)measurementUnitsService.ConvertFromInventorUnits(pt.Z, unitType);

      return new BoardPoint(x, y, z);
    }

    /// <summary>
    /// Truncates toward zero like the point conversions.
    /// </summary>
    public int ConvertInventorToCoord(double value, BoardUnitType unitType = BoardUnitType.Mil) =>
      (int)measurementUnitsService.ConvertFromInventorUnits(value, unitType);

    public double ConvertCoordToInventor(int coord, BoardUnitType unitType = BoardUnitType.Mil) =>
        measurementUnitsService.ConvertToInventorUnits(coord, unitType);

    /// <summary>
    /// Casts the Windows coordinates straight to int without calling the measurement service.
    /// </summary>
    public BoardPoint ConvertWindowsPointToBoardPoint(System.Windows.Point pt, BoardUnitType unitType = BoardUnitType.Mil) =>
      new((int)pt.X, (int)pt.Y, default);

    /// <summary>
    /// Each dm row becomes an Inventor column: dm[r,c] goes to Cell[c+1, r+1], so dm row 3 lands in
    /// column 4, the translation. dm column 3 and Inventor row 4 are not copied; row 4 keeps what
    /// CreateMatrix gives.
    /// </summary>
    public Matrix ConvertDoubleMatrixToInventorMatrix(DoubleMatrix dm)
    {
      var matrix = inventorApplication.TransientGeometry.CreateMatrix();

      matrix.Cell[1, 1] = dm[0, 0];
      matrix.Cell[2, 1] = dm[0, 1];
      matrix.Cell[3, 1] = dm[0, 2];

      matrix.Cell[1, 2] = dm[1, 0];
      matrix.Cell[2, 2] = dm[1, 1];
      matrix.Cell[3, 2] = dm[1, 2];

      matrix.Cell[1, 3] = dm[2, 0];
      matrix.Cell[2, 3] = dm[2, 1];
      matrix.Cell[3, 3] = dm[2, 2];

      matrix.Cell[1, 4] = dm[3, 0];
      matrix.Cell[2, 4] = dm[3, 1];
      matrix.Cell[3, 4] = dm[3, 2];

      return matrix;
    }

    /// <summary>
    /// Reverses ConvertDoubleMatrixToInventorMatrix. The translation is read through
    /// Matrix.Translation, and dm column 3 keeps the values 0, 0, 0, 1 from
    /// DoubleMatrix.Identity(4).
    /// </summary>
    public DoubleMatrix ConvertInventorMatrixToDoubleMatrix(Matrix matrix)
    {
      var dm = DoubleMatrix.Identity(4);

      dm[0, 0] = matrix.Cell[1, 1];
      dm[0, 1] = matrix.Cell[2, 1];
      dm[0, 2] = matrix.Cell[3, 1];

      dm[1, 0] = matrix.Cell[1, 2];
      dm[1, 1] = matrix.Cell[2, 2];
      dm[1, 2] = matrix.Cell[3, 2];

      dm[2, 0] = matrix.Cell[1, 3];
      dm[2, 1] = matrix.Cell[2, 3];
      dm[2, 2] = matrix.Cell[3, 3];

      dm[3, 0] = matrix.Translation.X;
      dm[3, 1] = matrix.Translation.Y;
      dm[3, 2] = matrix.Translation.Z;

      return dm;
    }

    public BodyTransformation ConvertInventorMatrixToTransformation(Matrix matrix) =>
      BodyTransformation.FromTransformationMatrix(this.ConvertInventorMatrixToDoubleMatrix(matrix));

    /// <summary>
    /// Works on transformationMatrix.Copy and converts only row 3, the translation, from Inventor
    /// units to Mil, leaving the rotation part untouched. TranslationPcbToInventor performs the
    /// inverse step.
    /// </summary>
    public DoubleMatrix TranslationInventorToPcb(DoubleMatrix transformationMatrix)
    {
      DoubleMatrix result = transformationMatrix.Copy;
      result[3, 0] = measurementUnitsService.ConvertFromInventorUnits(result[3, 0], BoardUnitType.Mil);
      result[3, 1] = measurementUnitsService.ConvertFromInventorUnits(result[3, 1], BoardUnitType.Mil);
      result[3, 2] = measurementUnitsService.ConvertFromInventorUnits(result[3, 2], BoardUnitType.Mil);

      return result;
    }

    public DoubleMatrix TranslationPcbToInventor(DoubleMatrix transformationMatrix)
    {
      DoubleMatrix result = transformationMatrix.Copy;
      result[3, 0] = measurementUnitsService.ConvertToInventorUnits(result[3, 0], BoardUnitType.Mil);
      result[3, 1] = measurementUnitsService.ConvertToInventorUnits(result[3, 1], BoardUnitType.Mil);
      result[3, 2] = measurementUnitsService.ConvertToInventorUnits(result[3, 2], BoardUnitType.Mil);

      return result;
    }

    /// <summary>
    /// Keeps the upper-left 2x2 block and takes the X and Y translation from column 4, dropping all
    /// Z terms. For example, a source Cell[1,4] of 5 becomes Cell[1,3] = 5.
    /// </summary>
    public Matrix2d ConvertMatrixToMatrix2d(Matrix sourceMatrix)
    {
      var matrix2d = inventorApplication.TransientGeometry.CreateMatrix2d();

      matrix2d.Cell[1, 1] = sourceMatrix.Cell[1, 1];
      matrix2d.Cell[2, 1] = sourceMatrix.Cell[2, 1];

      matrix2d.Cell[1, 2] = sourceMatrix.Cell[1, 2];
      matrix2d.Cell[2, 2] = sourceMatrix.Cell[2, 2];

      matrix2d.Cell[1, 3] = sourceMatrix.Cell[1, 4];
      matrix2d.Cell[2, 3] = sourceMatrix.Cell[2, 4];

      return matrix2d;
    }

    /// <summary>
    /// Moves sourcePoint itself and returns that same object.
    /// </summary>
    public Point2d ApplyTransformationToPoint2d(Point2d sourcePoint, Matrix transformMatrix)
    {
      var transformationMatrix2d = ConvertMatrixToMatrix2d(transformMatrix);
      sourcePoint.TransformBy(transformationMatrix2d);

      return sourcePoint;
    }
  }
}

/*
 * Converts positions and transforms between board units and NX model space, and between NX
 * matrices and DoubleMatrix. Unit scaling goes through the measurement units service. An optional
 * sketch or NXMatrix orientation is applied with the session's MathUtils. The static helpers only
 * copy matrix elements. In the 4x4 form, rotation sits in the upper-left 3x3 and translation in
 * row 3, which ConvertDoubleMatrixToNXCoordSystem and TranslationPcbToNX both read back.
 */
using System;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using LinearAlgebra.Matricies;
using System.ComponentModel.Composition;
using NXOpen;
using Sketch = NXOpen.Sketch;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    [Export]
    public class TransformService
    {
        private IMeasurementUnitsService measurementUnitsService;
        private IDesignChangesPolicy designChangesPolicy;
        private Melnotro.Designer.Mcad.NXAddIn.HostApplication.HostingService hostingService;

        /// <summary>
        /// The orientation is copied element by element into rows 0 to 2, and the position into row
        /// 3. Column 3 stays as it was in the identity, so [3,3] is 1.
        /// </summary>
        public static DoubleMatrix ConvertNXMatrixToDoubleMatrix(NXOpen.Point3d position, NXOpen.Matrix3x3 orientation)
        {
            DoubleMatrix transformationMatrix = DoubleMatrix.Identity(4);

            transformationMatrix[0, 0] = orientation.Xx;
            transformationMatrix[0, 1] = orientation.Xy;
            transformationMatrix[0, 2] = orientation.Xz;
            transformationMatrix[1, 0] = orientation.Yx;
            transformationMatrix[1, 1] = orientation.Yy;
            transformationMatrix[1, 2] = orientation.Yz;
            transformationMatrix[2, 0] = orientation.Zx;
            transformationMatrix[2, 1] = orientation.Zy;
            transformationMatrix[2, 2] = orientation.Zz;
            transformationMatrix[3, 0] = position.X;
            transformationMatrix[3, 1] = position.Y;
            transformationMatrix[3, 2] = position.Z;

            return transformationMatrix;
        }

        /// <summary>
        /// This builds a 3x3 matrix using the same element order as the 4x4 overload, with no
        /// translation.
        /// </summary>
        public static DoubleMatrix ConvertNXMatrixToDoubleMatrix(NXOpen.Matrix3x3 matrix)
        {
            DoubleMatrix matrix4x4 = DoubleMatrix.Identity(3);

            matrix4x4[0, 0] = matrix.Xx;
            matrix4x4[0, 1] = matrix.Xy;
            matrix4x4[0, 2] = matrix.Xz;
            matrix4x4[1, 0] = matrix.Yx;
            matrix4x4[1, 1] = matrix.Yy;
            matrix4x4[1, 2] = matrix.Yz;
            matrix4x4[2, 0] = matrix.Zx;
            matrix4x4[2, 1] = matrix.Zy;
            matrix4x4[2, 2] = matrix.Zz;

            return matrix4x4;
        }

        /// <summary>
        /// Only the upper-left 3x3 is read, so a 4x4 input works too and its translation row is
        /// ignored.
        /// </summary>
        public static NXOpen.Matrix3x3 ConvertDoubleMatrixToNXMatrix(DoubleMatrix dm)
        {
            NXOpen.Matrix3x3 nxMat = new Matrix3x3()
            {
                Xx = dm[0, 0],
                Xy = dm[0, 1],
                Xz = dm[0, 2],
                Yx = dm[1, 0],
                Yy = dm[1, 1],
                Yz = dm[1, 2],
                Zx = dm[2, 0],
                Zy = dm[2, 1],
                Zz = dm[2, 2]
            };

            return nxMat;
        }

        [ImportingConstructor]
        public TransformService(Melnotro.Designer.Mcad.NXAddIn.HostApplication.HostingService hostingService, IMeasurementUnitsService measurmentService, IDesignChangesPolicy designChangesPolicy)
        {
            measurementUnitsService = measurmentService;
            this.designChangesPolicy = designChangesPolicy;
            this.hostingService = hostingService;
        }

        public NXOpen.Point3d ConvertCoordsToPoint3d(
            double coordX,
            double coordY,
            NXOpen.Sketch sketch = null,
            BoardUnitType unitType = BoardUnitType.Coords)
        {
            // Both coordinates are scaled with the given unit type, and Z is always 0.
            var x = measurementUnitsService.ConvertToNXUnits(coordX, unitType);
            var y = measurementUnitsService.ConvertToNXUnits(coordY, unitType);
            var pt = new NXOpen.Point3d(x, y, 0);

            if (sketch != null)
            {
                // Only the sketch's orientation matrix is applied here; the sketch origin is not
                // added.
                return hostingService.McadSession.MathUtils.Multiply(sketch.Orientation.Element, pt);
            }

            return pt;
        }

        public NXOpen.Point3d ConvertBoardPointToPoint3d(
            BoardPoint pt,
            NXOpen.Sketch sketch = null,
            BoardUnitType unitType = BoardUnitType.Coords)
        {
            var x = measurementUnitsService.ConvertToNXUnits(pt.X, unitType);
            var y = measurementUnitsService.ConvertToNXUnits(pt.Y, unitType);
            // A zero board Z with a sketch takes the sketch origin's Z as it is, without unit
            // conversion. Any other Z is converted.
            var z = pt.Z == 0 && sketch != null ? sketch.Origin.Z : measurementUnitsService.ConvertToNXUnits(pt.Z, unitType);

            var ptVector = new NXOpen.Point3d(x, y, z);

            if (sketch != null)
            {
                return hostingService.McadSession.MathUtils.Multiply(sketch.Orientation.Element, ptVector);
            }

            return ptVector;
        }

        public NXOpen.CoordinateSystem ConvertDoubleMatrixToNXCoordSystem(DoubleMatrix dm)
        {
            // The translation comes from row 3, and the rotation from the extension ToNxMatrix.
            var translationVector = new NXOpen.Point3d(dm[3, 0], dm[3, 1], dm[3, 2]);
            var rotationMatrix = dm.ToNxMatrix();
            // The coordinate system is created in the current work part and made visible.
            var coord = hostingService.McadSession.Parts.Work.CoordinateSystems.CreateCoordinateSystem(translationVector, rotationMatrix, true);
            coord.SetVisibility(NXOpen.SmartObject.VisibilityOption.Visible);

            return coord;
        }

        /// <summary>
        /// Converts only the translation row from board coordinates to NX units and leaves the rotation
        /// untouched. The input matrix is copied, so the caller's matrix is not changed.
        /// </summary>
        public DoubleMatrix TranslationPcbToNX(DoubleMatrix transformationMatrix)
        {
            DoubleMatrix outputTransformationMatrix = transformationMatrix.Copy;
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, before
            // conversion. For example, 12.6 coords becomes 13 coords, and 12.5 becomes 12.
            outputTransformationMatrix[3, 0] = measurementUnitsService.ConvertToNXUnits(Convert.ToInt32(outputTransformationMatrix[3, 0]), BoardUnitType.Coords);
            outputTransformationMatrix[3, 1] = measurementUnitsService.ConvertToNXUnits(Convert.ToInt32(outputTransformationMatrix[3, 1]), BoardUnitType.Coords);
            outputTransformationMatrix[3, 2] = measurementUnitsService.ConvertToNXUnits(Convert.ToInt32(outputTransformationMatrix[3, 2]), BoardUnitType.Coords);

            return outputTransformationMatrix;
        }

        public BoardPoint ConvertPoint3dToBoardPoint(
            NXOpen.Point3d pt,
            NXOpen.NXMatrix transformMatrix = null,
            BoardUnitType unitType = BoardUnitType.Coords)
        {
            if (transformMatrix != null)
            {
                // The optional matrix is applied before unit conversion.
                pt = hostingService.McadSession.MathUtils.Multiply(transformMatrix.Element, pt);
            }

            // The casts truncate toward zero, so 12.9 becomes 12 and -12.9 becomes -12. The Z
            // value is dropped and returned as 0.
            var x = (int)measurementUnitsService.ConvertFromNXUnits(pt.X, unitType);
            var y = (int)measurementUnitsService.ConvertFromNXUnits(pt.Y, unitType);

            return new BoardPoint(x, y, 0);
        }

        public int ConvertValueToCoord(double val)
        {
            // Truncates toward zero, so any fractional coord is lost.
            return (int)measurementUnitsService.ConvertFromNXUnits(val, BoardUnitType.Coords);
        }

        public double ConvertCoordToValue(int val)
        {
            // The whole coord count is scaled into NX units with the Coords unit type.
            return measurementUnitsService.ConvertToNXUnits(val, BoardUnitType.Coords);
        }
    }
}

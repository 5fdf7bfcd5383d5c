/*
 * Moves an NX assembly component so that it ends up at a target placement given as a 4x4 matrix.
 * It does this by computing the transform from the component's current coordinate system to the
 * target one and passing that delta to the component's Move.
 */
using LinearAlgebra.Matricies;
using NXOpen;
using NXOpen.UF;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;

namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{

    public static class TransformationUtils
    {
        /// <summary>
        /// Converts the target matrix to an NX coordinate system, then builds the 4x4 transform
        /// that maps the current origin and axes onto the target ones. Its translation and rotation
        /// are extracted and passed to Move together with the host session.
        /// </summary>
        public static void ApplyPositionToPhysicalComponent(this NXOpen.Assemblies.Component component, DoubleMatrix newPosition, NXCollaboration.TransformService transformService, HostingService hostingService)
        {
            component.GetPosition(out var existingOrigin, out var existingOrientation);
            // from 4x4 matrix
            var newCoordSystem = transformService.ConvertDoubleMatrixToNXCoordSystem(newPosition);


            var session = UFSession.GetUFSession();
            double[] ro = { existingOrigin.X, existingOrigin.Y, existingOrigin.Z };
            double[] rx = { existingOrientation.Xx, existingOrientation.Xy, existingOrientation.Xz };
            double[] ry = { existingOrientation.Yx, existingOrientation.Yy, existingOrientation.Yz };

            double[] ro1 = { newCoordSystem.Origin.X, newCoordSystem.Origin.Y, newCoordSystem.Origin.Z };
            double[] rx1 = { newCoordSystem.Orientation.Element.Xx, newCoordSystem.Orientation.Element.Xy, newCoordSystem.Orientation.Element.Xz };
            double[] ry1 = { newCoordSystem.Orientation.Element.Yx, newCoordSystem.Orientation.Element.Yy, newCoordSystem.Orientation.Element.Yz };

            double[] transfMtx = new double[16];
            // CsysToCsys takes each coordinate system as an origin plus X and Y axis vectors, so
            // the Z axes are not passed.
            session.Mtx4.CsysToCsys(ro, rx, ry, ro1, rx1, ry1, transfMtx);
            double[] rotationValues = new double[9];
            session.Mtx4.AskRotation(transfMtx, rotationValues);
            double[] translationValues = new double[3];
            session.Mtx4.AskTranslation(transfMtx, translationValues);

            var newOrigin = new Vector3d(translationValues[0], translationValues[1], translationValues[2]);
            // The nine rotation values are copied in order into Xx through Zz, three values per
            // axis row.
            var newOrientation = new Matrix3x3()
            {
                Xx = rotationValues[0],
                Xy = rotationValues[1],
                Xz = rotationValues[2],
                Yx = rotationValues[3],
                Yy = rotationValues[4],
                Yz = rotationValues[5],
                Zx = rotationValues[6],
                Zy = rotationValues[7],
                Zz = rotationValues[8]
            };
            component.Move(newOrigin, newOrientation, hostingService.McadSession);
        }
    }
}

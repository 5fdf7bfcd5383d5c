/*
 * Creates, moves and refills NX sketches. Both builder methods follow one pattern: create a
 * builder and a temporary plane with normal +Z, commit, then destroy both in finally so they are
 * released whether or not the commit throws. ApplyShape replaces a sketch's geometry with a shape
 * drawn by the converter, between activation and deactivation.
 */
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mechatronic.Contracts;
using static Melnotro.Designer.Mcad.NXAddIn.MechatronicAddIn;
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    public static class SketchUtils
    {
        public static Sketch CreateEmptySketchOnPart(Part part)
        {
            var builder = part.Sketches.CreateSketchInPlaceBuilder2(null);

            var origin = new Point3d(0, 0, 0);
            var normal = new Vector3d(0, 0, 1);
            var plane = part.Planes.CreatePlane(origin, normal, SmartObject.UpdateOption.WithinModeling);

            builder.PlaneReference = plane;

            // Stays null if Commit throws, so a failed commit is logged and the method returns
            // null instead of throwing.
            NXObject ss = null;
            try
            {
                ss = builder.Commit();
            }
            catch (NXOpen.NXException ex)
            {
                ErrorHandlingService.LogError($"Can't create sketch on '{part.Name}'. Message: {ex.Message}; ErrorCode: {ex.ErrorCode}", ex);
            }
            finally
            {
                builder.Destroy();
                plane.DestroyPlane();
            }
            return (Sketch)ss;
        }

        public static bool ModifySketchPositionZ(Sketch sketch, double z)
        {
            Part prt = sketch.OwningPart as Part;
            var builder = prt.Sketches.CreateSketchInPlaceBuilder2(sketch);

            // Only the origin's Z is set; X and Y stay 0, so the sketch plane moves along the Z
            // axis, e.g. z = 5 puts it at (0, 0, 5).
            var origin = new Point3d(0, 0, z);
            var normal = new Vector3d(0, 0, 1);
            var plane = prt.Planes.CreatePlane(origin, normal, SmartObject.UpdateOption.WithinModeling);

            builder.PlaneReference = plane;

            try
            {
                builder.Commit();
            }
            catch (NXOpen.NXException ex)
            {
                // A failure is logged and reported as false rather than rethrown.
                ErrorHandlingService.Logger.Error(
                    $"Can't create sketch on '{prt.Name}'. Message: {ex.Message}; ErrorCode: {ex.ErrorCode}", ex);
                return false;
            }
            finally
            {
                builder.Destroy();
                plane.DestroyPlane();
            }
            return true;
        }

        public static void ApplyShape(Sketch sketch, MelnotroToNXShapeConverter shapeConverter, GeometricShape shape, bool fixSilently = false)
        {
            // A null sketch, such as the one CreateEmptySketchOnPart returns after a failed
            // commit, is ignored.
            if (sketch == null)
            {
                return;
            }

            sketch.Activate(Sketch.ViewReorient.False);

            var objs = sketch.GetAllGeometry();
            sketch.DeleteObjects(objs);

            shapeConverter.CreateSketchFromShape(shape, ref sketch, fixSilently);

            sketch.Update();
            sketch.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.Model);
        }
    }
}

/*
 * Finds the point on a face for a reference point along with its surface parameters, then scales u
 * and v into the face's parameter range, so a u of 5 in a range of 0 to 10 gives 0.5.
 */
using NXOpen;
using NXOpen.UF;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    public static class FaceUtils
    {
        public static (Point3d uvPoint, double u, double v) GetFaceParams(this Face face, Point3d refPoint)
        {
            double[] rpos = new double[] { refPoint.X, refPoint.Y, refPoint.Z };
            double[] uvint = new double[2];
            double[] uvevl = new double[3];
            UFSession session = UFSession.GetUFSession();
            session.Modl.AskFaceParm2(face.Tag, rpos, uvint, uvevl);
            double[] uvRage = new double[4];
            session.Modl.AskFaceUvMinmax(face.Tag, uvRage);
            double u = (uvint[0] - uvRage[0]) / (uvRage[1] - uvRage[0]);
            double v = (uvint[1] - uvRage[2]) / (uvRage[3] - uvRage[2]);
            return (new Point3d(uvevl[0], uvevl[1], uvevl[2]), u, v);
        }
    }
}

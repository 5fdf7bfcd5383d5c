/*
 * Adapts strongly typed arguments to the wrapper interface's untyped members. Lists and documents
 * are widened to object before each call, and the untyped spline result is narrowed back with as,
 * so a result that is not an ISpline arrives as null. Out parameters are forwarded directly, and
 * the int results of the create and transfer calls are returned unchanged.
 */
using PCB;

namespace PCB
{
    public static class IOccWrapperHelper
    {
        public static ISpline CreateSpline(this IOccWrapper occwrapperIntf, int argdimension, bool argrational, int argdegree, IPointList argControlPoints, IDoubleList argweights, IDoubleList argKnots, ICardinalList argknot_multiplicity)
        {
            object argControlPointsAsIntf = (object)argControlPoints;
            object argweightsAsIntf = (object)argweights;
            object argKnotsAsIntf = (object)argKnots;
            object argknot_multiplicityAsIntf = (object)argknot_multiplicity;
            // The control points, weights, knots and multiplicities are passed in that order after
            // the dimension, rational flag and degree; this helper checks none of their sizes
            // against one another.
            return occwrapperIntf.Internal_CreateSpline(argdimension, argrational, argdegree, argControlPointsAsIntf, argweightsAsIntf, argKnotsAsIntf, argknot_multiplicityAsIntf) as ISpline;
        }
        public static int CreateShapeTool(this IOccWrapper occwrapperIntf, out IPCB3D_ShapeTool argpShapeTool)
        {
            return occwrapperIntf.CreateShapeTool(out argpShapeTool);
        }

        public static int CreateOccDocument(this IOccWrapper occwrapperIntf, out IOCCDocument argpResultDocument)
        {
            return occwrapperIntf.CreateOccDocument(out argpResultDocument);
        }

        public static int Transfer(this IOccWrapper occwrapperIntf, IOCCDocument argoccDocument)
        {
            object argoccDocumentAsIntf = (object)argoccDocument;
            return occwrapperIntf.Transfer(argoccDocumentAsIntf);
        }

        public static int CreateGeomTool(this IOccWrapper occwrapperIntf, out IPCB3D_GeomTool argpGeomTool)
        {
            return occwrapperIntf.CreateGeomTool(out argpGeomTool);
        }
    }
}

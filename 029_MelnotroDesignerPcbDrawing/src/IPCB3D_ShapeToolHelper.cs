/*
 * Extension methods over IPCB3D_ShapeTool that return the result of each out-parameter call. They
 * cover boolean operations, copying, compound creation, loading from file, projection,
 * transformation, half-space creation, and conversion of a general shape to an edge, face or
 * vertex. CreateShapeExplorer and ToEdge are the pair WireShapeHelper uses to walk and tessellate
 * a wire's edges.
 */
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IPCB3D_ShapeToolHelper
    {
        /// <summary>
        /// Unlike the other members, this returns nothing; the effect of the call is left entirely
        /// to the tool.
        /// </summary>
        public static void AddShape(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape mainShape, IPCB3D_Shape subShape)
        {
            shapeTool.AddShape(mainShape, subShape);
        }

        public static IPCB3D_Shape BoolShape_Common(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape firstShape, IPCB3D_Shape secondShape)
        {
            // Common, Cut and Fuse share one pattern and keep the argument order firstShape then
            // secondShape. The order matters for Cut, since a cut is not symmetric.
            IPCB3D_Shape result = null;
            shapeTool.BoolShape_Common(firstShape, secondShape, out result);
            return result;
        }

        public static IPCB3D_Shape BoolShape_Cut(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape firstShape, IPCB3D_Shape secondShape)
        {
            IPCB3D_Shape result = null;
            shapeTool.BoolShape_Cut(firstShape, secondShape, out result);
            return result;
        }

        public static IPCB3D_Shape BoolShape_Fuse(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape firstShape, IPCB3D_Shape secondShape)
        {
            IPCB3D_Shape result = null;
            shapeTool.BoolShape_Fuse(firstShape, secondShape, out result);
            return result;
        }

        public static IPCB3D_Shape CreateCompound(this IPCB3D_ShapeTool shapeTool)
        {
            IPCB3D_Shape compoundShape = null;
            shapeTool.CreateCompound(out compoundShape);
            return compoundShape;
        }

        public static IPCB3D_ShapeExplorer CreateShapeExplorer(this IPCB3D_ShapeTool shapeTool)
        {
            IPCB3D_ShapeExplorer shapeExplorer;
            shapeTool.CreateShapeExplorer(out shapeExplorer);
            return shapeExplorer;
        }

        public static IPCB3D_Shape LoadShapeFromFile(this IPCB3D_ShapeTool shapeTool, string shapeFile)
        {
            IPCB3D_Shape shape;
            shapeTool.LoadShapeFromFile(shapeFile, out shape);
            return shape;
        }

        public static IPCB3D_Shape MakeCopy(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape sourceShape)
        {
            IPCB3D_Shape targetShape;
            shapeTool.MakeCopy(sourceShape, out targetShape);
            return targetShape;
        }

        public static IPCB3D_Shape ProjectShape(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape shape, bool pers, double focus, double dx, double dy, double dz, double xAt, double yAt, double zAt, double xUp, double yUp, double zUP, bool usePoly)
        {
            IPCB3D_Shape projectedShape;
            // All thirteen inputs go through in the same order: shape, then pers and focus, then
            // the dx, dy, dz triple, the xAt, yAt, zAt triple, the xUp, yUp, zUP triple, and
            // finally usePoly.
            shapeTool.ProjectShape(shape, pers, focus, dx, dy, dz, xAt, yAt, zAt, xUp, yUp, zUP, usePoly, out projectedShape);
            return projectedShape;
        }

        public static IPCB3D_Edge ToEdge(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape shape)
        {
            IPCB3D_Edge edge;
            // ToEdge, ToFace and ToVertex take a general shape. WireShapeHelper calls ToEdge only
            // on sub-shapes found by an explorer initialised for Shape_EDGE, so the type already
            // matches.
            shapeTool.ToEdge(shape, out edge);
            return edge;
        }

        public static IPCB3D_Face ToFace(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape shape)
        {
            IPCB3D_Face face;
            shapeTool.ToFace(shape, out face);
            return face;
        }

        public static IPCB3D_Vertex ToVertex(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape shape)
        {
            IPCB3D_Vertex vertex;
            shapeTool.ToVertex(shape, out vertex);
            return vertex;
        }

        public static IPCB3D_Shape TransformShape(this IPCB3D_ShapeTool shapeTool, IPCB3D_Shape shape, IPCB3D_Transformation trsf)
        {
            IPCB3D_Shape res = null;
            // The transformation can come from IOccWrapper.CreateTransformation and be configured
            // with the MirrorByPlane and Rotate extensions.
            shapeTool.TransformShape(shape, trsf, out res);
            return res;
        }

        public static IPCB3D_Shape CreateHalfSpace(this IPCB3D_ShapeTool shapeTool, GeomPlane plane)
        {
            IPCB3D_Shape halfSpace;
            shapeTool.CreateHalfSpace(plane, out halfSpace);
            return halfSpace;
        }
    }
}

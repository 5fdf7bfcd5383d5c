/*
 * Extension methods that let IPCB3D_ShapeTool, IOCCDocument and IPCB3D_GeomTool be called with
 * typed 3D shapes, transformations and planes. Input shapes and transformations are upcast to
 * object, planes are assigned to IGeomPlane, and out shapes, faces, edges, vertices and label
 * lists pass straight through to the interface members. Every method returns the int result of its
 * interface member unchanged. Only MinDistance post-processes its outputs, rewrapping its two
 * points as GeomPoint3D.
 */
namespace PCB;
using Melnotro;
using DXP;
using EDP;

/// <summary>
/// Typed shape operations on IPCB3D_ShapeTool; inputs are converted, outputs arrive through out
/// parameters.
/// </summary>
public static class IPCB3D_ShapeToolHelper
{
    /// <summary>
    /// The out explorer is passed through directly, so whatever the interface member assigns
    /// reaches the caller without the as narrowing used by the 2D getters.
    /// </summary>
    public static int CreateShapeExplorer(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, out IPCB3D_ShapeExplorer argpShapeExplorer)
    {
        return pcb3d_shapetoolIntf.CreateShapeExplorer(out argpShapeExplorer);
    }
    public static int LoadShapeFromFile(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, string argshapeFile, out IPCB3D_Shape argpResultShape)
    {
        return pcb3d_shapetoolIntf.LoadShapeFromFile(argshapeFile, out argpResultShape);
    }
    /// <summary>
    /// The source shape goes in as object and the copy comes back through the out parameter.
    /// </summary>
    public static int MakeCopy(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argsourceShape, out IPCB3D_Shape argpResultShape)
    {
        object i = (object)argsourceShape;
        return pcb3d_shapetoolIntf.MakeCopy(i, out argpResultShape);
    }
    /// <summary>
    /// Both the shape and the transformation are passed as object; the transformed shape is
    /// returned through out.
    /// </summary>
    public static int TransformShape(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argshape, IPCB3D_Transformation argtrsf, out IPCB3D_Shape argpResultShape)
    {
        object i = (object)argshape;
        object j = (object)argtrsf;
        return pcb3d_shapetoolIntf.TransformShape(i, j, out argpResultShape);
    }
    /// <summary>
    /// Each returned point is kept if it is already a GeomPoint3D and otherwise wrapped in a new
    /// one, so both out points are GeomPoint3D instances; the distance out parameter goes straight
    /// to the caller.
    /// </summary>
    public static int MinDistance(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argfirstShape, IPCB3D_Shape argsecondShape, out GeomPoint3D argpntOnFirstShape, out GeomPoint3D argpntOnSecondShape, out double argminDist)
    {
        object i = (object)argfirstShape;
        object j = (object)argsecondShape;
        // These starting points are replaced, because an out argument must be assigned by the
        // called member before it returns.
        IGeomPoint3D q = new GeomPoint3D();
        IGeomPoint3D r = new GeomPoint3D();
        int s = pcb3d_shapetoolIntf.MinDistance(i, j, out q, out r, out argminDist);
        if (!(q is GeomPoint3D))
        {
            q = new GeomPoint3D(q);
        }

        argpntOnFirstShape = (GeomPoint3D)q;
        if (!(r is GeomPoint3D))
        {
            r = new GeomPoint3D(r);
        }

        argpntOnSecondShape = (GeomPoint3D)r;
        return s;
    }
    /// <summary>
    /// The shape is passed as object and the file path is forwarded unchanged.
    /// </summary>
    public static int SaveShapeToFile(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argshape, string argshapeFile)
    {
        object i = (object)argshape;
        return pcb3d_shapetoolIntf.SaveShapeToFile(i, argshapeFile);
    }
    /// <summary>
    /// Only the shape is converted; the perspective flag, focus, the nine dx to zUP components and
    /// the polygon flag reach the interface member unchanged and in the same order.
    /// </summary>
    public static int ProjectShape(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argshape, bool argpers, double argfocus, double argdx, double argdy, double argdz, double argxAt, double argyAt, double argzAt, double argxUp, double argyUp, double argzUP, bool argusePoly, out IPCB3D_Shape argpResultShape)
    {
        object i = (object)argshape;
        return pcb3d_shapetoolIntf.ProjectShape(i, argpers, argfocus, argdx, argdy, argdz, argxAt, argyAt, argzAt, argxUp, argyUp, argzUP, argusePoly, out argpResultShape);
    }
    public static int CreateCompound(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, out IPCB3D_Shape argpResultShape)
    {
        return pcb3d_shapetoolIntf.CreateCompound(out argpResultShape);
    }
    /// <summary>
    /// The main and sub shapes are passed as object in that order.
    /// </summary>
    public static int AddShape(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argmainShape, IPCB3D_Shape argsubShape)
    {
        object i = (object)argmainShape;
        object j = (object)argsubShape;
        return pcb3d_shapetoolIntf.AddShape(i, j);
    }
    /// <summary>
    /// The first and second shapes keep their order when passed as object, and the same holds for
    /// Cut and Common below.
    /// </summary>
    public static int BoolShape_Fuse(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argfirstShape, IPCB3D_Shape argsecondShape, out IPCB3D_Shape argpResultShape)
    {
        object i = (object)argfirstShape;
        object j = (object)argsecondShape;
        return pcb3d_shapetoolIntf.BoolShape_Fuse(i, j, out argpResultShape);
    }
    public static int BoolShape_Cut(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argfirstShape, IPCB3D_Shape argsecondShape, out IPCB3D_Shape argpResultShape)
    {
        object i = (object)argfirstShape;
        object j = (object)argsecondShape;
        return pcb3d_shapetoolIntf.BoolShape_Cut(i, j, out argpResultShape);
    }
    public static int BoolShape_Common(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argfirstShape, IPCB3D_Shape argsecondShape, out IPCB3D_Shape argpResultShape)
    {
        object i = (object)argfirstShape;
        object j = (object)argsecondShape;
        return pcb3d_shapetoolIntf.BoolShape_Common(i, j, out argpResultShape);
    }
    /// <summary>
    /// All seven out values, from the void flag to the axis limits, are written directly by the
    /// interface member.
    /// </summary>
    public static int GetBoundBox(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argshape, out bool argpIsVoid, out double argxMin, out double argyMin, out double argzMin, out double argxMax, out double argyMax, out double argzMax)
    {
        object i = (object)argshape;
        return pcb3d_shapetoolIntf.GetBoundBox(i, out argpIsVoid, out argxMin, out argyMin, out argzMin, out argxMax, out argyMax, out argzMax);
    }
    /// <summary>
    /// The shape goes in as object and the face is returned through out; ToEdge and ToVertex follow
    /// the same pattern.
    /// </summary>
    public static int ToFace(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argshape, out IPCB3D_Face argpResult)
    {
        object i = (object)argshape;
        return pcb3d_shapetoolIntf.ToFace(i, out argpResult);
    }
    public static int ToEdge(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argshape, out IPCB3D_Edge argpResult)
    {
        object i = (object)argshape;
        return pcb3d_shapetoolIntf.ToEdge(i, out argpResult);
    }
    public static int ToVertex(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, IPCB3D_Shape argshape, out IPCB3D_Vertex argpResult)
    {
        object i = (object)argshape;
        return pcb3d_shapetoolIntf.ToVertex(i, out argpResult);
    }
    /// <summary>
    /// The plane is assigned to IGeomPlane before forwarding.
    /// </summary>
    public static int CreateHalfSpace(this IPCB3D_ShapeTool pcb3d_shapetoolIntf, GeomPlane argplane, out IPCB3D_Shape argpResultShape)
    {
        IGeomPlane i = argplane;
        return pcb3d_shapetoolIntf.CreateHalfSpace(i, out argpResultShape);
    }
}
/// <summary>
/// Shape and label list lookups on an IOCCDocument, each forwarding its out result unchanged.
/// </summary>
public static class IOCCDocumentHelper
{
    public static int GetShape(this IOCCDocument occdocumentIntf, out IPCB3D_Shape argpResultShape)
    {
        return occdocumentIntf.GetShape(out argpResultShape);
    }
    /// <summary>
    /// The label string is forwarded as is; GetShapeByLabelName below differs only in taking a
    /// label name.
    /// </summary>
    public static int GetShapeByLabel(this IOCCDocument occdocumentIntf, string arglabel_, out IPCB3D_Shape argpResultShape)
    {
        return occdocumentIntf.GetShapeByLabel(arglabel_, out argpResultShape);
    }
    public static int GetShapeByLabelName(this IOCCDocument occdocumentIntf, string arglabelName, out IPCB3D_Shape argpResultShape)
    {
        return occdocumentIntf.GetShapeByLabelName(arglabelName, out argpResultShape);
    }
    public static int GetFreeShapeLabels(this IOCCDocument occdocumentIntf, out IPCB3D_StringList argpResultLabelList)
    {
        return occdocumentIntf.GetFreeShapeLabels(out argpResultLabelList);
    }
    public static int GetTopLevelShapeLabels(this IOCCDocument occdocumentIntf, out IPCB3D_StringList argpResutlLabelList)
    {
        return occdocumentIntf.GetTopLevelShapeLabels(out argpResutlLabelList);
    }
}
public static class IPCB3D_GeomToolHelper
{
    /// <summary>
    /// Both planes are passed as IGeomPlane with the tolerances unchanged; the coplanarity answer
    /// arrives through argpResult, separately from the int return value.
    /// </summary>
    public static int IsCoplanar(this IPCB3D_GeomTool pcb3d_geomtoolIntf, GeomPlane argfirstPlane, GeomPlane argsecondPlane, double arglinearTolerance, double argngularTolerance, out bool argpResult)
    {
        IGeomPlane i = argfirstPlane;
        IGeomPlane j = argsecondPlane;
        return pcb3d_geomtoolIntf.IsCoplanar(i, j, arglinearTolerance, argngularTolerance, out argpResult);
    }
}

/*
 * Shape toolbox obtained from IOccWrapper.CreateShapeTool. It creates explorers, loads and saves
 * shapes as files, and copies and transforms shapes. It measures distance and bounding boxes,
 * projects shapes, and runs boolean fuse, cut and common. It also builds compounds and
 * half-spaces, and converts a generic shape to a face, edge or vertex. Inputs are untyped object,
 * results come back through out parameters typed as IPCB3D_Shape or a more specific interface, and
 * each call returns an int.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB3D_ShapeTool
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514463)]
        int CreateShapeExplorer(out IPCB3D_ShapeExplorer argpShapeExplorer);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514464)]
        int LoadShapeFromFile(string argshapeFile, out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514465)]
        int MakeCopy(object argsourceShape, out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514466)]
        int TransformShape(object argshape, object argtrsf, out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514467)]
        int MinDistance(object argfirstShape, object argsecondShape, out IGeomPoint3D argpntOnFirstShape, out IGeomPoint3D argpntOnSecondShape, out double argminDist);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514468)]
        int SaveShapeToFile(object argshape, string argshapeFile);

        /// <summary>
        /// Projects a shape using a perspective flag and focus, a direction (dx, dy, dz), a target
        /// point (At), an up vector and a usePoly flag. The result comes back as a new
        /// IPCB3D_Shape.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520158)]
        int ProjectShape(object argshape, bool argpers, double argfocus, double argdx, double argdy, double argdz, double argxAt, double argyAt, double argzAt, double argxUp, double argyUp, double argzUP, bool argusePoly, out IPCB3D_Shape argpResultShape);

        /// <summary>
        /// Makes an empty compound. Sub-shapes are then attached with AddShape, passing the
        /// compound as argmainShape.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520159)]
        int CreateCompound(out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520160)]
        int AddShape(object argmainShape, object argsubShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520161)]
        int BoolShape_Fuse(object argfirstShape, object argsecondShape, out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520162)]
        int BoolShape_Cut(object argfirstShape, object argsecondShape, out IPCB3D_Shape argpResultShape);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520163)]
        int BoolShape_Common(object argfirstShape, object argsecondShape, out IPCB3D_Shape argpResultShape);

        /// <summary>
        /// Reports a void flag alongside the six min and max extents of the box around the shape.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520164)]
        int GetBoundBox(object argshape, out bool argpIsVoid, out double argxMin, out double argyMin, out double argzMin, out double argxMax, out double argyMax, out double argzMax);

        /// <summary>
        /// ToFace, ToEdge and ToVertex convert a generic shape into a typed face, edge or vertex
        /// interface.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520165)]
        int ToFace(object argshape, out IPCB3D_Face argpResult);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520166)]
        int ToEdge(object argshape, out IPCB3D_Edge argpResult);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520167)]
        int ToVertex(object argshape, out IPCB3D_Vertex argpResult);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520193)]
        int CreateHalfSpace(IGeomPlane argplane, out IPCB3D_Shape argpResultShape);
    }
}

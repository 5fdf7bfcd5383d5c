/*
 * Entry point for building and exporting 3D models through IDispatch. Create* factories hand back
 * raw COM objects marshalled as IUnknown, such as transformations, colours, outlines and primitive
 * shapes. Those objects are passed back as the untyped object arguments of Add* and
 * GenerateStepModelFor* calls. Add* and NewAssembly report an int through argpIndex, and later
 * calls take int shape or assembly indices. NewDocument and CloseDocument bracket the document
 * these calls work on, and ExportToStep writes it out. It also hands out helper tools and
 * IOCCDocument instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IOccWrapper
    {
        /// <summary>
        /// Returns an int and reports the added model's index through argpIndex. The transformation
        /// is passed as untyped object, typically one made by CreateTransformation.
        /// </summary>
        [DispId(506212)]
        int AddStepModel(string argModelKey, string argStepFilename, object argpTransformation, out int argpIndex);

        [DispId(506213)]
        int AddIgesModel(string argModelKey, string argIgesFilename, object argpTransformation, out int argpIndex);

        [DispId(506214)]
        int NewDocument(bool argcreateTopLabel);

        [DispId(506215)]
        int CloseDocument();

        /// <summary>
        /// The colour is an untyped object, and argisLast is declared as double, not bool.
        /// </summary>
        [DispId(506216)]
        int AddTrack(double argx1, double argy1, double argx2, double argy2, double argw, double argh, double argzPosition, object argpColor, double argisLast);

        [DispId(506217)]
        void ExportToStep(string argfilename);

        [DispId(506218)]
        int AddMetaCompound(object argpIPCB3D_MetaCompound, object argpIPCB3D_Transformation, string argname, out int argpIndex);

        [DispId(506219)]
        int AddInstance(int argParentShapeIndex, int argInstanceShapeIndex, object argpIPCB3D_Transformation, out bool argpSuccess);

        [DispId(506220)]
        int NewAssembly(string argname, out int argpIndex);

        [DispId(506221)]
        int IsAssembly(int argShapeIndex, out bool argpSuccess);

        [DispId(506222)]
        void GenerateStepModelForCylinder(object argpCylinder, object argpTransformation, object argpColor, string argStepFilename);

        [DispId(506223)]
        void GenerateStepModelForSphere(object argpSphere, object argpTransformation, object argpColor, string argStepFilename);

        [DispId(506224)]
        void GenerateStepModelForExtruded(object argpExtruded, object argpTransformation, object argpColor, string argStepFilename);

        /// <summary>
        /// [Out] plus MarshalAs(IUnknown) gives the caller a bare COM object, which must be cast to
        /// the interface it needs before use.
        /// </summary>
        [DispId(506225)]
        int CreateModelTriangulation([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpModelTriangulation);

        [DispId(506226)]
        int CreateExtrudedShape([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpExtrudedShape);

        [DispId(506227)]
        int CreateOutline([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpOutline);

        [DispId(506228)]
        int CreateColour([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpColour);

        [DispId(506229)]
        int CreateTransformation([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpTransformation);

        [DispId(506230)]
        int CreateMetaCompound([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpMetaCompound);

        [DispId(506231)]
        int CreateCylinderShape([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpCylinderShape);

        [DispId(506232)]
        int CreateSphereShape([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpSphereShape);

        [DispId(506233)]
        int CreateShapeCollection([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpShapeCollection);

        [DispId(506234)]
        int CreatePlanarPolygon([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpPlanarPolygon);

        [DispId(506235)]
        int CreateAssemblyQuery([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpAssemblyQuery);

        /// <summary>
        /// The only member here that returns its result directly as object instead of an int status
        /// with an out parameter. Control points, weights and knots are all passed as untyped
        /// object.
        /// </summary>
        [DispId(506236)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateSpline(int argdimension, bool argrational, int argdegree, object argControlPoints, object argweights, object argKnots, object argknot_multiplicity);

        /// <summary>
        /// The assembly index parameter is spelled argssemblyShapeIndex. Keep that spelling, since
        /// only the DispId binds the call.
        /// </summary>
        [DispId(506237)]
        int AddStepModelToAssembly(int argssemblyShapeIndex, string argModelKey, string argStepFilename, object argpTransformation, out int argpIndex);

        [DispId(506238)]
        int AddAssemblyToMainLabel(int argssemblyIndex);

        [DispId(510160)]
        int CreateTransformedExtrudedShape([MarshalAs(UnmanagedType.IUnknown)][Out] out object argpExtrudedShape);

        [DispId(510879)]
        int AddModelToAssembly(int argssemblyShapeIndex, string argModelKey, string argModelFilename, object argpTransformation, object argpOverideColor, out int argpIndex);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514469)]
        int CreateShapeTool(out IPCB3D_ShapeTool argpShapeTool);

        /// <summary>
        /// Produces an IOCCDocument. Transfer takes a document as an untyped object argument.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520182)]
        int CreateOccDocument(out IOCCDocument argpResultDocument);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520183)]
        int Transfer(object argoccDocument);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520184)]
        int CreateGeomTool(out IPCB3D_GeomTool argpGeomTool);
    }
}

/*
 * Declares the part of the SolidWorks COM object model used here: four event handler delegates and
 * two interfaces, one for model documents and one for sketch segments. Each declaration carries
 * TypeIdentifier, so the runtime treats it as the same type as any other declaration with the same
 * identity. Each member reaches the host through its DispId and MarshalAs settings, so those
 * attributes must be kept exactly as written.
 */
namespace SolidWorks.Interop.sldworks
{
    #region Delegates

    /// <summary>
    /// All four delegates share the same TypeIdentifier scope and differ only in the type name.
    /// That name must match the delegate's full name for type equivalence to hold. Each handler
    /// returns an int to the host.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", "SolidWorks.Interop.sldworks.DSldWorksEvents_ActiveDocChangeNotifyEventHandler")]
    public delegate int DSldWorksEvents_ActiveDocChangeNotifyEventHandler();

    [System.Runtime.InteropServices.TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", "SolidWorks.Interop.sldworks.DSldWorksEvents_DestroyNotifyEventHandler")]
    public delegate int DSldWorksEvents_DestroyNotifyEventHandler();

    /// <summary>
    /// FileName arrives as a COM BSTR and is marshaled into a managed string before the handler
    /// runs.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", "SolidWorks.Interop.sldworks.DSldWorksEvents_FileOpenPostNotifyEventHandler")]
    public delegate int DSldWorksEvents_FileOpenPostNotifyEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);

    [System.Runtime.InteropServices.TypeIdentifier("83A33D31-27C5-11CE-BFD4-00400513BB57", "SolidWorks.Interop.sldworks.DSldWorksEvents_OnIdleNotifyEventHandler")]
    public delegate int DSldWorksEvents_OnIdleNotifyEventHandler();

    #endregion

    #region Interfaces

    /// <summary>
    /// With a parameterless TypeIdentifier, the Guid attribute alone identifies this interface for
    /// type equivalence.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeIdentifier, System.Runtime.InteropServices.Guid("B90793FB-EF3D-4B80-A5C4-99959CDB6CEB")]
    public interface IModelDoc2
    {
        /// <summary>
        /// NewName is passed in only, as a BSTR, and the host reports the outcome as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65573)]
        bool SaveAs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// The returned BSTR is copied into a managed string, and the marshaler frees the native
        /// copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65607)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTitle();

        [System.Runtime.InteropServices.DispId(65608)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPathName();

        /// <summary>
        /// This GetType hides object.GetType for callers holding an IModelDoc2 reference. It
        /// returns an int from the host, not a System.Type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65609)]
        int GetType();

        [System.Runtime.InteropServices.DispId(65649)]
        void EditSketch();

        [System.Runtime.InteropServices.DispId(65675)]
        void Save();

        [System.Runtime.InteropServices.DispId(65686)]
        void EditDelete();

        /// <summary>
        /// The result is returned as IDispatch and typed as object, so callers must cast it or use
        /// late binding to work with it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65801)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object FirstFeature();

        /// <summary>
        /// The getter and setter share DispId 65856, which is how COM pairs a property get with a
        /// put. UnmanagedType.Struct marshals the value as a VARIANT in both directions.
        /// </summary>
        object MaterialPropertyValues
        {
            [System.Runtime.InteropServices.DispId(65856)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
            [System.Runtime.InteropServices.DispId(65856)]
            [param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            set;
        }

        [System.Runtime.InteropServices.DispId(65982)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetFirstModelView();

        [System.Runtime.InteropServices.DispId(66054)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object GetActiveSketch2();

        [System.Runtime.InteropServices.DispId(66071)]
        void ViewZoomtofit2();

        /// <summary>
        /// All is passed by value into the host; the In attribute only marks the direction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(66263)]
        void ClearSelection2([System.Runtime.InteropServices.In] bool All);

        /// <summary>
        /// FeatureManager, Extension and SketchManager are read-only and marshaled as interface
        /// pointers, so they come back strongly typed, unlike the IDispatch members above.
        /// </summary>
        FeatureManager FeatureManager
        {
            [System.Runtime.InteropServices.DispId(66304)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        ModelDocExtension Extension
        {
            [System.Runtime.InteropServices.DispId(66306)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        SketchManager SketchManager
        {
            [System.Runtime.InteropServices.DispId(66308)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

    }

    /// <summary>
    /// Like IModelDoc2, this interface is identified for type equivalence by its Guid, and every
    /// member below dispatches by its DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("83A33DBF-27C5-11CE-BFD4-00400513BB57"), System.Runtime.InteropServices.TypeIdentifier()]
    public interface ISketchSegment
    {
        /// <summary>
        /// Returns an int, not a System.Type, and hides object.GetType on ISketchSegment
        /// references.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65537)]
        int GetType();

        /// <summary>
        /// The ID comes back as a VARIANT boxed into object, so its runtime type must be checked
        /// before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65543)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetID();

        /// <summary>
        /// The length is a double passed straight from the host, with no conversion applied here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65555)]
        double GetLength();
    }
    #endregion
}

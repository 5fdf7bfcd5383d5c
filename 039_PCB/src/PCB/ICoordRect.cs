/*
 * Declares late-bound COM automation contracts through which managed code reaches the host's
 * objects: rectangles and points, number lists, status and progress text, file importers with
 * layer maps and log reports, 3D model building, 3D movies with key frames, and filtered object
 * iteration. Every interface is marked InterfaceIsIDispatch, so each call goes through IDispatch
 * by its DispId rather than by name or declaration order. Renaming a method keeps it working, but
 * changing a DispId sends the call to a different host member. All interfaces carry the same Guid
 * value, so only the DispIds tell members apart. Members marked EditorBrowsable Never are hidden
 * from IntelliSense, and many of them return plain object, which callers must cast before use.
 */
namespace PCB
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Every member is a parameterless getter answered by the host. Reading several coordinates
    /// costs one dispatch call each, because nothing in this interface caches values. The four
    /// point getters return ICoordPoint objects rather than pairs of ints.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICoordRect
    {
        /// <summary>
        /// The DispIds in this interface rise in steps of two. A new member needs an id that is not
        /// already used, because two names sharing one DispId would both invoke the same host
        /// member.
        /// </summary>
        [DispId(0x7b1ed)]
        int GetLeft();
        [DispId(0x7b1ef)]
        int GetBottom();
        [DispId(0x7b1f1)]
        int GetRight();
        [DispId(0x7b1f3)]
        int GetTop();
        [DispId(0x7b1f5)]
        int GetX1();
        [DispId(0x7b1f7)]
        int GetY1();
        [DispId(0x7b1f9)]
        int GetX2();
        [DispId(0x7b1fb)]
        int GetY2();
        [DispId(0x7b1fd)]
        int GetLx();
        [DispId(0x7b1ff)]
        int GetLy();
        [DispId(0x7b201)]
        int GetHx();
        [DispId(0x7b203)]
        int GetHy();
        /// <summary>
        /// Location1 and Location2 form one pair of corner points, and BottomLeft and TopRight form
        /// another. Which int getters above each pair agrees with is decided by the host, not by
        /// this declaration.
        /// </summary>
        [DispId(0x7b205)]
        ICoordPoint GetLocation1();
        [DispId(0x7b207)]
        ICoordPoint GetLocation2();
        [DispId(0x7b209)]
        ICoordPoint GetBottomLeft();
        [DispId(0x7b20b)]
        ICoordPoint GetTopRight();
    }
    /// <summary>
    /// Exposes four float components read one call at a time. IPCB_3DKeyFrame uses this type both
    /// to return and to set its eye rotation.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ID3DXQuaternion
    {
        [DispId(0x7b23f)]
        float GetX();
        [DispId(0x7b241)]
        float GetY();
        [DispId(0x7b243)]
        float GetZ();
        [DispId(0x7b245)]
        float GetW();
    }
    /// <summary>
    /// Pairs a point with an int anchor. The anchor's meaning is not defined here, so callers
    /// should compare it only against values the host itself returns.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDimensionReference
    {
        [DispId(0x7b247)]
        ICoordPoint GetPoint();
        [DispId(0x7b249)]
        int GetAnchor();
    }
    /// <summary>
    /// The list is read and written by index, and its size can be changed either with SetCount or
    /// with Add.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDoubleList
    {
        /// <summary>
        /// Indices and the count are uint, so C# callers holding an int must cast it. An unchecked
        /// cast of -1 becomes 4294967295 rather than failing at the call site.
        /// </summary>
        [DispId(0x7bb57)]
        void SetValue(uint argIndex, double argvalue);
        [DispId(0x7bb58)]
        double GetValue(uint argIndex);
        [DispId(0x7bb59)]
        void SetCount(uint argvalue);
        [DispId(0x7bb5a)]
        uint GetCount();
        [DispId(0x7bb5b)]
        void Add(double argvalue);
    }
    /// <summary>
    /// Holds three independent status strings, each with its own getter and setter, plus push/pop
    /// and percent-progress calls. All state lives in the host object, not in this interface.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHandler_Status
    {
        [DispId(0x7bc88)]
        string Get_StatusText1();
        [DispId(0x7bc89)]
        string Get_StatusText2();
        [DispId(0x7bc8a)]
        string Get_StatusText3();
        [DispId(0x7bc8b)]
        void Set_StatusText1(string argValue);
        [DispId(0x7bc8c)]
        void Set_StatusText2(string argValue);
        [DispId(0x7bc8d)]
        void Set_StatusText3(string argValue);
        [DispId(0x7bc8e)]
        void PushStatusText();
        [DispId(0x7bc8f)]
        void PopStatusText();
        /// <summary>
        /// The total and each increment are plain int tick counts. Turning them into a percentage
        /// happens in the host.
        /// </summary>
        [DispId(0x7bc90)]
        void PercentBegin(int argTotalTicks);
        [DispId(0x7bc91)]
        void PercentInc(int argTicks);
        [DispId(0x7bc92)]
        void PercentEnd();
    }
    /// <summary>
    /// Describes one importer: its name and description, the document kinds it supports listed by
    /// index, and calls to test, import, configure, and log a file.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterController
    {
        [DispId(0x7bc7c)]
        string Get_Name();
        [DispId(0x7bc7d)]
        string Get_Description();
        /// <summary>
        /// The kind names and descriptions are fetched by separate calls that take the same int
        /// index, counted by this method.
        /// </summary>
        [DispId(0x7bc7e)]
        int Get_SupportedDocKindCount();
        [DispId(0x7bc7f)]
        string Get_SupportedDocKindName(int argIndex);
        [DispId(0x7bc80)]
        string Get_SupportedDocKindDesc(int argIndex);
        [DispId(0x7bc81)]
        string GetDocKindForDocument(string argFilePath);
        [DispId(0x7bc82)]
        bool CanImportFile(string argFilePath);
        [DispId(0x7bc83)]
        void ImportFile(string argFilePath);
        /// <summary>
        /// Width and height come back through out parameters, so one dispatch call yields both. The
        /// values are available to the caller once the call returns, for example to size
        /// DisplayDialog.
        /// </summary>
        [DispId(0x7bc84)]
        void GetMinimumSizeForDialog(out int argWidth, out int argHeight);
        [DispId(0x7bc85)]
        void DisplayDialog(bool argShowIntro, int argX, int argY, int argWidth, int argHeight);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bc86)]
        object Internal_CreateImporterFile(string argFilePath);
        [DispId(0x7bc87)]
        bool IsEnabled();
        /// <summary>
        /// Takes its argument by ref, so the host can overwrite the caller's variable during the
        /// call.
        /// </summary>
        [DispId(0x7bcd6), EditorBrowsable(EditorBrowsableState.Never)]
        void DestroyObject(ref object argObject);
        /// <summary>
        /// PreImport and PostImport both take the project as untyped object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7d9e2)]
        void PreImport(object argProject);
        [DispId(0x7d9e3), EditorBrowsable(EditorBrowsableState.Never)]
        void PostImport(object argProject);
        [DispId(0x7d9ea), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLogReportOptions();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7da65)]
        object Internal_CreateLogReport(string argProjectPath);
    }
    /// <summary>
    /// Adds one member on top of every IImporterController member: a quiet import that takes a
    /// target folder and returns a string.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterController_OrcadCIS : IImporterController
    {
        [DispId(0x7bcbb)]
        string ImportFileQuietly(string argFilePath, string argTargetFolder);
    }
    /// <summary>
    /// Output files are listed by index against Get_OutputFileCount. Analyze and Import take the
    /// handler, log section and project as untyped objects.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterFile : IImporterObject
    {
        [DispId(0x7bcb5)]
        string Get_FilePath();
        [DispId(0x7bcb6)]
        int Get_OutputFileCount();
        [DispId(0x7bcb7)]
        string Get_OutputFileNames(int argIndex);
        [DispId(0x7bcb8)]
        bool EditOptions();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcb9)]
        void Analyze(object argHandler);
        /// <summary>
        /// The output directory is passed as a string path, while the handler, log section and
        /// project go through as object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcba)]
        void Import(object argHandler, object argLogSection, string argOutputDirPath, object argProject);
    }
    /// <summary>
    /// Looks controllers up four ways (by index, by name, by document path, and by document kind),
    /// and every lookup returns untyped object.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterManager_ServerInterface
    {
        [DispId(0x7bcbc)]
        int Get_ControllerCount();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcbd)]
        object Internal_Get_Controller(int argIndex);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcbe)]
        object Internal_GetControllerByName(string argControllerName);
        [DispId(0x7bcbf), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetControllerForDoc(string argFilePath);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcc0)]
        object Internal_GetControllerByDocKind(string argDocKind);
        /// <summary>
        /// Has the same signature as IImporterController.GetDocKindForDocument, but is asked of the
        /// manager instead of a single controller.
        /// </summary>
        [DispId(0x7bcc1)]
        string GetDocKindForDocument(string argFilePath);
    }
    /// <summary>
    /// Keeps a list of layer mappings that can be read by index, added to, or searched by name. The
    /// whole list can be loaded from or saved to a file path passed as a string.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerMap
    {
        [DispId(0x7bc9a)]
        int Get_MappingCount();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bc9b)]
        object Internal_Get_Mapping(int argIndex);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bc9c)]
        object Internal_AddMapping();
        [DispId(0x7bc9d), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindMappingByName(string argLayerName);
        [DispId(0x7bc9e)]
        void ImportFromFile(string argIniFilePath);
        [DispId(0x7bc9f)]
        void ExportToFile(string argIniFilePath);
        [DispId(0x7bca0)]
        void Clear();
    }
    /// <summary>
    /// Holds a layer name and the PCB layer it maps to. The mapped layer can be read or written
    /// either as an int or as an IV7_Layer, through separate calls.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerMapping
    {
        [DispId(0x7bc93)]
        string Get_LayerName();
        [DispId(0x7bc94)]
        void Set_LayerName(string argValue);
        /// <summary>
        /// The int getter and the IV7_Layer getter are hidden members. Their setters take the same
        /// two types, so callers should read back with the getter that matches how they wrote.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bc95)]
        int Internal_Get_MappedPCBLayer();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bc96)]
        void Set_MappedPCBLayer(int argValue);
        [DispId(0x7bc97), EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_Get_MappedPCBLayer_V7();
        [DispId(0x7bc98), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_MappedPCBLayer_V7(IV7_Layer argValue);
        /// <summary>
        /// The target mapping is passed as object, so any cast is left to the host.
        /// </summary>
        [DispId(0x7bc99), EditorBrowsable(EditorBrowsableState.Never)]
        void CopyTo(object argLayerMapping);
    }
    /// <summary>
    /// Collects messages into a named report with sections, writes it to a file, and reports error,
    /// warning and event counts.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILogReport
    {
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bca8)]
        object Internal_Get_Options();
        [DispId(0x7bca9)]
        string Get_ProjectName();
        [DispId(0x7bcaa)]
        void Set_ProjectName(string argValue);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcab)]
        object Internal_AddSection(string argSectionName);
        [DispId(0x7bcac)]
        void AddMessage(string argMessage);
        /// <summary>
        /// Returns bool, so a failed write shows up as a result the caller must check rather than
        /// as a thrown exception.
        /// </summary>
        [DispId(0x7bcad)]
        bool WriteToFile(string argOutputFilePath);
        [DispId(0x7bcae)]
        void Clear();
        /// <summary>
        /// The three counters are ref, not out, so C# requires each to be assigned before the call,
        /// e.g. int errors = 0, warnings = 0, events = 0. The host writes its counts back into
        /// them.
        /// </summary>
        [DispId(0x7bcaf)]
        void GetReportStatus(ref int argErrorCount, ref int argWarningCount, ref int argEventCount);
    }
    /// <summary>
    /// Exposes three independent boolean flags with getters and setters, and SetState_Default
    /// resets them all in one call.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILogReportOption
    {
        [DispId(0x7bca1)]
        bool Get_LogAllErrors();
        [DispId(0x7bca2)]
        bool Get_LogAllWarnings();
        [DispId(0x7bca3)]
        bool Get_LogAllEvents();
        [DispId(0x7bca4)]
        void Set_LogAllErrors(bool argValue);
        [DispId(0x7bca5)]
        void Set_LogAllWarnings(bool argValue);
        [DispId(0x7bca6)]
        void Set_LogAllEvents(bool argValue);
        [DispId(0x7bca7)]
        void SetState_Default();
    }
    /// <summary>
    /// A section can reach its owning report and open sub-sections, each returned as object.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILogSection
    {
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcb0)]
        object Internal_Get_OwnerReport();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7bcb1)]
        object Internal_AddSubSection(string argSectionName);
        /// <summary>
        /// Takes an int text type whose values are not defined here, while AddLogMessage takes only
        /// the text.
        /// </summary>
        [DispId(0x7bcb2), EditorBrowsable(EditorBrowsableState.Never)]
        void AddLogText(int argTextType, string argText);
        [DispId(0x7bcb3)]
        void AddLogMessage(string argMessage);
    }
    /// <summary>
    /// Returns the two layers of a pair as IV7_Layer objects.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMechanicalLayerPair
    {
        [DispId(0x7b1d5)]
        IV7_Layer GetLayer1();
        [DispId(0x7b1d7)]
        IV7_Layer GetLayer2();
    }
    /// <summary>
    /// Most calls return an int alongside any result delivered through out parameters. Create
    /// methods hand back new helper objects as untyped object, and Add methods report a shape index
    /// through argpIndex.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IOccWrapper
    {
        /// <summary>
        /// The int return and argpIndex are separate results written by the host, so a caller needs
        /// to keep both.
        /// </summary>
        [DispId(0x7bb64)]
        int AddStepModel(string argModelKey, string argStepFilename, object argpTransformation, out int argpIndex);
        [DispId(0x7bb65)]
        int AddIgesModel(string argModelKey, string argIgesFilename, object argpTransformation, out int argpIndex);
        [DispId(0x7bb66)]
        int NewDocument(bool argcreateTopLabel);
        [DispId(0x7bb67)]
        int CloseDocument();
        /// <summary>
        /// All geometry arrives as doubles, including argisLast, and the colour is passed as
        /// object.
        /// </summary>
        [DispId(0x7bb68)]
        int AddTrack(double argx1, double argy1, double argx2, double argy2, double argw, double argh, double argzPosition, object argpColor, double argisLast);
        [DispId(0x7bb69)]
        void ExportToStep(string argfilename);
        [DispId(0x7bb6a)]
        int AddMetaCompound(object argpIPCB3D_MetaCompound, object argpIPCB3D_Transformation, string argname, out int argpIndex);
        /// <summary>
        /// The parent and instance are identified by int shape indices, the same type that the Add
        /// and NewAssembly methods hand back through argpIndex. Success is reported through an out
        /// bool.
        /// </summary>
        [DispId(0x7bb6b)]
        int AddInstance(int argParentShapeIndex, int argInstanceShapeIndex, object argpIPCB3D_Transformation, out bool argpSuccess);
        [DispId(0x7bb6c)]
        int NewAssembly(string argname, out int argpIndex);
        [DispId(0x7bb6d)]
        int IsAssembly(int argShapeIndex, out bool argpSuccess);
        [DispId(0x7bb6e)]
        void GenerateStepModelForCylinder(object argpCylinder, object argpTransformation, object argpColor, string argStepFilename);
        [DispId(0x7bb6f)]
        void GenerateStepModelForSphere(object argpSphere, object argpTransformation, object argpColor, string argStepFilename);
        [DispId(0x7bb70)]
        void GenerateStepModelForExtruded(object argpExtruded, object argpTransformation, object argpColor, string argStepFilename);
        /// <summary>
        /// Each Create method returns its new object through an out object parameter that the
        /// caller must cast. The int return is a separate value.
        /// </summary>
        [DispId(0x7bb71)]
        int CreateModelTriangulation(out object argpModelTriangulation);
        [DispId(0x7bb72)]
        int CreateExtrudedShape(out object argpExtrudedShape);
        [DispId(0x7bb73)]
        int CreateOutline(out object argpOutline);
        [DispId(0x7bb74)]
        int CreateColour(out object argpColour);
        [DispId(0x7bb75)]
        int CreateTransformation(out object argpTransformation);
        [DispId(0x7bb76)]
        int CreateMetaCompound(out object argpMetaCompound);
        [DispId(0x7bb77)]
        int CreateCylinderShape(out object argpCylinderShape);
        [DispId(0x7bb78)]
        int CreateSphereShape(out object argpSphereShape);
        [DispId(0x7bb79)]
        int CreateShapeCollection(out object argpShapeCollection);
        [DispId(0x7bb7a)]
        int CreatePlanarPolygon(out object argpPlanarPolygon);
        [DispId(0x7bb7b)]
        int CreateAssemblyQuery(out object argpAssemblyQuery);
        /// <summary>
        /// Control points, weights, knots and knot multiplicity are all passed as untyped object,
        /// so their layout is checked only by the host.
        /// </summary>
        [DispId(0x7bb7c), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateSpline(int argdimension, bool argrational, int argdegree, object argControlPoints, object argweights, object argKnots, object argknot_multiplicity);
        [DispId(0x7bb7d)]
        int AddStepModelToAssembly(int argssemblyShapeIndex, string argModelKey, string argStepFilename, object argpTransformation, out int argpIndex);
        [DispId(0x7bb7e)]
        int AddAssemblyToMainLabel(int argssemblyIndex);
        /// <summary>
        /// Follows the same out-object pattern as CreateExtrudedShape, under its own DispId.
        /// </summary>
        [DispId(0x7d8d0)]
        int CreateTransformedExtrudedShape(out object argpExtrudedShape);
    }
    /// <summary>
    /// Builds a transform from twelve explicit values, or through translate, rotate and identity
    /// calls.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB3D_Transformation
    {
        /// <summary>
        /// The twelve parameters are ordered row by row as their names number them, giving three
        /// rows of four: arg11 to arg14, then arg21 to arg24, then arg31 to arg34.
        /// </summary>
        [DispId(0x7bb7f)]
        void SetValues(double arg11, double arg12, double arg13, double arg14, double arg21, double arg22, double arg23, double arg24, double arg31, double arg32, double arg33, double arg34);
        [DispId(0x7bb80)]
        void Translate(double argX, double argY, double argZ);
        /// <summary>
        /// The first three values are passed as separate doubles, and the angle comes last.
        /// </summary>
        [DispId(0x7bb81)]
        void Rotate(double argX, double argY, double argZ, double argngle);
        [DispId(0x7bb82)]
        void SetIdentity();
        [DispId(0x7bb83)]
        void FillGlobalTransformation();
    }
    /// <summary>
    /// Holds one frame's id, subtitle, time, look-at vector, eye rotation, zoom, duration and
    /// bending degree. Bending degree is a float, while time, zoom and duration are doubles.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DKeyFrame
    {
        [DispId(0x7b754)]
        int GetState_ID();
        [DispId(0x7b755)]
        string GetState_SubTitle();
        [DispId(0x7b756)]
        void SetState_SubTitle(string argName);
        [DispId(0x7b757)]
        double GetState_Time();
        [DispId(0x7b758)]
        void SetState_Time(double argTime);
        [DispId(0x7b759), EditorBrowsable(EditorBrowsableState.Never)]
        I_D3DVECTOR Internal_GetState_LookAt();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b75a)]
        void SetState_LookAt(I_D3DVECTOR argLookAt);
        [DispId(0x7b75b), EditorBrowsable(EditorBrowsableState.Never)]
        ID3DXQuaternion Internal_GetState_EyeRotation();
        [DispId(0x7b75c), EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_EyeRotation(ID3DXQuaternion argEyeRotation);
        [DispId(0x7b75d)]
        double GetState_Zoom();
        [DispId(0x7b75e)]
        void SetState_Zoom(double argZoom);
        [DispId(0x7b75f)]
        double GetState_Duration();
        /// <summary>
        /// Both the argument and the result are untyped object.
        /// </summary>
        [DispId(0x7b760), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Clone(object argClonedFrame);
        [DispId(0x7d619)]
        float GetState_BendingDegree();
        [DispId(0x7d61a)]
        void SetState_BendingDegree(float argValue);
    }
    /// <summary>
    /// Walks key frames through two calls: one returns the current item as object, and MoveNext
    /// returns a bool.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DKeyFrameIterator
    {
        [DispId(0x7b761), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();
        [DispId(0x7b762)]
        bool MoveNext();
    }
    /// <summary>
    /// A movie has a name, an id, a frame rate and a duration. Its key frames are reached by
    /// position, by iterator, as the frame before or after a time, or as an interpolated frame.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DMovie
    {
        [DispId(0x7b763)]
        string GetState_Name();
        [DispId(0x7b764)]
        void SetState_Name(string argName);
        [DispId(0x7b765)]
        int GetState_KeyFrameCount();
        [DispId(0x7b766)]
        int GetState_MovieId();
        [DispId(0x7b767), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_KeyFrameByPos(int argId);
        [DispId(0x7b768), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateNewKeyFrame();
        [DispId(0x7b769)]
        double GetState_Duration();
        /// <summary>
        /// Takes the time as a double and the method as an int. That int is the same type the
        /// frame-interpolation getter returns and its setter accepts.
        /// </summary>
        [DispId(0x7b76a), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_InterpolatedKeyFrame(double argTime, int argMethod);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b76b)]
        object Internal_GetKeyFrameIterator();
        [DispId(0x7b76c), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_FrameInterpolationMethod();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b76d)]
        void SetState_FrameInterpolationMethod(int argMethod);
        [DispId(0x7b76e)]
        int GetState_FrameRate();
        [DispId(0x7b76f)]
        void SetState_FrameRate(int argRate);
        [DispId(0x7b770), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_NextKeyFrame(double argTime);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b771)]
        object Internal_GetState_PrevKeyFrame(double argTime);
        [DispId(0x7b772)]
        bool GetState_IsCurrent();
    }
    /// <summary>
    /// Has the same two-call shape as the key-frame iterator, but under its own DispIds.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DMovieIterator
    {
        [DispId(0x7b773), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();
        [DispId(0x7b774)]
        bool MoveNext();
    }
    /// <summary>
    /// Counts movies, iterates them, finds one by id or name, and gets or sets the current movie
    /// id.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DMovieManager
    {
        [DispId(0x7b775)]
        int GetState_Count();
        [DispId(0x7b776), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get3DMovieIterator();
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b777)]
        object Internal_GetState_3DMovieById(int argId);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b778)]
        object Internal_GetState_3DMovieByName(string argName);
        [DispId(0x7b779)]
        int GetState_CurrentMovieID();
        [DispId(0x7b77a)]
        void SetState_CurrentMovieID(int argId);
    }
    /// <summary>
    /// Yields objects as untyped object through first/next calls. Filters narrow the results by
    /// object set, layer set, rectangular area, or all layers.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_AbstractIterator
    {
        [DispId(0x7b339), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FirstPCBObject();
        [DispId(0x7b33a), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_NextPCBObject();
        [DispId(0x7b33b)]
        void SetState_FilterAll();
        /// <summary>
        /// The filter overloads accept layer sets as DXP.ITransportSet or as object. The
        /// IPCB_LayerSet variant also takes object, so mismatched set types are caught only by the
        /// host.
        /// </summary>
        [DispId(0x7b33c), EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_ObjectSet(DXP.ITransportSet argObjectSet);
        [DispId(0x7b33d), EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_LayerSet(DXP.ITransportSet argLayerSet);
        [DispId(0x7b33e), EditorBrowsable(EditorBrowsableState.Never)]
        void AddFilter_LayerSet_1(object argLayerSet);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b33f)]
        void AddFilter_LayerSet_2(DXP.ITransportSet argLayerSet);
        [EditorBrowsable(EditorBrowsableState.Never), DispId(0x7b340)]
        void AddFilter_IPCB_LayerSet(object argLayerSet);
        /// <summary>
        /// The area is given as two int corners, x1/y1 and x2/y2.
        /// </summary>
        [DispId(0x7b341)]
        void AddFilter_Area(int argx1, int argy1, int argx2, int argy2);
        [DispId(0x7b342)]
        void AddFilter_AllLayers();
    }
}

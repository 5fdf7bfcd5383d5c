// Plain stand-in for the SOLIDWORKS API declarations (namespace SolidWorks.Interop.sldworks): the host's types as
// interfaces, with only the members the add-in (027, 026) calls; the members 026's embedded copies declare (IModelDoc2,
// ISketchSegment, the four application event delegates) keep 026's forms. Still to fill: the members the add-in's
// geometry code calls on the other types (listed empty below).
namespace SolidWorks.Interop.sldworks
{
    /// <summary>An assembly document (the same host object as its ModelDoc2).</summary>
    public interface AssemblyDoc
    {
        bool EnableAssemblyRebuild { get; set; }

        Component2 AddComponent5(string compName, int configOption, string newConfigName, bool useConfigForPartReferences, string existingConfigName, double x, double y, double z);
        object AddComponents3(object names, object transforms, object coordinateSystemNames);
        object GetComponents(bool topLevelOnly);
        Mate2 AddMate5(int mateType, int align, bool flip, double distance, double distanceUpper, double distanceLower, double gearNumerator, double gearDenominator,
            double angle, double angleUpper, double angleLower, bool forPositioningOnly, bool lockRotation, int widthOption, out int errorStatus);
        bool EditMate3(int mateType, int align, bool flip, double distance, double distanceUpper, double distanceLower, double gearNumerator, double gearDenominator,
            double angle, double angleUpper, double angleLower, bool forPositioningOnly, bool lockRotation, int widthOption, out int errorStatus);
        bool CompConfigProperties4(int suppression, int solving, bool visible, bool featureDetails, string configurationName, bool excludeFromBom);
        bool SetComponentSuppression(int state);
        void FixComponent();
        void UnfixComponent();
        void ForceRebuild();
    }

    /// <summary>An instance of an attribute definition on an entity or feature.</summary>
    public interface Attribute
    {
        string GetName();
        object GetDefinition();
        Parameter GetParameter(string name);
        bool GetEntityState(int whichState);
    }

    /// <summary>An attribute definition: parameters, then Register, then instances on entities.</summary>
    public interface AttributeDef
    {
        bool AddParameter(string nameIn, int type, double defaultValue, int options);
        bool Register();
        Attribute CreateInstance5(object ownerDoc, object ownerObj, string nameIn, int options, int configurationOption);
    }

    /// <summary>A solid or sheet body.</summary>
    public interface Body2
    {
        object MaterialPropertyValues { get; set; }

        dynamic Copy();
        bool ApplyTransform(MathTransform transform);
        int Display3(object part, int color, int option);
        int Hide(object part);
        object GetBodyBox();
        dynamic GetFeatures();
    }

    /// <summary>A component placed in an assembly.</summary>
    public interface Component2
    {
        string Name { get; set; }
        string Name2 { get; set; }
        string ComponentReference { get; set; }
        MathTransform Transform { get; set; }
        MathTransform Transform2 { get; set; }

        string GetPathName();
        dynamic GetModelDoc2();
        Component2 GetParent();
        object GetBodies2(int bodyType);
        object GetMates();
        int GetSuppression();
        int SetSuppression(int state);
        int SetSuppression2(int state);
        bool IsEnvelope();
        bool IsFixed();
        bool Select4(bool append, SelectData data, bool showPopup);
        bool Select(bool append);
    }

    public interface Configuration
    {
        string Name { get; set; }
    }

    public interface Curve
    {
        object CircleParams { get; }

        bool IsLine();
        bool IsCircle();
        bool IsBcurve();
        object GetEllipseParams();
        object GetPCurveParams2();
        SplineParamData GetBCurveParams5(bool wantCubic, bool wantNRational, bool forceNonPeriodic, bool isClosed);
        object Evaluate2(double parameter, int derivatives);
        dynamic GetClosestPointOn(double x, double y, double z);
        Curve CreateTrimmedCurve2(double x1, double y1, double z1, double x2, double y2, double z2);
    }

    public interface CurveParamData
    {
        int CurveType { get; }
        bool Sense { get; }
        object StartPoint { get; }
        object EndPoint { get; }
        double UMinValue { get; }
        double UMaxValue { get; }
    }

    /// <summary>The custom properties of a document (or of one configuration).</summary>
    public interface CustomPropertyManager
    {
        string Get(string fieldName);
        int Set(string fieldName, string fieldValue);
        int Add2(string fieldName, int fieldType, string fieldValue);
        int Delete(string fieldName);
        object GetNames();
    }

    /// <summary>The custom properties of a document's configurations, by configuration name ("" = the document's own).</summary>
    public interface CustomPropertyManagers
    {
        /// <summary>
        /// SOLIDWORKS has no type of this name: there, CustomPropertyManager is an indexed COM
        /// property of ModelDocExtension that takes the configuration name, and C# reads it as
        /// Extension.CustomPropertyManager[name]. This stub reproduces that syntax by returning
        /// this type from the property and indexing it here. Code written against it still compiles
        /// against the real API, but nothing outside the add-in can hold a CustomPropertyManagers
        /// value.
        /// </summary>
        CustomPropertyManager this[string configName] { get; }
    }

    public interface Decal
    {
        int MaskType { get; set; }
    }

    public interface Edge
    {
        Curve GetCurve();
        object GetCurveParams2();
        CurveParamData GetCurveParams3();
        dynamic Evaluate2(double parameter, int derivatives);
        Vertex GetStartVertex();
        Vertex GetEndVertex();
        bool EdgeInFaceSense(object face);
    }

    /// <summary>A selectable model entity (face, edge, vertex...).</summary>
    public interface Entity
    {
        object FindAttribute(object attributeDef, int whichOne);
        bool Select(bool append);
        bool Select4(bool append, SelectData data);
    }

    public interface ExtrudeFeatureData2
    {
        dynamic Contours { get; set; }

        double GetDepth(bool forward);
        void SetDepth(bool forward, double depth);
    }

    public interface Face
    {
        object Normal { get; }

        int GetShellType();
    }

    public interface Face2
    {
        object Normal { get; }
    }

    /// <summary>A feature of a document's feature tree.</summary>
    public interface Feature
    {
        string Name { get; set; }

        string GetTypeName();
        string GetTypeName2();
        int GetID();
        bool IsSuppressed();
        object GetSpecificFeature();
        object GetSpecificFeature2();
        object GetDefinition();
        bool ModifyDefinition(object definition, object topDoc, object component);
        object GetFirstSubFeature();
        object GetNextSubFeature();
        Feature GetNextFeature();
        object GetFaces();
        string GetNameForSelection(out string ownerName);
        bool Select2(bool append, int mark);
        bool Select(bool append);
    }

    public interface FeatureManager
    {
        bool EnableFeatureTree { get; set; }
        bool EnableFeatureTreeWindow { get; set; }

        dynamic GetFeatures(bool topLevelOnly);
        object CreateDefinition(int type);
        Feature CreateFeature(object definition);
        Feature FeatureExtrusion2(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dchk1, bool dchk2, bool ddir1, bool ddir2,
            double dang1, double dang2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool merge,
            bool useFeatScope, bool useAutoSelect, int startCondition, double startOffset, bool flipStartOffset);
        Feature FeatureCut3(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dchk1, bool dchk2, bool ddir1, bool ddir2,
            double dang1, double dang2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool normalCut,
            bool useFeatScope, bool useAutoSelect, bool assemblyFeatureScope, bool autoSelectComponents, bool propagateFeatureToParts,
            int startCondition, double startOffset, bool flipStartOffset);
        Feature HoleWizard5(int genericHoleType, int standardIndex, int fastenerTypeIndex, string size, int endType, double diameter, double depth,
            double length, double value1, double value2, double value3, double value4, double value5, double value6, double value7, double value8,
            double value9, double value10, double value11, double value12, string threadClass, bool removeThread, bool addThread, bool tapDrill,
            bool threadCosmetic, bool threadBothEnds, bool reverseDirection);
    }

    public interface ISketchContour
    {
        bool Select(bool append, int mark);
        bool Select2(bool append, SelectData data);
        object GetEdges();
        object GetSketchSegments();
        int GetSketchSegmentsCount();
    }

    public interface ISketchLine
    {
        double Angle { get; }
    }

    /// <summary>026's embedded copy of the sketch segment interface, with the members 027 also calls.</summary>
    public interface ISketchSegment
    {
        /// <summary>A swSketchSegments_e value.</summary>
        new int GetType();
        object GetID();
        double GetLength();
        int IGetID();
        Curve IGetCurve();
        SketchSlot GetSketchSlot();
    }

    /// <summary>026's embedded copy of the document interface: its members, in its order.</summary>
    public interface IModelDoc2
    {
        bool SaveAs(string NewName);
        string GetTitle();
        string GetPathName();
        /// <summary>A swDocumentTypes_e value.</summary>
        new int GetType();
        void EditSketch();
        void Save();
        void EditDelete();
        dynamic FirstFeature();
        object MaterialPropertyValues { get; set; }
        object GetFirstModelView();
        object GetActiveSketch2();
        void ViewZoomtofit2();
        void ClearSelection2(bool All);
        FeatureManager FeatureManager { get; }
        ModelDocExtension Extension { get; }
        SketchManager SketchManager { get; }
    }

    public interface Loop2
    {
        bool IsOuter();
        Loop2 GetNext();
        Face2 GetFace();
        object GetEdges();
        EnumEdges EnumEdges();
    }

    /// <summary>Steps through a loop's edges.</summary>
    public interface EnumEdges
    {
        /// <summary>The next edge; fetched is 0 at the end.</summary>
        void Next(int count, out Edge edge, ref int fetched);
    }

    public interface Mate2
    {
        int Type { get; }
        bool Flipped { get; }

        int GetMateEntityCount();
        MateEntity2 MateEntity(int index);
    }

    public interface MateEntity2
    {
        object Reference { get; }
        Component2 ReferenceComponent { get; }
    }

    public interface MathTransform
    {
        object ArrayData { get; set; }

        object Inverse();
    }

    public interface MathVector
    {
        object ArrayData { get; set; }
    }

    /// <summary>A document as the older document interface: the add-in reads its title.</summary>
    public interface ModelDoc
    {
        string GetTitle();
    }

    /// <summary>A document (part, assembly or drawing).</summary>
    public interface ModelDoc2 : IModelDoc2
    {
        bool Visible { get; set; }
        object SelectionManager { get; }
        ConfigurationManager ConfigurationManager { get; }

        int Save2(bool silent);
        bool Save3(int options, ref int errors, ref int warnings);
        bool ForceRebuild3(bool topOnly);
        bool DeleteSelection(bool confirm);
        bool EditSuppress2();
        bool EditUnsuppress2();

        object AddConfiguration3(string name, string comment, string alternateName, int options);
        bool DeleteConfiguration2(string name);
        object GetConfigurationByName(string name);
        object GetConfigurationNames();
        bool ShowConfiguration2(string name);

        /// <summary>Adds a sketch relation (e.g. "sgCOINCIDENT") between the selected sketch entities.</summary>
        void SketchAddConstraints(string relation);
    }

    public interface ConfigurationManager
    {
        Configuration ActiveConfiguration { get; }
    }

    public interface ModelDocExtension
    {
        /// <summary>The custom properties of the named configuration ("" = the document's own).</summary>
        CustomPropertyManager this[string configName] { get; }

        /// <summary>The same, as the named indexed property (CustomPropertyManager[""]).</summary>
        CustomPropertyManagers CustomPropertyManager { get; }

        bool SelectByID2(string name, string type, double x, double y, double z, bool append, int mark, object callout, int selectOption);
        bool DeleteSelection2(int options);
        /// <summary>Moves (or copies) the selected sketch entities by the vector from the first point to the second.</summary>
        bool MoveOrCopy(bool copy, int numCopies, bool keepRelations, double x1, double y1, double z1, double x2, double y2, double z2);
        /// <summary>Rotates (or copies) the selected sketch entities about the axis through the centre.</summary>
        bool RotateOrCopy(bool copy, int numCopies, bool keepRelations, double xc, double yc, double zc, double xAxis, double yAxis, double zAxis, double angle);
        bool Rebuild(int options);
        bool SaveAs(string name, int version, int options, object exportData, ref int errors, ref int warnings);
        Decal CreateDecal();
        bool AddDecal(Decal decal, out int errors);
        bool DeleteAllDecals();
    }

    public interface ModelView
    {
        bool EnableGraphicsUpdate { get; set; }
    }

    /// <summary>The host's temporary-geometry modeler.</summary>
    public interface Modeler
    {
        object CreatePlanarSurface2(object rootPoint, object normal, object direction);
        object CreateLine(object rootPoint, object direction);
        object CreateArc(object center, object axis, double radius, object startPoint, object endPoint);
        object CreateEllipse(object center, double majorRadius, double minorRadius, object majorAxis, object minorAxis);
        object CreateBsplineCurve(object properties, object knots, object controlPoints);
        Body2 CreateExtrudedBody(Body2 profileBody, MathVector direction, double depth);
    }

    /// <summary>A parameter of an attribute instance.</summary>
    public interface Parameter
    {
        string GetStringValue();
        bool SetStringValue(string value);
        double GetDoubleValue();
        bool SetDoubleValue(double value);
    }

    /// <summary>A part document (the same host object as its ModelDoc2).</summary>
    public interface PartDoc
    {
        object MaterialPropertyValues { get; set; }

        dynamic GetBodies2(int bodyType, bool visibleOnly);
    }

    public interface RenderMaterial
    {
        string TextureFilename { get; set; }
        int MappingType { get; set; }
        int ProjectionReference { get; set; }
        bool FixedAspectRatio { get; set; }
        bool FitWidth { get; set; }
        bool FitHeight { get; set; }
        bool WidthMirror { get; set; }
        bool HeightMirror { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        double XPosition { get; set; }
        double YPosition { get; set; }
        double Transparency { get; set; }

        bool AddEntity(object entity);
    }

    public interface SelectData
    {
        int Mark { get; set; }
    }

    public interface SelectionMgr
    {
        SelectData CreateSelectData();
        int GetSelectedObjectCount();
        int GetSelectedObjectCount2(int mark);
        object GetSelectedObject6(int index, int mark);
    }

    public interface SelectionSet
    {
    }

    public interface Sketch
    {
        MathTransform ModelToSketchTransform { get; set; }
        SketchRelationManager RelationManager { get; }

        object GetSketchContours();
        object GetSketchRegions();
        dynamic GetSketchSegments();
        dynamic GetSketchPoints2();
        object GetReferenceEntity(ref int entityType);
    }

    public interface SketchRelationManager
    {
        bool DeleteAllRelations();
    }

    public interface SketchContour : ISketchContour
    {
        bool IsClosed();
    }

    public interface SketchLine
    {
        double Angle { get; }

        SketchPoint GetStartPoint2();
        SketchPoint GetEndPoint2();
    }

    public interface SketchManager
    {
        bool AddToDB { get; set; }
        bool DisplayWhenAdded { get; set; }
        bool AutoInference { get; set; }
        bool AutoSolve { get; set; }

        /// <summary>Opens a new sketch on the selected plane or face, or closes the sketch being edited.</summary>
        void InsertSketch(bool updateEditRebuild);

        SketchPoint CreatePoint(double x, double y, double z);
        SketchSegment CreateCenterLine(double x1, double y1, double z1, double x2, double y2, double z2);
        SketchSegment CreateLine(double x1, double y1, double z1, double x2, double y2, double z2);
        SketchSegment CreateCircleByRadius(double xc, double yc, double zc, double radius);
        /// <summary>An arc from the start to the end point around the centre; direction 1 counter-clockwise, -1 clockwise.</summary>
        SketchSegment CreateArc(double xc, double yc, double zc, double x1, double y1, double z1, double x2, double y2, double z2, short direction);
        SketchSegment CreateEllipse(double xc, double yc, double zc, double xMajor, double yMajor, double zMajor, double xMinor, double yMinor, double zMinor);
        SketchSegment CreateEllipticalArc(double xc, double yc, double zc, double xMajor, double yMajor, double zMajor, double xMinor, double yMinor, double zMinor,
            double x1, double y1, double z1, double x2, double y2, double z2, short direction);
        SketchSegment CreateParabola(double xFocus, double yFocus, double zFocus, double xApex, double yApex, double zApex,
            double x1, double y1, double z1, double x2, double y2, double z2);
        /// <summary>A spline through the points (x, y, z triples).</summary>
        SketchSegment CreateSpline2(object pointData, bool simulateNaturalEnds);
        /// <summary>A straight slot between two arc centres, of the given width.</summary>
        SketchSlot CreateSketchSlot(double x1, double y1, double x2, double y2, double width);
    }

    public interface SketchPoint
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        int Type { get; }
        int Status { get; }

        int IGetID();
        int GetRelationsCount();
        dynamic GetRelations();
        bool Select(bool append);
    }

    public interface SketchRegion
    {
        Loop2 GetFirstLoop();
    }

    public interface SketchRelation
    {
        int GetRelationType();
        int GetEntitiesCount();
        dynamic GetEntitiesType();
        dynamic GetDefinitionEntities2();
    }

    public interface SketchSegment
    {
        /// <summary>A construction curve (a centerline): no part of the sketch's contours.</summary>
        bool ConstructionGeometry { get; set; }

        object GetCurve();
        int IGetID();
    }

    public interface SketchSlot
    {
        double Length { get; }
        double Width { get; }

        SketchPoint GetCenterPointHandle();
        object GetSketchSegments();
    }

    public delegate int DSldWorksEvents_ActiveDocChangeNotifyEventHandler();

    public delegate int DSldWorksEvents_DestroyNotifyEventHandler();

    public delegate int DSldWorksEvents_FileOpenPostNotifyEventHandler(string FileName);

    public delegate int DSldWorksEvents_OnIdleNotifyEventHandler();

    /// <summary>The running host.</summary>
    public interface SldWorks
    {
        event DSldWorksEvents_ActiveDocChangeNotifyEventHandler ActiveDocChangeNotify;
        event DSldWorksEvents_DestroyNotifyEventHandler DestroyNotify;
        event DSldWorksEvents_FileOpenPostNotifyEventHandler FileOpenPostNotify;
        event DSldWorksEvents_OnIdleNotifyEventHandler OnIdleNotify;

        /// <summary>The active document, or null.</summary>
        object ActiveDoc { get; }
        bool Visible { get; set; }
        bool UserControlBackground { get; set; }

        bool SetAddinCallbackInfo2(long instance, object addin, int cookie);
        TaskpaneView CreateTaskpaneView2(string bitmap, string toolTip);

        int GetDocumentCount();
        object GetDocuments();
        object GetOpenDocumentByName(string documentName);
        ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings);
        object NewDocument(string templateName, int paperSize, double width, double height);
        object ActivateDoc3(string name, bool useUserPreferences, int option, ref int errors);
        void CloseDoc(string name);
        void DocumentVisible(bool visible, int type);

        object DefineAttribute(string name);

        bool GetUserPreferenceToggle(int userPreferenceValue);
        void SetUserPreferenceToggle(int userPreferenceValue, bool onFlag);
        double GetUserPreferenceDoubleValue(int userPreferenceValue);
        bool SetUserPreferenceDoubleValue(int userPreferenceValue, double value);
        int GetUserPreferenceIntegerValue(int userPreferenceValue);
        bool SetUserPreferenceIntegerValue(int userPreferenceValue, int value);
        string GetUserPreferenceStringValue(int userPreferenceValue);

        object GetModeler();
        object GetMathUtility();
    }

    public interface SplineParamData
    {
        int Order { get; }

        bool GetControlPoints(out object points);
        bool GetKnotPoints(out object knots);
        bool GetSegments(out object segments);
    }

    public interface Surface
    {
        object CreateTrimmedSheet4(object curves, bool preserveAnalyticCurves);
    }

    /// <summary>A task pane tab of the host.</summary>
    public interface TaskpaneView
    {
        bool DisplayWindowFromHandlex64(long handle);
        bool DeleteView();
    }

    public interface Vertex
    {
        object GetPoint();
        object GetEdges();
    }

    public interface WizardHoleFeatureData2
    {
        int Type { get; set; }
        double ThruHoleDiameter { get; set; }
        double Length { get; set; }

        void InitializeHole(int holeType, int standard, int fastenerType, string size, int endCondition);
        object GetSketchPoints();
    }

    public interface MathUtility
    {
        object CreateTransform(object arrayData);
        object CreateVector(object arrayData);
    }

}

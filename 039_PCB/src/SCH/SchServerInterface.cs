/*
 * Wraps schematic object interfaces whose own members trade in raw int and object values, and
 * gives callers typed extension methods in their place. Each getter calls one interface member,
 * most of them prefixed Internal_, then converts the result: ints are cast to enums, object
 * results are downcast with `as`, and point or rectangle results are wrapped in a new DXP.Point or
 * CoordRect. Each setter does the reverse: enums become ints, and typed references are widened to
 * object, DXP.IPoint or ICoordRect before the call. Ref parameters are copied out, passed, and
 * written back, and object sets are packed into a DXP.TransportSet. No helper keeps state between
 * calls, and each forwards exactly one call.
 */
namespace SCH
{
    /// <summary>
    /// Typed access to a container's identity, owner, children, iterator lifetime and replica, all
    /// forwarded to the container's int- and object-based members.
    /// </summary>
    public static class ISch_BasicContainerHelper
    {
        public static TObjectId GetState_ObjectId(this ISch_BasicContainer sch_basiccontainerIntf)
        {
            // The int is cast to TObjectId without any check, so an integer with no named
            // TObjectId member still comes back as that bare numeric value rather than failing.
            int iTOid = sch_basiccontainerIntf.Internal_GetState_ObjectId();
            return (TObjectId)iTOid;
        }
        public static ISch_BasicContainer GetState_SchBasicContainer(this ISch_BasicContainer sch_basiccontainerIntf)
        {
            // `as` yields null when the returned object is not an ISch_BasicContainer, so a null
            // result can mean either no object or an object of another type.
            object ifcObj = sch_basiccontainerIntf.Internal_GetState_SchBasicContainer();
            return ifcObj as ISch_BasicContainer;
        }
        public static ISch_Document GetState_OwnerSchDocument(this ISch_BasicContainer sch_basiccontainerIntf)
        {
            // Same downcast pattern as above; a result that is not an ISch_Document becomes null
            // instead of throwing an InvalidCastException.
            object ifcObj = sch_basiccontainerIntf.Internal_GetState_OwnerSchDocument();
            return ifcObj as ISch_Document;
        }
        public static void AddSchObject(this ISch_BasicContainer sch_basiccontainerIntf, ISch_BasicContainer argObject)
        {
            // Widening to object means the next call cannot bind back to this extension, which
            // needs an ISch_BasicContainer argument, so it reaches the interface member that takes
            // object instead of recursing.
            object ifcArgObject = argObject;
            sch_basiccontainerIntf.AddSchObject(ifcArgObject);
        }
        public static void AddAndPositionSchObject(this ISch_BasicContainer sch_basiccontainerIntf, ISch_BasicContainer argObject)
        {
            // Same widening as AddSchObject, so the call goes to the interface's object-typed
            // AddAndPositionSchObject and not to this method.
            object ifcArgObject = argObject;
            sch_basiccontainerIntf.AddAndPositionSchObject(ifcArgObject);
        }
        public static void RemoveSchObject(this ISch_BasicContainer sch_basiccontainerIntf, ISch_BasicContainer argObject)
        {
            // The removal is forwarded the same way as the additions above; the argument reaches
            // the interface as object.
            object ifcArgObject = argObject;
            sch_basiccontainerIntf.RemoveSchObject(ifcArgObject);
        }
        public static ISch_Iterator SchIterator_Create(this ISch_BasicContainer sch_basiccontainerIntf)
        {
            // The iterator returned here is the kind SchIterator_Destroy below takes by ref
            // through the same container interface; a result that is not an ISch_Iterator comes
            // back null.
            object ifcObj = sch_basiccontainerIntf.Internal_SchIterator_Create();
            return ifcObj as ISch_Iterator;
        }
        public static void Setstate_Default(this ISch_BasicContainer sch_basiccontainerIntf, TUnitSystem argUnit)
        {
            // TUnitSystem is passed as its underlying int; the int argument is what binds this
            // call to the interface's Setstate_Default rather than to this extension.
            int iArgUnit = (int)argUnit;
            sch_basiccontainerIntf.Setstate_Default(iArgUnit);
        }
        public static ISch_BasicContainer Replicate(this ISch_BasicContainer sch_basiccontainerIntf)
        {
            // Whatever the interface returns is downcast; if it is not an ISch_BasicContainer the
            // caller receives null.
            object ifcObj = sch_basiccontainerIntf.Internal_Replicate();
            return ifcObj as ISch_BasicContainer;
        }
        public static void SchIterator_Destroy(this ISch_BasicContainer sch_basiccontainerIntf, ref ISch_Iterator argIterator)
        {
            // The caller's iterator is copied into an object local because a ref argument must
            // match the parameter type exactly, so the typed variable cannot be passed by ref
            // directly.
            object ifcArgIterator = argIterator;
            sch_basiccontainerIntf.SchIterator_Destroy(ref ifcArgIterator);
            // Copies back whatever the interface left in the ref slot; if it set null or an object
            // that is not an ISch_Iterator, the caller's variable becomes null.
            argIterator = ifcArgIterator as ISch_Iterator;
        }
    }
    /// <summary>
    /// Typed location, colour, error state, rotation, mirroring and bounding-rectangle access for
    /// any graphical schematic object.
    /// </summary>
    public static class ISch_GraphicalObjectHelper
    {
        public static DXP.Point GetState_Location(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {   
            object ifcObj = sch_graphicalobjectIntf.Internal_GetState_Location();
            // A new DXP.Point is built around the returned IPoint on every call, so two calls give
            // two distinct Point objects even for the same location.
            return new DXP.Point(ifcObj as DXP.IPoint);
        }
        public static int GetState_Color(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
            // Colours travel as plain ints in both directions here; no conversion or range check
            // is applied.
            int iTColor = sch_graphicalobjectIntf.Internal_GetState_Color();
            return iTColor;
        }
        public static int GetState_AreaColor(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
            int iTColor = sch_graphicalobjectIntf.Internal_GetState_AreaColor();
            return iTColor;
        }
        public static EDP.TErrorKind GetState_ErrorKind(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
            // The error kind is an int cast to EDP.TErrorKind unchecked, so undefined values pass
            // through as numbers.
            int iErrKind = sch_graphicalobjectIntf.Internal_GetState_ErrorKind();
            return (EDP.TErrorKind)iErrKind;
        }
        public static int GetState_ErrorColor(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
            int iTColor = sch_graphicalobjectIntf.Internal_GetState_ErrorColor();
            return iTColor;
        }
        public static void SetState_Location(this ISch_GraphicalObject sch_graphicalobjectIntf, DXP.Point argLocation)
        {
            DXP.IPoint ifcArgLocation = argLocation;
            sch_graphicalobjectIntf.SetState_Location(ifcArgLocation);
        }
        public static void SetState_Color(this ISch_GraphicalObject sch_graphicalobjectIntf, int argColor)
        {
            int iArgColor = argColor;
            // The colour int is forwarded unchanged, the same as for AreaColor and ErrorColor
            // below.
            sch_graphicalobjectIntf.SetState_Color(iArgColor);
        }
        public static void SetState_AreaColor(this ISch_GraphicalObject sch_graphicalobjectIntf, int argColor)
        {
            int iArgColor = argColor;
            sch_graphicalobjectIntf.SetState_AreaColor(iArgColor);
        }
        public static void SetState_ErrorKind(this ISch_GraphicalObject sch_graphicalobjectIntf, EDP.TErrorKind argValue)
        {
            int iArgValue = (int)argValue;
            // The enum becomes its underlying int, which is the form the interface's
            // SetState_ErrorKind takes.
            sch_graphicalobjectIntf.SetState_ErrorKind(iArgValue);
        }
        public static void SetState_ErrorColor(this ISch_GraphicalObject sch_graphicalobjectIntf, int argValue)
        {
            int iArgValue = argValue;
            sch_graphicalobjectIntf.SetState_ErrorColor(iArgValue);
        }
        public static void RotateBy90(this ISch_GraphicalObject sch_graphicalobjectIntf, DXP.Point argCenter, TRotationBy90 arg)
        {
            // The centre point is passed as the caller's own object, and the quarter-turn enum is
            // reduced to its int before both go to the interface.
            DXP.IPoint ifcArgCenter = argCenter;
            int iArg = (int)arg;
            sch_graphicalobjectIntf.RotateBy90(ifcArgCenter, iArg);
        }
        public static void Mirror(this ISch_GraphicalObject sch_graphicalobjectIntf, DXP.Point argxis)
        {
            // The point is passed through as an IPoint; how it is used as the mirror reference is
            // decided by the interface's Mirror.
            DXP.IPoint ifcArgxis = argxis;
            sch_graphicalobjectIntf.Mirror(ifcArgxis);
        }
        public static CoordRect BoundingRectangle(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
            object ifcObj = sch_graphicalobjectIntf.Internal_BoundingRectangle();
            // The returned object is wrapped in a new CoordRect each call; the underlying value
            // must be an ICoordRect for `as` to hand the constructor anything but null.
            return new CoordRect(ifcObj as ICoordRect);
        }
        public static CoordRect BoundingRectangle_Full(this ISch_GraphicalObject sch_graphicalobjectIntf)
        {
            // Same wrapping as BoundingRectangle, but it reads the interface's
            // Internal_BoundingRectangle_Full member.
            object ifcObj = sch_graphicalobjectIntf.Internal_BoundingRectangle_Full();
            return new CoordRect(ifcObj as ICoordRect);
        }
    }
    /// <summary>
    /// Label orientation and justification exchanged as enums on this side and as ints on the
    /// interface side.
    /// </summary>
    public static class ISch_LabelHelper
    {
        public static void SetState_Orientation(this ISch_Label sch_labelIntf, TRotationBy90 argRotation)
        {
            // TRotationBy90 goes across as its int value; GetState_Orientation below casts the int
            // back the same way.
            int iArgRotation = (int)argRotation;
            sch_labelIntf.SetState_Orientation(iArgRotation);
        }
        public static void SetState_Justification(this ISch_Label sch_labelIntf, TTextJustification argValue)
        {
            int iArgValue = (int)argValue;
            sch_labelIntf.SetState_Justification(iArgValue);
        }
        public static TRotationBy90 GetState_Orientation(this ISch_Label sch_labelIntf)
        {
            // The int is cast back to TRotationBy90 with no check, so a value outside the named
            // rotations is returned as is.
            int iTRotation = sch_labelIntf.Internal_GetState_Orientation();
            return (TRotationBy90)iTRotation;
        }
        public static TTextJustification GetState_Justification(this ISch_Label sch_labelIntf)
        {
            int iTTextJustification = sch_labelIntf.Internal_GetState_Justification();
            return (TTextJustification)iTTextJustification;
        }
    }
    /// <summary>
    /// Horizontal and vertical text anchors converted between enums and the interface's ints.
    /// </summary>
    public static class ISch_ComplexTextHelper
    {
        public static void SetState_TextHorzAnchor(this ISch_ComplexText sch_complextextIntf, TTextHorzAnchor arg)
        {
            int iArg = (int)arg;
            sch_complextextIntf.SetState_TextHorzAnchor(iArg);
        }
        public static void SetState_TextVertAnchor(this ISch_ComplexText sch_complextextIntf, TTextVertAnchor arg)
        {
            int iArg = (int)arg;
            sch_complextextIntf.SetState_TextVertAnchor(iArg);
        }
        public static TTextHorzAnchor GetState_TextHorzAnchor(this ISch_ComplexText sch_complextextIntf)
        {
            int iTTextHorzAnchor = sch_complextextIntf.Internal_GetState_TextHorzAnchor();
            // The anchor ints are cast to their enums without validation, here and for the
            // vertical anchor below.
            return (TTextHorzAnchor)iTTextHorzAnchor;
        }
        public static TTextVertAnchor GetState_TextVertAnchor(this ISch_ComplexText sch_complextextIntf)
        {
            int iTTextVertAnchor = sch_complextextIntf.Internal_GetState_TextVertAnchor();
            return (TTextVertAnchor)iTTextVertAnchor;
        }
    }
    /// <summary>
    /// Sheet-level settings, units, document rectangles, object registration, hit testing,
    /// context-menu counting and interactive picking on a schematic document.
    /// </summary>
    public static class ISch_DocumentHelper
    {
        public static void SetState_DocumentBorderStyle(this ISch_Document sch_documentIntf, TSheetDocumentBorderStyle argValue)
        {
            int iArgValue = (int)argValue;
            // Border style, sheet style, orientation and unit setters all reduce their enum to an
            // int before calling the interface.
            sch_documentIntf.SetState_DocumentBorderStyle(iArgValue);
        }
        public static void SetState_SheetStyle(this ISch_Document sch_documentIntf, TSheetStyle argValue)
        {
            int iArgValue = (int)argValue;
            sch_documentIntf.SetState_SheetStyle(iArgValue);
        }
        public static void SetState_WorkspaceOrientation(this ISch_Document sch_documentIntf, TSheetOrientation argValue)
        {
            int iArgValue = (int)argValue;
            sch_documentIntf.SetState_WorkspaceOrientation(iArgValue);
        }
        public static void SetState_Unit(this ISch_Document sch_documentIntf, TUnit argValue)
        {
            int iArgValue = (int)argValue;
            sch_documentIntf.SetState_Unit(iArgValue);
        }
        public static TSheetDocumentBorderStyle GetState_DocumentBorderStyle(this ISch_Document sch_documentIntf)
        {
            int iTSheetDocumentBorderStyle = sch_documentIntf.Internal_GetState_DocumentBorderStyle();
            // The document getters reverse that: each int from the interface is cast back to its
            // enum without checking.
            return (TSheetDocumentBorderStyle)iTSheetDocumentBorderStyle;
        }
        public static TSheetStyle GetState_SheetStyle(this ISch_Document sch_documentIntf)
        {
            int iTSheetStyle = sch_documentIntf.Internal_GetState_SheetStyle();
            return (TSheetStyle)iTSheetStyle;
        }
        public static TSheetOrientation GetState_WorkspaceOrientation(this ISch_Document sch_documentIntf)
        {
            int iTSheetOrientation = sch_documentIntf.Internal_GetState_WorkspaceOrientation();
            return (TSheetOrientation)iTSheetOrientation;
        }
        public static TUnit GetState_Unit(this ISch_Document sch_documentIntf)
        {
            int iTUnit = sch_documentIntf.Internal_GetState_Unit();
            return (TUnit)iTUnit;
        }
        public static TUnitSystem GetState_UnitSystem(this ISch_Document sch_documentIntf)
        {
            int iTUnitSystem = sch_documentIntf.Internal_GetState_UnitSystem();
            // Reads the same TUnitSystem enum type that Setstate_Default on a container takes.
            return (TUnitSystem)iTUnitSystem;
        }
        public static CoordRect Graphical_VirtualRectangle(this ISch_Document sch_documentIntf)
        {
            object ifcObj = sch_documentIntf.Internal_Graphical_VirtualRectangle();
            // The virtual rectangle comes back as an object and is wrapped in a fresh CoordRect.
            return new CoordRect(ifcObj as ICoordRect);
        }
        public static CoordRect BoundingRectangle_Selected(this ISch_Document sch_documentIntf)
        {
            object ifcObj = sch_documentIntf.Internal_BoundingRectangle_Selected();
            // The rectangle around the selected objects is wrapped the same way; a non-ICoordRect
            // result reaches the constructor as null.
            return new CoordRect(ifcObj as ICoordRect);
        }
        public static void RegisterSchObjectInContainer(this ISch_Document sch_documentIntf, ISch_BasicContainer argObject)
        {
            // The object is widened to object so the call binds to the interface's registration
            // member; unregistering below follows the same pattern.
            object ifcArgObject = argObject;
            sch_documentIntf.RegisterSchObjectInContainer(ifcArgObject);
        }
        public static void UnRegisterSchObjectFromContainer(this ISch_Document sch_documentIntf, ISch_BasicContainer argObject)
        {
            object ifcArgObject = argObject;
            sch_documentIntf.UnRegisterSchObjectFromContainer(ifcArgObject);
        }
        public static string ObjectReferenceZone(this ISch_Document sch_documentIntf, ISch_BasicContainer argObject)
        {
            object ifcArgObject = argObject;
            // The zone string from the interface is returned unchanged; no trimming or null
            // handling happens here.
            string sObjectReferenceZone = sch_documentIntf.ObjectReferenceZone(ifcArgObject);
            return sObjectReferenceZone;
        }
        public static ISch_HitTest CreateHitTest(this ISch_Document sch_documentIntf, THitTestMode argTestMode, DXP.Point argLocation)
        {
            int iArgTestMode = (int)argTestMode;
            DXP.IPoint ifcArgLocation = argLocation;
            // The test mode goes across as an int and the location as the caller's IPoint; the
            // hit-test result is downcast and becomes null if it is not an ISch_HitTest.
            object ifcObj = sch_documentIntf.Internal_CreateHitTest(iArgTestMode, ifcArgLocation);
            return ifcObj as ISch_HitTest;
        }
        public static int CountContextMenuObjects(this ISch_Document sch_documentIntf, TObjectSet argObjectSet)
        {
            // The typed object set is turned into a mask by SetHelper<TObjectId>.GetSetMask with
            // the constant 68 and wrapped in a new DXP.TransportSet; AddFilter_ObjectSet builds
            // its set with the identical expression.
            DXP.ITransportSet ifcArgObjectSet = new DXP.TransportSet(DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 68));
            int iCountContextMenuObjects = sch_documentIntf.CountContextMenuObjects(ifcArgObjectSet);
            return iCountContextMenuObjects;
        }
        public static ISch_HitTest PopupMenuHitTest(this ISch_Document sch_documentIntf)
        {
            // The popup-menu hit test comes back as an object and is downcast, yielding null for
            // anything that is not an ISch_HitTest.
            object ifcObj = sch_documentIntf.Internal_PopupMenuHitTest();
            return ifcObj as ISch_HitTest;
        }
        public static bool ChooseLocationInteractively(this ISch_Document sch_documentIntf, ref DXP.Point argLocation, string argPrompt)
        {
            // The caller's Point goes into an IPoint local because a ref argument must match the
            // parameter type exactly.
            DXP.IPoint ifcArgLocation = argLocation;
            bool bChooseLocationInteractively = sch_documentIntf.ChooseLocationInteractively(ref ifcArgLocation, argPrompt);
            // The interface may replace the location with any IPoint; if it is not already a
            // DXP.Point it is wrapped in a new one, so the `as` below yields a DXP.Point in that
            // case.
            if (!(ifcArgLocation is DXP.Point))
            {
                ifcArgLocation = new DXP.Point(ifcArgLocation);
            }
            // If the interface left the caller's original Point in place, the caller gets that
            // same object back; otherwise it gets the wrapped replacement.
            argLocation = ifcArgLocation as DXP.Point;
            return bChooseLocationInteractively;
        }
        public static bool ChooseRectangleInteractively(this ISch_Document sch_documentIntf, ref CoordRect argRect, string argPrompt1, string argPrompt2)
        {
            ICoordRect ifcArgRect = argRect;
            // Same ref round trip as ChooseLocationInteractively, with both prompt strings
            // forwarded unchanged and the bool result returned as is.
            bool bChooseRectangleInteractively = sch_documentIntf.ChooseRectangleInteractively(ref ifcArgRect, argPrompt1, argPrompt2);
            // A replacement rectangle that is not a CoordRect is wrapped in a new CoordRect so the
            // caller's ref variable keeps its declared type.
            if (!(ifcArgRect is CoordRect))
            {
                ifcArgRect = new CoordRect(ifcArgRect);
            }
            argRect = ifcArgRect as CoordRect;
            return bChooseRectangleInteractively;
        }
    }
    /// <summary>
    /// Forwards component selection, pin highlighting and listener registration to a component
    /// painter view.
    /// </summary>
    public static class IComponentPainterViewHelper
    {
        public static void SetComponentByHandle(this IComponentPainterView componentpainterviewIntf, ISch_Component argHandle, int argPartIndex)
        {
            // The component is widened to object; the part index is passed unchanged, with no
            // range check on this side.
            object ifcArgHandle = argHandle;
            componentpainterviewIntf.SetComponentByHandle(ifcArgHandle, argPartIndex);
        }
        public static void HighLightComponentPins(this IComponentPainterView componentpainterviewIntf, string argPinNameList, int argHighlightColor, int argNonHighlightColor)
        {
            // Both colour ints and the pin name list string are forwarded as given; the format of
            // the list is whatever the view's HighLightComponentPins expects.
            int iArgHighlightColor = argHighlightColor;
            int iArgNonHighlightColor = argNonHighlightColor;
            componentpainterviewIntf.HighLightComponentPins(argPinNameList, iArgHighlightColor, iArgNonHighlightColor);
        }
        public static void RegisterListener(this IComponentPainterView componentpainterviewIntf, IComponentPinSelectionListener argPinSelectionListener)
        {
            // The listener is widened to object so the call binds to the view's object-typed
            // RegisterListener.
            object ifcArgPinSelectionListener = argPinSelectionListener;
            componentpainterviewIntf.RegisterListener(ifcArgPinSelectionListener);
        }
    }
    public static class ISch_ArcHelper
    {
        /// <summary>
        /// Line width here and in the Line, Circle, Rectangle, SheetSymbol and Polygon helpers is a
        /// TSize on this side and an int on the interface side, cast unchecked both ways.
        /// </summary>
        public static TSize GetState_LineWidth(this ISch_Arc sch_arcIntf)
        {
            int iTSize = sch_arcIntf.Internal_GetState_LineWidth();
            return (TSize)iTSize;
        }
        public static void SetState_LineWidth(this ISch_Arc sch_arcIntf, TSize argSize)
        {
            int iArgSize = (int)argSize;
            sch_arcIntf.SetState_LineWidth(iArgSize);
        }
    }
    public static class ISch_LineHelper
    {
        public static DXP.Point GetState_Corner(this ISch_Line sch_lineIntf)
        {
            // The corner point is wrapped in a new DXP.Point on each call, like the location
            // getter.
            object ifcObj = sch_lineIntf.Internal_GetState_Corner();
            return new DXP.Point(ifcObj as DXP.IPoint);
        }
        public static TSize GetState_LineWidth(this ISch_Line sch_lineIntf)
        {
            int iTSize = sch_lineIntf.Internal_GetState_LineWidth();
            return (TSize)iTSize;
        }
        public static TLineStyle GetState_LineStyle(this ISch_Line sch_lineIntf)
        {
            // The line style int is cast to TLineStyle; the same enum is used by
            // ISch_BasicPolylineHelper.
            int iTLineStyle = sch_lineIntf.Internal_GetState_LineStyle();
            return (TLineStyle)iTLineStyle;
        }
        public static void SetState_Corner(this ISch_Line sch_lineIntf, DXP.Point argLocation)
        {
            // The caller's Point object is passed as the IPoint for the new corner.
            DXP.IPoint ifcArgLocation = argLocation;
            sch_lineIntf.SetState_Corner(ifcArgLocation);
        }
        public static void SetState_LineWidth(this ISch_Line sch_lineIntf, TSize argSize)
        {
            int iArgSize = (int)argSize;
            sch_lineIntf.SetState_LineWidth(iArgSize);
        }
        public static void SetState_LineStyle(this ISch_Line sch_lineIntf, TLineStyle argStyle)
        {
            int iArgStyle = (int)argStyle;
            sch_lineIntf.SetState_LineStyle(iArgStyle);
        }
    }
    public static class ISch_CircleHelper
    {
        public static void SetState_LineWidth(this ISch_Circle sch_circleIntf, TSize argWidth)
        {
            int iArgWidth = (int)argWidth;
            sch_circleIntf.SetState_LineWidth(iArgWidth);
        }
        public static TSize GetState_LineWidth(this ISch_Circle sch_circleIntf)
        {
            int iTSize = sch_circleIntf.Internal_GetState_LineWidth();
            return (TSize)iTSize;
        }
    }
    /// <summary>
    /// Power object style as a TPowerObjectStyle enum over the interface's int.
    /// </summary>
    public static class ISch_PowerObjectHelper
    {
        public static void SetState_Style(this ISch_PowerObject sch_powerobjectIntf, TPowerObjectStyle argStyle)
        {
            int iArgStyle = (int)argStyle;
            sch_powerobjectIntf.SetState_Style(iArgStyle);
        }
        public static TPowerObjectStyle GetState_Style(this ISch_PowerObject sch_powerobjectIntf)
        {
            int iTPowerObjectStyle = sch_powerobjectIntf.Internal_GetState_Style();
            return (TPowerObjectStyle)iTPowerObjectStyle;
        }
    }
    /// <summary>
    /// Read-only state, parameter type and variant option for a schematic parameter.
    /// </summary>
    public static class ISch_ParameterHelper
    {
        public static void SetState_ReadOnlyState(this ISch_Parameter sch_parameterIntf, TParameter_ReadOnlyState argR)
        {
            // TParameter_ReadOnlyState and TParameterType setters both cast to int; their getters
            // cast back without validation.
            int iArgR = (int)argR;
            sch_parameterIntf.SetState_ReadOnlyState(iArgR);
        }
        public static void SetState_ParamType(this ISch_Parameter sch_parameterIntf, TParameterType argN)
        {
            int iArgN = (int)argN;
            sch_parameterIntf.SetState_ParamType(iArgN);
        }
        public static TParameter_ReadOnlyState GetState_ReadOnlyState(this ISch_Parameter sch_parameterIntf)
        {
            int iTParam = sch_parameterIntf.Internal_GetState_ReadOnlyState();
            return (TParameter_ReadOnlyState)iTParam;
        }
        public static TParameterType GetState_ParamType(this ISch_Parameter sch_parameterIntf)
        {
            int iTParameterType = sch_parameterIntf.Internal_GetState_ParamType();
            return (TParameterType)iTParameterType;
        }
        public static void SetState_VariantOption(this ISch_Parameter sch_parameterIntf, EDP.IVariantOption argV)
        {
            // The variant option is widened to object so the call binds to the interface member
            // taking object.
            object ifcArgV = argV;
            sch_parameterIntf.SetState_VariantOption(ifcArgV);
        }
        public static EDP.IVariantOption GetState_VariantOption(this ISch_Parameter sch_parameterIntf)
        {
            object ifcObj = sch_parameterIntf.Internal_GetState_VariantOption();
            // A returned object that is not an EDP.IVariantOption becomes null here.
            EDP.IVariantOption retObj = ifcObj as EDP.IVariantOption;
            return retObj;
        }
    }
    /// <summary>
    /// Corner and line width for a rectangle, following the same point-wrapping and TSize-casting
    /// rules as ISch_LineHelper.
    /// </summary>
    public static class ISch_RectangleHelper
    {
        public static void SetState_Corner(this ISch_Rectangle sch_rectangleIntf, DXP.Point argLocation)
        {
            DXP.IPoint ifcArgLocation = argLocation;
            sch_rectangleIntf.SetState_Corner(ifcArgLocation);
        }
        public static void SetState_LineWidth(this ISch_Rectangle sch_rectangleIntf, TSize argSize)
        {
            int iArgSize = (int)argSize;
            sch_rectangleIntf.SetState_LineWidth(iArgSize);
        }
        public static DXP.Point GetState_Corner(this ISch_Rectangle sch_rectangleIntf)
        {
            object ifcObj = sch_rectangleIntf.Internal_GetState_Corner();
            return new DXP.Point(ifcObj as DXP.IPoint);
        }
        public static TSize GetState_LineWidth(this ISch_Rectangle sch_rectangleIntf)
        {
            int iTSize = sch_rectangleIntf.Internal_GetState_LineWidth();
            return (TSize)iTSize;
        }
    }
    /// <summary>
    /// Text colour, horizontal alignment and margins for a text frame.
    /// </summary>
    public static class ISch_TextFrameHelper
    {
        public static void SetState_TextColor(this ISch_TextFrame sch_textframeIntf, int argValue)
        {
            int iArgValue = argValue;
            sch_textframeIntf.SetState_TextColor(iArgValue);
        }
        public static void SetState_Alignment(this ISch_TextFrame sch_textframeIntf, THorizontalAlign argValue)
        {
            int iArgValue = (int)argValue;
            sch_textframeIntf.SetState_Alignment(iArgValue);
        }
        public static int GetState_TextColor(this ISch_TextFrame sch_textframeIntf)
        {
            int iTColor = sch_textframeIntf.Internal_GetState_TextColor();
            return iTColor;
        }
        public static THorizontalAlign GetState_Alignment(this ISch_TextFrame sch_textframeIntf)
        {
            int iTHorizontalAlign = sch_textframeIntf.Internal_GetState_Alignment();
            return (THorizontalAlign)iTHorizontalAlign;
        }
        public static void SetState_TextMargins(this ISch_TextFrame sch_textframeIntf, CoordRect argValue)
        {
            // Margins are given as a CoordRect, passed to the interface as the caller's own object
            // through ICoordRect.
            ICoordRect ifcArgValue = argValue;
            sch_textframeIntf.SetState_TextMargins(ifcArgValue);
        }
        public static CoordRect GetState_TextMargins(this ISch_TextFrame sch_textframeIntf)
        {
            object ifcObj = sch_textframeIntf.Internal_GetState_TextMargins();
            // The margins read back are wrapped in a new CoordRect, so changing the result has no
            // effect through this reference unless the caller sets it again.
            return new CoordRect(ifcObj as ICoordRect);
        }
    }
    /// <summary>
    /// Arrow style, side, I/O type, text and harness colours, and owning sheet symbol for a sheet
    /// entry.
    /// </summary>
    public static class ISch_SheetEntryHelper
    {
        public static void SetState_Style(this ISch_SheetEntry sch_sheetentryIntf, TPortArrowStyle argValue)
        {
            int iArgValue = (int)argValue;
            // Style, side and I/O type setters each cast their enum to int; the matching getters
            // below cast the ints back unchecked.
            sch_sheetentryIntf.SetState_Style(iArgValue);
        }
        public static void SetState_Side(this ISch_SheetEntry sch_sheetentryIntf, TLeftRightSide argValue)
        {
            int iArgValue = (int)argValue;
            sch_sheetentryIntf.SetState_Side(iArgValue);
        }
        public static void SetState_IOType(this ISch_SheetEntry sch_sheetentryIntf, TPortIO argValue)
        {
            int iArgValue = (int)argValue;
            sch_sheetentryIntf.SetState_IOType(iArgValue);
        }
        public static void SetState_TextColor(this ISch_SheetEntry sch_sheetentryIntf, int argValue)
        {
            int iArgValue = argValue;
            sch_sheetentryIntf.SetState_TextColor(iArgValue);
        }
        public static TPortArrowStyle GetState_Style(this ISch_SheetEntry sch_sheetentryIntf)
        {
            int iTPortArrowStyle = sch_sheetentryIntf.Internal_GetState_Style();
            return (TPortArrowStyle)iTPortArrowStyle;
        }
        public static TLeftRightSide GetState_Side(this ISch_SheetEntry sch_sheetentryIntf)
        {
            int iTLeftRightSide = sch_sheetentryIntf.Internal_GetState_Side();
            return (TLeftRightSide)iTLeftRightSide;
        }
        public static TPortIO GetState_IOType(this ISch_SheetEntry sch_sheetentryIntf)
        {
            int iTPortIO = sch_sheetentryIntf.Internal_GetState_IOType();
            return (TPortIO)iTPortIO;
        }
        public static int GetState_TextColor(this ISch_SheetEntry sch_sheetentryIntf)
        {
            int iTColor = sch_sheetentryIntf.Internal_GetState_TextColor();
            return iTColor;
        }
        public static ISch_SheetSymbol GetState_OwnerSchSheetSymbol(this ISch_SheetEntry sch_sheetentryIntf)
        {
            // The owner is downcast to ISch_SheetSymbol, giving null if the interface returns
            // anything else.
            object ifcObj = sch_sheetentryIntf.Internal_GetState_OwnerSchSheetSymbol();
            return ifcObj as ISch_SheetSymbol;
        }
        public static void SetState_HarnessColor(this ISch_SheetEntry sch_sheetentryIntf, int argValue)
        {
            int iArgValue = argValue;
            // Harness colour is a plain int in both directions, like the text colour.
            sch_sheetentryIntf.SetState_HarnessColor(iArgValue);
        }
        public static int GetState_HarnessColor(this ISch_SheetEntry sch_sheetentryIntf)
        {
            int iTColor = sch_sheetentryIntf.Internal_GetState_HarnessColor();
            return iTColor;
        }
    }
    /// <summary>
    /// Line width, symbol type, file-name and sheet-name objects, and library identifier kind for a
    /// sheet symbol.
    /// </summary>
    public static class ISch_SheetSymbolHelper
    {
        public static void SetState_LineWidth(this ISch_SheetSymbol sch_sheetsymbolIntf, TSize argValue)
        {
            int iArgValue = (int)argValue;
            sch_sheetsymbolIntf.SetState_LineWidth(iArgValue);
        }
        public static TSize GetState_LineWidth(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
            int iTSize = sch_sheetsymbolIntf.Internal_GetState_LineWidth();
            return (TSize)iTSize;
        }
        public static ISch_SheetFileName GetState_SchSheetFileName(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
            // The file-name and sheet-name objects are downcast to their interfaces, each yielding
            // null if the returned object is of another type.
            object ifcObj = sch_sheetsymbolIntf.Internal_GetState_SchSheetFileName();
            return ifcObj as ISch_SheetFileName;
        }
        public static ISch_SheetName GetState_SchSheetName(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
            object ifcObj = sch_sheetsymbolIntf.Internal_GetState_SchSheetName();
            return ifcObj as ISch_SheetName;
        }
        public static void SetState_SymbolType(this ISch_SheetSymbol sch_sheetsymbolIntf, TSheetSymbolType argValue)
        {
            int iArgValue = (int)argValue;
            // SetState_SymbolType and ChangeSymbolType take the same enum and forward the same
            // int, but to differently named interface members.
            sch_sheetsymbolIntf.SetState_SymbolType(iArgValue);
        }
        public static TSheetSymbolType GetState_SymbolType(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
            int iTSheetSymbolType = sch_sheetsymbolIntf.Internal_GetState_SymbolType();
            return (TSheetSymbolType)iTSheetSymbolType;
        }
        public static EDP.TLibIdentifierKind GetState_LibIdentifierKind(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
            int iLibIdKind = sch_sheetsymbolIntf.Internal_GetState_LibIdentifierKind();
            // The library identifier kind is cast to EDP.TLibIdentifierKind without validation, as
            // in ISch_ModelDatafileLinkHelper.
            return (EDP.TLibIdentifierKind)iLibIdKind;
        }
        public static void ChangeSymbolType(this ISch_SheetSymbol sch_sheetsymbolIntf, TSheetSymbolType argType)
        {
            int iArgType = (int)argType;
            sch_sheetsymbolIntf.ChangeSymbolType(iArgType);
        }
    }
    /// <summary>
    /// Line width and indexed vertices for a polygon.
    /// </summary>
    public static class ISch_PolygonHelper
    {
        public static void SetState_LineWidth(this ISch_Polygon sch_polygonIntf, TSize argValue)
        {
            int iArgValue = (int)argValue;
            sch_polygonIntf.SetState_LineWidth(iArgValue);
        }
        public static void SetState_Vertex(this ISch_Polygon sch_polygonIntf, int argI, DXP.Point argLocation)
        {
            DXP.IPoint ifcArgLocation = argLocation;
            // The vertex index is passed through unchanged; any bounds rule belongs to the
            // interface's SetState_Vertex.
            sch_polygonIntf.SetState_Vertex(argI, ifcArgLocation);
        }
        public static TSize GetState_LineWidth(this ISch_Polygon sch_polygonIntf)
        {
            int iTSize = sch_polygonIntf.Internal_GetState_LineWidth();
            return (TSize)iTSize;
        }
        public static DXP.Point GetState_Vertex(this ISch_Polygon sch_polygonIntf, int argI)
        {
            // The vertex at index argI is wrapped in a new DXP.Point; the index is not checked on
            // this side.
            object ifcObj = sch_polygonIntf.Internal_GetState_Vertex(argI);
            return new DXP.Point(ifcObj as DXP.IPoint);
        }
    }
    /// <summary>
    /// Line style for polylines, converted between TLineStyle and int.
    /// </summary>
    public static class ISch_BasicPolylineHelper
    {
        public static void SetState_LineStyle(this ISch_BasicPolyline sch_basicpolylineIntf, TLineStyle argValue)
        {
            int iArgValue = (int)argValue;
            sch_basicpolylineIntf.SetState_LineStyle(iArgValue);
        }
        public static TLineStyle GetState_LineStyle(this ISch_BasicPolyline sch_basicpolylineIntf)
        {
            int iTLineStyle = sch_basicpolylineIntf.Internal_GetState_LineStyle();
            return (TLineStyle)iTLineStyle;
        }
    }
    /// <summary>
    /// Underline colour for a wire, exchanged as a raw int both ways.
    /// </summary>
    public static class ISch_WireHelper
    {
        public static void SetState_UnderlineColor(this ISch_Wire sch_wireIntf, int argValue)
        {
            int iArgValue = argValue;
            sch_wireIntf.SetState_UnderlineColor(iArgValue);
        }
        public static int GetState_UnderlineColor(this ISch_Wire sch_wireIntf)
        {
            int iTColor = sch_wireIntf.Internal_GetState_UnderlineColor();
            return iTColor;
        }
    }
    /// <summary>
    /// Orientation and style for a parameter set, each cast between its enum and int.
    /// </summary>
    public static class ISch_ParameterSetHelper
    {
        public static void SetState_Orientation(this ISch_ParameterSet sch_parametersetIntf, TRotationBy90 argValue)
        {
            int iArgValue = (int)argValue;
            sch_parametersetIntf.SetState_Orientation(iArgValue);
        }
        public static TRotationBy90 GetState_Orientation(this ISch_ParameterSet sch_parametersetIntf)
        {
            int iTRotationBy90 = sch_parametersetIntf.Internal_GetState_Orientation();
            return (TRotationBy90)iTRotationBy90;
        }
        public static void SetState_Style(this ISch_ParameterSet sch_parametersetIntf, TParameterSetStyle argStyle)
        {
            int iArgStyle = (int)argStyle;
            sch_parametersetIntf.SetState_Style(iArgStyle);
        }
        public static TParameterSetStyle GetState_Style(this ISch_ParameterSet sch_parametersetIntf)
        {
            int iTParameterSetStyle = sch_parametersetIntf.Internal_GetState_Style();
            return (TParameterSetStyle)iTParameterSetStyle;
        }
    }
    public static class ISch_HitTestHelper
    {
        /// <summary>
        /// The hit index is forwarded unchanged and the result is downcast to ISch_GraphicalObject,
        /// so an out-of-type entry comes back null.
        /// </summary>
        public static ISch_GraphicalObject GetState_HitObject(this ISch_HitTest sch_hittestIntf, int argI)
        {
            object ifcObj = sch_hittestIntf.Internal_GetState_HitObject(argI);
            return ifcObj as ISch_GraphicalObject;
        }
    }
    /// <summary>
    /// Filtering, depth and stepping for an iterator obtained from SchIterator_Create.
    /// </summary>
    public static class ISch_IteratorHelper
    {
        public static void AddFilter_ObjectSet(this ISch_Iterator sch_iteratorIntf, TObjectSet argObjectSet)
        {
            // The object set filter is built with the same mask expression as
            // CountContextMenuObjects, so both encode a TObjectSet identically.
            DXP.ITransportSet ifcArgObjectSet = new DXP.TransportSet(DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 68));
            sch_iteratorIntf.AddFilter_ObjectSet(ifcArgObjectSet);
        }
        public static void SetState_IterationDepth(this ISch_Iterator sch_iteratorIntf, TIterationDepth argIterationDepth)
        {
            // The iteration depth enum is reduced to its int before being passed to the interface.
            int iArgIterationDepth = (int)argIterationDepth;
            sch_iteratorIntf.SetState_IterationDepth(iArgIterationDepth);
        }
        public static ISch_BasicContainer FirstSchObject(this ISch_Iterator sch_iteratorIntf)
        {
            // A null result means the interface returned null or an object that is not an
            // ISch_BasicContainer; this helper cannot tell the two apart.
            object ifcObj = sch_iteratorIntf.Internal_FirstSchObject();
            return ifcObj as ISch_BasicContainer;
        }
        public static ISch_BasicContainer NextSchObject(this ISch_Iterator sch_iteratorIntf)
        {
            // The next-object step uses the same downcast, so the same null ambiguity applies when
            // looping until null.
            object ifcObj = sch_iteratorIntf.Internal_NextSchObject();
            return ifcObj as ISch_BasicContainer;
        }
    }
    public static class ISch_ModelDatafileLinkHelper
    {
        public static EDP.TLibIdentifierKind GetState_LibIdentifierKind(this ISch_ModelDatafileLink sch_modeldatafilelinkIntf)
        {
            int iLibIdKind = sch_modeldatafilelinkIntf.Internal_GetState_LibIdentifierKind();
            return (EDP.TLibIdentifierKind)iLibIdKind;
        }
    }
    public static class ISch_ImplementationHelper
    {
        /// <summary>
        /// The designator string is forwarded unchanged and the result is downcast to
        /// ISch_MapDefiner.
        /// </summary>
        public static ISch_MapDefiner GetState_SchDefinerByInterfaceDesignator(this ISch_Implementation sch_implementationIntf, string argS)
        {
            object ifcObj = sch_implementationIntf.Internal_GetState_SchDefinerByInterfaceDesignator(argS);
            return ifcObj as ISch_MapDefiner;
        }
        public static ISch_ModelDatafileLink GetState_SchDatafileLink(this ISch_Implementation sch_implementationIntf, int argI)
        {
            // The link index goes through unchanged; a result that is not an
            // ISch_ModelDatafileLink becomes null.
            object ifcObj = sch_implementationIntf.Internal_GetState_SchDatafileLink(argI);
            return ifcObj as ISch_ModelDatafileLink;
        }
    }
}

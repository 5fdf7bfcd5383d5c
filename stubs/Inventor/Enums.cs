// Stand-in for the Inventor program's object model: the enumerations the Inventor add-in (053) names,
// with the members it uses (the values are this stand-in's own).
namespace Inventor
{
    public enum ApplicationAddInTypeEnum
    {
        kTranslationApplicationAddInType,
    }
    public enum AssetTypeEnum
    {
        kAssetTypeAppearance,
    }
    /// <summary>
    /// Has no members here, so only its default value 0 exists, whereas Inventor's own enumeration
    /// lists the program's command identifiers.
    /// </summary>
    public enum CommandIDEnum
    {
    }
    public enum Curve2dTypeEnum
    {
        kBSplineCurve2d,
        kCircleArcCurve2d,
        kCircleCurve2d,
        kEllipseFullCurve2d,
        kEllipticalArcCurve2d,
        kLineSegmentCurve2d,
        kUnknownCurve2d,
    }
    public enum DocumentTypeEnum
    {
        kUnknownDocumentObject,
        kAssemblyDocumentObject,
        kPartDocumentObject,
    }
    public enum EventTimingEnum
    {
        kAfter,
        kBefore,
    }
    public enum ExitTypeEnum
    {
        kExitToTop,
    }
    public enum HandlingCodeEnum
    {
        kEventCanceled,
        kEventHandled,
        kEventNotHandled,
    }
    public enum HoleTypeEnum
    {
        kCounterBoreHole,
        kCounterSinkHole,
        kDrilledHole,
    }
    public enum IOMechanismEnum
    {
        kFileBrowseIOMechanism,
    }
    public enum ImportedAssemblyOrganizationTypeEnum
    {
        kImportedAsMultiBodyPart,
    }
    public enum ObjectTypeEnum
    {
        kAssemblyComponentDefinitionObject,
        kPartComponentDefinitionObject,
        kSketchLineObject,
        kSketchArcObject,
        kSketchCircleObject,
        kSketchEllipseObject,
        kSketchPointObject,
        kSketchEntityObject,
        kCoincidentConstraintObject,
        kFilletConstantRadiusEdgeSetObject,
        kSketchControlPointSplineObject,
        kSketchEquationCurveObject,
        kSketchSplineObject,
    }
    public enum PartFeatureChamferTypeEnum
    {
        kDistanceChamferType,
    }
    public enum PartFeatureContinuityEnum
    {
        kTangentContinuity,
    }
    public enum PartFeatureExtentDirectionEnum
    {
        kNegativeExtentDirection,
        kPositiveExtentDirection,
        kSymmetricExtentDirection,
    }
    public enum PartFeatureExtentEnum
    {
        kDistanceExtent,
        kThroughAllExtent,
    }
    public enum PartFeatureFilletTypeEnum
    {
        kContinuousFilletType,
    }
    public enum PartFeatureOperationEnum
    {
        kCutOperation,
        kJoinOperation,
        kNewBodyOperation,
        kSurfaceOperation,
    }
    public enum PlacementTypeEnum
    {
        kSketchPlacement,
    }
    public enum ValueTypeEnum
    {
        kDoubleType,
        kIntegerType,
        kStringType,
    }
    public enum CommandTypesEnum
    {
        kShapeEditCmdType,
        kQueryOnlyCmdType,
        kNonShapeEditCmdType,
    }
    public enum ButtonDisplayEnum
    {
        kDisplayTextInLearningMode,
        kAlwaysDisplayText,
        kNoTextWithIcon,
    }
}

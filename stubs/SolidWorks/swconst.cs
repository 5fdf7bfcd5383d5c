// Plain stand-in for the SOLIDWORKS constants (namespace SolidWorks.Interop.swconst): only the enums and members the
// add-in (027, 026) names. The four enums 026 embeds (swCurveTypes_e, swDocumentTypes_e, swSaveAsmAsPartOptions_e,
// swSketchSegments_e) keep 026's values; the others are numbered here (the stand-in host is the only other side that
// reads them). Option enums the add-in combines with | are bit values.
namespace SolidWorks.Interop.swconst
{
    public enum swCurveTypes_e
    {
        LINE_TYPE = 3001,
        CIRCLE_TYPE = 3002,
        ELLIPSE_TYPE = 3003,
        INTERSECTION_TYPE = 3004,
        BCURVE_TYPE = 3005,
        SPCURVE_TYPE = 3006,
        CONSTPARAM_TYPE = 3008,
        TRIMMED_TYPE = 3009,
    }

    public enum swDocumentTypes_e
    {
        swDocNONE = 0,
        swDocPART = 1,
        swDocASSEMBLY = 2,
        swDocDRAWING = 3,
        swDocSDM = 4,
    }

    public enum swSaveAsmAsPartOptions_e
    {
        swSaveAsmAsPart_AllComponents = 1,
        swSaveAsmAsPart_ExteriorComponents = 2,
        swSaveAsmAsPart_ExteriorFaces = 3,
    }

    /// <summary>026's values; 027 also names a circle segment, numbered after them.</summary>
    public enum swSketchSegments_e
    {
        swSketchLINE = 0,
        swSketchARC = 1,
        swSketchELLIPSE = 2,
        swSketchSPLINE = 3,
        swSketchTEXT = 4,
        swSketchPARABOLA = 5,
        swSketchCIRCLE = 6,
    }
    public enum swAddComponentConfigOptions_e
    {
        swAddComponentConfigOptions_CurrentSelectedConfig = 1,
    }

    public enum swAssociatedEntityStates_e
    {
        swIsEntityAmbiguous = 1,
        swIsEntityDeleted = 2,
        swIsEntityInvalid = 3,
        swIsEntitySuppressed = 4,
    }

    public enum swAttributeAddOptions_e
    {
        swAttributeAdd_CreateIfDoesNotExist = 1,
    }

    public enum swAttributeCreateOptions_e
    {
        swAttributeCreateOptions_OverWriteIfAlreadyExists = 1,
    }

    public enum swBodyBaseFeature_e
    {
        swBodyBaseFeature_None = 1,
    }

    /// <summary>
    /// In SOLIDWORKS swAllBodies is -1 and swSolidBody is 0; this stub uses 1 and 2, so only code
    /// that passes the member names gets matching values.
    /// </summary>
    public enum swBodyType_e
    {
        swAllBodies = 1,
        swSolidBody = 2,
    }

    public enum swComponentSolvingOption_e
    {
        swComponentRigidSolving = 1,
    }

    public enum swComponentSuppressionState_e
    {
        swComponentSuppressed = 1,
        swComponentResolved = 2,
        swComponentFullyResolved = 3,
    }

    public enum swCustomInfoType_e
    {
        swCustomInfoText = 1,
    }

    public enum swDeleteSelectionOptions_e
    {
        swDelete_Absorbed = 1,
        swDelete_Children = 2,
    }

    public enum swDocTemplateTypes_e
    {
        swDocTemplateTypePART = 1,
        swDocTemplateTypeASSEMBLY = 2,
    }

    /// <summary>
    /// In SOLIDWORKS this enum starts at zero (swEndCondBlind is 0, swEndCondThroughAll is 1); this
    /// stub numbers both members one higher.
    /// </summary>
    public enum swEndConditions_e
    {
        swEndCondBlind = 1,
        swEndCondThroughAll = 2,
    }

    public enum swInConfigurationOpts_e
    {
        swAllConfiguration = 1,
    }

    public enum swLoadExternalReferencedDocuments_e
    {
        swLoadExternalReferencedDocuments_Never = 1,
    }

    public enum swMateType_e
    {
        swMateDISTANCE = 1,
    }

    public enum swOpenDocOptions_e
    {
        swOpenDocOptions_Silent = 1,
        swOpenDocOptions_ReadOnly = 2,
        swOpenDocOptions_LoadModel = 4,
        swOpenDocOptions_LoadLightweight = 8,
    }

    public enum swParamType_e
    {
        swParamTypeInteger = 1,
        swParamTypeString = 2,
        swParamTypeDouble = 3,
    }

    public enum swRebuildOptions_e
    {
        swRebuildAll = 1,
    }

    public enum swRenderMaterialMappingType_e
    {
        swRenderMaterialMappingTypeCylindrical = 1,
    }

    public enum swRenderMaterialMaskType_e
    {
        swRenderMaterialMaskTypeFromImage = 1,
    }

    public enum swRenderMaterialProjectionReference_e
    {
        swRenderMaterialProjectionReference_Cartesian = 1,
    }

    public enum swSaveAsOptions_e
    {
        swSaveAsOptions_Silent = 1,
    }

    public enum swSaveAsVersion_e
    {
        swSaveAsCurrentVersion = 1,
    }

    public enum swSelectOption_e
    {
        swSelectOptionDefault = 0,
        swSelectOption_Default = 0,
    }

    public enum swShellType_e
    {
        swUnknownType = 1,
    }

    public enum swStartConditions_e
    {
        swStartSketchPlane = 1,
    }

    public enum swTempBodySelectOptions_e
    {
        swTempBodySelectOptionNone = 1,
    }

    public enum swUserPreferenceDoubleValue_e
    {
        swDefaultDisplayCol = 1,
    }

    public enum swUserPreferenceIntegerValue_e
    {
        swBodyBaseFeature = 1,
        swLoadExternalReferencedDocuments = 2,
    }

    public enum swUserPreferenceToggle_e
    {
        swEnable3DRebuildRectFeedback = 1,
        swInputDimValOnCreate = 2,
        swNormalSelectMacroFeature = 3,
        swNotifyThreeDriverReleaseVsBuild = 4,
        swUpdateExteriorFaceGraphics = 5,
    }

    public enum swWzdHoleTypes_e
    {
        swSlotThru = 1,
    }

    /// <summary>Added for the add-in's own wrapper (SolidSDK): the default templates of new documents.</summary>
    public enum swUserPreferenceStringValue_e
    {
        swDefaultTemplatePart = 1,
        swDefaultTemplateAssembly = 2,
    }
}

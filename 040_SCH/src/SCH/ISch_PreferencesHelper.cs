using System;
namespace SCH;

/// <summary>Ref:SCH.ISch_Preferences Helper wrapper. adds tuning features.</summary>
public static class ISch_PreferencesHelper
{
    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_SelectionColor(this ISch_Preferences sch_preferencesIntf)
    {
        // Colors are passed through as plain Int32 with no conversion or packing applied here.
        return sch_preferencesIntf.Internal_Get_SelectionColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_MultiSelectionColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_MultiSelectionColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_ResizeColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_ResizeColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_TranslateRotateColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_TranslateRotateColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_VisibleGridColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_VisibleGridColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TVisibleGrid Get_VisibleGridStyle(this ISch_Preferences sch_preferencesIntf)
    {
        // The raw integer is cast straight to the enum; a value outside the defined members is
        // kept, not rejected.
        return (TVisibleGrid)sch_preferencesIntf.Internal_Get_VisibleGridStyle();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TCursorShape Get_GraphicsCursorStyle(this ISch_Preferences sch_preferencesIntf)
    {
        // Same unchecked integer-to-enum cast as the other enum getters.
        return (TCursorShape)sch_preferencesIntf.Internal_Get_GraphicsCursorStyle();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TOrcadFootPrint Get_OrcadFootPrint(this ISch_Preferences sch_preferencesIntf)
    {
        return (TOrcadFootPrint)sch_preferencesIntf.Internal_Get_OrcadFootPrint();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TAutoPanStyle Get_AutoPanStyle(this ISch_Preferences sch_preferencesIntf)
    {
        return (TAutoPanStyle)sch_preferencesIntf.Internal_Get_AutoPanStyle();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TChosenDocumentScope Get_DocumentScope(this ISch_Preferences sch_preferencesIntf)
    {
        return (TChosenDocumentScope)sch_preferencesIntf.Internal_Get_DocumentScope();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TLibraryScope Get_LibraryScope(this ISch_Preferences sch_preferencesIntf)
    {
        return (TLibraryScope)sch_preferencesIntf.Internal_Get_LibraryScope();
    }

    /// <summary>wrapper to automatically cast TSheetStyle(enum) to int.</summary>
    public static Int32 Get_SheetStyle_XSize(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
    {
        // The getters taking TSheetStyle all send its underlying number, so the enum order must
        // match what the raw side expects.
        var sheetstyleAsint = (int)argS;
        return sch_preferencesIntf.Get_SheetStyle_XSize(sheetstyleAsint);
    }

    /// <summary>wrapper to automatically cast TSheetStyle(enum) to int.</summary>
    public static Int32 Get_SheetStyle_YSize(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
    {
        var sheetstyleAsint = (int)argS;
        return sch_preferencesIntf.Get_SheetStyle_YSize(sheetstyleAsint);
    }

    /// <summary>wrapper to automatically cast TSheetStyle(enum) to int.</summary>
    public static Int32 Get_SheetStyle_XZones(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
    {
        var sheetstyleAsint = (int)argS;
        return sch_preferencesIntf.Get_SheetStyle_XZones(sheetstyleAsint);
    }

    /// <summary>wrapper to automatically cast TSheetStyle(enum) to int.</summary>
    public static Int32 Get_SheetStyle_YZones(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
    {
        var sheetstyleAsint = (int)argS;
        return sch_preferencesIntf.Get_SheetStyle_YZones(sheetstyleAsint);
    }

    /// <summary>wrapper to automatically cast TSheetStyle(enum) to int.</summary>
    public static Int32 Get_SheetStyle_MarginWidth(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
    {
        var sheetstyleAsint = (int)argS;
        return sch_preferencesIntf.Get_SheetStyle_MarginWidth(sheetstyleAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static TPolylineCutterMode Get_PolylineCutterMode(this ISch_Preferences sch_preferencesIntf)
    {
        return (TPolylineCutterMode)sch_preferencesIntf.Internal_Get_PolylineCutterMode();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TShowCutterBoxMode Get_ShowCutterBoxMode(this ISch_Preferences sch_preferencesIntf)
    {
        return (TShowCutterBoxMode)sch_preferencesIntf.Internal_Get_ShowCutterBoxMode();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TShowCutterMarkersMode Get_ShowCutterMarkersMode(this ISch_Preferences sch_preferencesIntf)
    {
        return (TShowCutterMarkersMode)sch_preferencesIntf.Internal_Get_ShowCutterMarkersMode();
    }

    /// <summary>wrapper to automatically cast DXP.TErrorLevel(enum) to int.</summary>
    public static Boolean Get_ViolationDisplayByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel)
    {
        Int32 levelAsint = (int)argLevel;
        // The error level is sent by its underlying number; the raw call returns whether that
        // level is displayed.
        return sch_preferencesIntf.Get_ViolationDisplayByLevel(levelAsint);
    }

    /// <summary>wrapper to automatically cast DXP.TErrorLevel(enum) to int.</summary>
    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_ViolationColorByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel)
    {
        Int32 levelAsint = (int)argLevel;
        // The color for the level comes back as a raw Int32, as with the other color getters.
        return sch_preferencesIntf.Internal_Get_ViolationColorByLevel(levelAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSheetStyle Get_DefaultSheetStyle(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSheetStyle)sch_preferencesIntf.Internal_Get_DefaultSheetStyle();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_WireAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_WireAutoJunctionsColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_ManualJunctionsColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_ManualJunctionsColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_BusAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_BusAutoJunctionsColor();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TUnit Get_DefaultUnit(this ISch_Preferences sch_preferencesIntf)
    {
        return (TUnit)sch_preferencesIntf.Internal_Get_DefaultUnit();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TUnitSystem Get_DefaultUnitSystem(this ISch_Preferences sch_preferencesIntf)
    {
        return (TUnitSystem)sch_preferencesIntf.Internal_Get_DefaultUnitSystem();
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_SelectionColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        // The copy into a local adds nothing; the value reaches the raw setter unchanged.
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_SelectionColor(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_MultiSelectionColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_MultiSelectionColor(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_ResizeColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_ResizeColor(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_TranslateRotateColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_TranslateRotateColor(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_VisibleGridColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_VisibleGridColor(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TVisibleGrid(enum) to int.</summary>
    public static void Set_VisibleGridStyle(this ISch_Preferences sch_preferencesIntf, TVisibleGrid argValue)
    {
        // Enum setters send the underlying number, so any undefined enum value is forwarded as
        // well.
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_VisibleGridStyle(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TCursorShape(enum) to int.</summary>
    public static void Set_GraphicsCursorStyle(this ISch_Preferences sch_preferencesIntf, TCursorShape argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_GraphicsCursorStyle(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TOrcadFootPrint(enum) to int.</summary>
    public static void Set_OrcadFootPrint(this ISch_Preferences sch_preferencesIntf, TOrcadFootPrint argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_OrcadFootPrint(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TAutoPanStyle(enum) to int.</summary>
    public static void Set_AutoPanStyle(this ISch_Preferences sch_preferencesIntf, TAutoPanStyle argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_AutoPanStyle(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TChosenDocumentScope(enum) to int.</summary>
    public static void Set_DocumentScope(this ISch_Preferences sch_preferencesIntf, TChosenDocumentScope argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_DocumentScope(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TLibraryScope(enum) to int.</summary>
    public static void Set_LibraryScope(this ISch_Preferences sch_preferencesIntf, TLibraryScope argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_LibraryScope(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TPolylineCutterMode(enum) to int.</summary>
    public static void Set_PolylineCutterMode(this ISch_Preferences sch_preferencesIntf, TPolylineCutterMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_PolylineCutterMode(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TShowCutterBoxMode(enum) to int.</summary>
    public static void Set_ShowCutterBoxMode(this ISch_Preferences sch_preferencesIntf, TShowCutterBoxMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_ShowCutterBoxMode(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TShowCutterMarkersMode(enum) to int.</summary>
    public static void Set_ShowCutterMarkersMode(this ISch_Preferences sch_preferencesIntf, TShowCutterMarkersMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_ShowCutterMarkersMode(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast DXP.TErrorLevel(enum) to int.</summary>
    public static void Set_ViolationDisplayByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel, Boolean argValue)
    {
        Int32 levelAsint = (int)argLevel;
        // Level and flag are forwarded in this order, matching the raw signature.
        sch_preferencesIntf.Set_ViolationDisplayByLevel(levelAsint, argValue);
    }

    /// <summary>wrapper to automatically cast DXP.TErrorLevel(enum) to int.</summary>
    public static void Set_ViolationColorByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel, Int32 argValue)
    {
        Int32 levelAsint = (int)argLevel;
        // Level is converted and the color passed through unchanged.
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_ViolationColorByLevel(levelAsint, inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TSheetStyle(enum) to int.</summary>
    public static void Set_DefaultSheetStyle(this ISch_Preferences sch_preferencesIntf, TSheetStyle argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_DefaultSheetStyle(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_WireAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_WireAutoJunctionsColor(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_ManualJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_ManualJunctionsColor(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_BusAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_BusAutoJunctionsColor(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TUnit(enum) to int.</summary>
    public static void Set_DefaultUnit(this ISch_Preferences sch_preferencesIntf, TUnit argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_DefaultUnit(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TUnitSystem(enum) to int.</summary>
    public static Int32 GridPresetsCount(this ISch_Preferences sch_preferencesIntf, TUnitSystem argUnit)
    {
        Int32 unitAsint = (int)argUnit;
        // The count is per unit system; the result bounds the index GridPresetAt accepts for that
        // same system.
        return sch_preferencesIntf.GridPresetsCount(unitAsint);
    }

    /// <summary>wrapper to automatically cast TUnitSystem(enum) to int.</summary>
    /// <summary>helper method to account for return type.</summary>
    public static IGridSetting? GridPresetAt(this ISch_Preferences sch_preferencesIntf, TUnitSystem argUnit, Int32 argnIndex)
    {
        Int32 unitAsint = (int)argUnit;
        // Use an index below GridPresetsCount for the same unit system; a non-IGridSetting result
        // becomes null.
        return sch_preferencesIntf.Internal_GridPresetAt(unitAsint, argnIndex) as IGridSetting;
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSize Get_WireAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf)
    {
        // Junction sizes come back as raw integers cast to TSize without checking.
        return (TSize)sch_preferencesIntf.Internal_Get_WireAutoJunctionsSize();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSize Get_BusAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSize)sch_preferencesIntf.Internal_Get_BusAutoJunctionsSize();
    }

    /// <summary>wrapper to automatically cast TSize(enum) to int.</summary>
    public static void Set_WireAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_WireAutoJunctionsSize(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TSize(enum) to int.</summary>
    public static void Set_BusAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_BusAutoJunctionsSize(inputvalueAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static TCrossRefSheetStyle Get_CrossRefSheetStyle(this ISch_Preferences sch_preferencesIntf)
    {
        // Cross-reference styles use the same unchecked cast as the other enum getters.
        return (TCrossRefSheetStyle)sch_preferencesIntf.Internal_Get_CrossRefSheetStyle();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TCrossRefLocationStyle Get_CrossRefLocationStyle(this ISch_Preferences sch_preferencesIntf)
    {
        return (TCrossRefLocationStyle)sch_preferencesIntf.Internal_Get_CrossRefLocationStyle();
    }

    /// <summary>wrapper to automatically cast TCrossRefSheetStyle(enum) to int.</summary>
    public static void Set_CrossRefSheetStyle(this ISch_Preferences sch_preferencesIntf, TCrossRefSheetStyle argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_CrossRefSheetStyle(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TCrossRefLocationStyle(enum) to int.</summary>
    public static void Set_CrossRefLocationStyle(this ISch_Preferences sch_preferencesIntf, TCrossRefLocationStyle argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_CrossRefLocationStyle(inputvalueAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSuperscriptMode Get_SuperscriptDesignator(this ISch_Preferences sch_preferencesIntf)
    {
        // All five superscript getters share TSuperscriptMode and the same unchecked cast.
        return (TSuperscriptMode)sch_preferencesIntf.Internal_Get_SuperscriptDesignator();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSuperscriptMode Get_SuperscriptNetLabel(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSuperscriptMode)sch_preferencesIntf.Internal_Get_SuperscriptNetLabel();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSuperscriptMode Get_SuperscriptPort(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSuperscriptMode)sch_preferencesIntf.Internal_Get_SuperscriptPort();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSuperscriptMode Get_SuperscriptSheetNumber(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSuperscriptMode)sch_preferencesIntf.Internal_Get_SuperscriptSheetNumber();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSuperscriptMode Get_SuperscriptDocumentNumber(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSuperscriptMode)sch_preferencesIntf.Internal_Get_SuperscriptDocumentNumber();
    }

    /// <summary>wrapper to automatically cast TSuperscriptMode(enum) to int.</summary>
    public static void Set_SuperscriptDesignator(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_SuperscriptDesignator(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TSuperscriptMode(enum) to int.</summary>
    public static void Set_SuperscriptNetLabel(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_SuperscriptNetLabel(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TSuperscriptMode(enum) to int.</summary>
    public static void Set_SuperscriptPort(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_SuperscriptPort(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TSuperscriptMode(enum) to int.</summary>
    public static void Set_SuperscriptSheetNumber(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_SuperscriptSheetNumber(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TSuperscriptMode(enum) to int.</summary>
    public static void Set_SuperscriptDocumentNumber(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_SuperscriptDocumentNumber(inputvalueAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSize Get_DragStairSize(this ISch_Preferences sch_preferencesIntf)
    {
        // Drag sizes follow the same TSize cast as the junction sizes.
        return (TSize)sch_preferencesIntf.Internal_Get_DragStairSize();
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSize Get_DragJunctionsSize(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSize)sch_preferencesIntf.Internal_Get_DragJunctionsSize();
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_DragJunctionsColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_DragJunctionsColor();
    }

    /// <summary>wrapper to automatically cast TSize(enum) to int.</summary>
    public static void Set_DragStairSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_DragStairSize(inputvalueAsint);
    }

    /// <summary>wrapper to automatically cast TSize(enum) to int.</summary>
    public static void Set_DragJunctionsSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_DragJunctionsSize(inputvalueAsint);
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_DragJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_DragJunctionsColor(inputvalueAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static TSize Get_DragStepSize(this ISch_Preferences sch_preferencesIntf)
    {
        return (TSize)sch_preferencesIntf.Internal_Get_DragStepSize();
    }

    /// <summary>wrapper to automatically cast TSize(enum) to int.</summary>
    public static void Set_DragStepSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
    {
        Int32 inputvalueAsint = (int)argValue;
        sch_preferencesIntf.Set_DragStepSize(inputvalueAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_WireDragJunctionsColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_WireDragJunctionsColor();
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_WireDragJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_WireDragJunctionsColor(inputvalueAsint);
    }

    /// <summary>helper method to account for return type.</summary>
    public static Int32 Get_BusDragJunctionsColor(this ISch_Preferences sch_preferencesIntf)
    {
        return sch_preferencesIntf.Internal_Get_BusDragJunctionsColor();
    }

    /// <summary>wrapper to pass the color value as int.</summary>
    public static void Set_BusDragJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
    {
        Int32 inputvalueAsint = argValue;
        sch_preferencesIntf.Set_BusDragJunctionsColor(inputvalueAsint);
    }
}

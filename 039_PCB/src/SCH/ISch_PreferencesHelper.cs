/*
 * Typed getters and setters over schematic preferences. They cover editor colors, grid, cursor,
 * auto-pan, search scopes, sheet sizes per sheet style, polyline cutter display, violation display
 * and color per error level, junction and drag sizes and colors, cross reference styles,
 * superscript modes and units. Most getters call an Internal_ member and cast its integer to the
 * wanted enum, while setters call the plainly named member and cast enum arguments to int. Color
 * values and sheet dimensions stay Int32. Keyed lookups take a sheet style, an error level or a
 * unit system, passed as its integer.
 */
using DXP;
using System;

namespace SCH
{
    /// <summary>
    /// Every conversion in this class is an unchecked cast, so enum members and integers map one to
    /// one by underlying value, and no method validates its input.
    /// </summary>
    public static class ISch_PreferencesHelper
    {
        /// <summary>
        /// Returns the color integer as the preferences give it, with no conversion or range check.
        /// </summary>
        public static Int32 Get_SelectionColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_SelectionColor();        
            return methodReturnValue;
        }
        
        public static Int32 Get_MultiSelectionColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_MultiSelectionColor();        
            return methodReturnValue;
        }
        
        /// <summary>
        /// The resize, translate/rotate and visible grid color getters follow the same Int32
        /// pass-through; only enum-typed values get a cast.
        /// </summary>
        public static Int32 Get_ResizeColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_ResizeColor();        
            return methodReturnValue;
        }
        
        public static Int32 Get_TranslateRotateColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_TranslateRotateColor();        
            return methodReturnValue;
        }
        
        public static Int32 Get_VisibleGridColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_VisibleGridColor();        
            return methodReturnValue;
        }
        
        /// <summary>
        /// Cast example: if Internal_Get_VisibleGridStyle returns 1, the caller gets the
        /// TVisibleGrid member whose underlying value is 1, or an unnamed value if no member has
        /// it.
        /// </summary>
        public static TVisibleGrid Get_VisibleGridStyle(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_VisibleGridStyle();        
            return (TVisibleGrid)methodReturnValue;
        }
        
        /// <summary>
        /// The cursor shape arrives as an int, and the cast turns it into TCursorShape without
        /// checking that it names a member.
        /// </summary>
        public static TCursorShape Get_GraphicsCursorStyle(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_GraphicsCursorStyle();        
            return (TCursorShape)methodReturnValue;
        }
        
        /// <summary>
        /// Get_OrcadFootPrint and Set_OrcadFootPrint use the same enum type, so a value read here
        /// can be written back unchanged.
        /// </summary>
        public static TOrcadFootPrint Get_OrcadFootPrint(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_OrcadFootPrint();        
            return (TOrcadFootPrint)methodReturnValue;
        }
        
        /// <summary>
        /// The auto-pan style follows the same pattern: it is read as an int and returned as
        /// TAutoPanStyle.
        /// </summary>
        public static TAutoPanStyle Get_AutoPanStyle(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_AutoPanStyle();        
            return (TAutoPanStyle)methodReturnValue;
        }
        
        /// <summary>
        /// Returns TChosenDocumentScope, the same type that Set_DocumentScope takes.
        /// </summary>
        public static TChosenDocumentScope Get_DocumentScope(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_DocumentScope();        
            return (TChosenDocumentScope)methodReturnValue;
        }
        
        /// <summary>
        /// The library scope is a separate setting from the document scope, with its own enum type,
        /// TLibraryScope.
        /// </summary>
        public static TLibraryScope Get_LibraryScope(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_LibraryScope();        
            return (TLibraryScope)methodReturnValue;
        }
        
        /// <summary>
        /// The sheet style here is a key, not a value to set. Its integer selects which style's X
        /// size comes back, and the size is returned as Int32 without conversion.
        /// </summary>
        public static Int32 Get_SheetStyle_XSize(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
        {
            int inputArgS = (int)argS;
            Int32 methodReturnValue = sch_preferencesIntf.Get_SheetStyle_XSize(inputArgS);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// Called with the same style as Get_SheetStyle_XSize, this returns the other dimension of
        /// that style.
        /// </summary>
        public static Int32 Get_SheetStyle_YSize(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
        {
            int inputArgS = (int)argS;
            Int32 methodReturnValue = sch_preferencesIntf.Get_SheetStyle_YSize(inputArgS);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// Zone counts per style use the same keyed lookup. Like the size lookups, these call the
        /// plainly named member rather than an Internal_ one.
        /// </summary>
        public static Int32 Get_SheetStyle_XZones(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
        {
            int inputArgS = (int)argS;
            Int32 methodReturnValue = sch_preferencesIntf.Get_SheetStyle_XZones(inputArgS);        
            return methodReturnValue;
        }
        
        public static Int32 Get_SheetStyle_YZones(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
        {
            int inputArgS = (int)argS;
            Int32 methodReturnValue = sch_preferencesIntf.Get_SheetStyle_YZones(inputArgS);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// The margin width is read for the given style; passing a different TSheetStyle selects a
        /// different entry.
        /// </summary>
        public static Int32 Get_SheetStyle_MarginWidth(this ISch_Preferences sch_preferencesIntf, TSheetStyle argS)
        {
            int inputArgS = (int)argS;
            Int32 methodReturnValue = sch_preferencesIntf.Get_SheetStyle_MarginWidth(inputArgS);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// The cutter mode is read as an int and cast to TPolylineCutterMode;
        /// Set_PolylineCutterMode sends it back the same way.
        /// </summary>
        public static TPolylineCutterMode Get_PolylineCutterMode(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_PolylineCutterMode();        
            return (TPolylineCutterMode)methodReturnValue;
        }
        
        /// <summary>
        /// The box and marker display modes are two separate settings, each with its own enum type
        /// and getter.
        /// </summary>
        public static TShowCutterBoxMode Get_ShowCutterBoxMode(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_ShowCutterBoxMode();        
            return (TShowCutterBoxMode)methodReturnValue;
        }
        
        public static TShowCutterMarkersMode Get_ShowCutterMarkersMode(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_ShowCutterMarkersMode();        
            return (TShowCutterMarkersMode)methodReturnValue;
        }
        
        /// <summary>
        /// Reads, for one error level, whether violations of that level are displayed. The Boolean
        /// comes back unchanged.
        /// </summary>
        public static Boolean Get_ViolationDisplayByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel)
        {
            int inputArgLevel = (int)argLevel;
            Boolean methodReturnValue = sch_preferencesIntf.Get_ViolationDisplayByLevel(inputArgLevel);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// Unlike the display lookup just above, this one goes through
        /// Internal_Get_ViolationColorByLevel. Both take the level as its integer value.
        /// </summary>
        public static Int32 Get_ViolationColorByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel)
        {
            int inputArgLevel = (int)argLevel;
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_ViolationColorByLevel(inputArgLevel);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// The default style returned here can be passed straight to the Get_SheetStyle_ lookups
        /// above to read its sizes, zones and margin.
        /// </summary>
        public static TSheetStyle Get_DefaultSheetStyle(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_DefaultSheetStyle();        
            return (TSheetStyle)methodReturnValue;
        }
        
        /// <summary>
        /// Wire, manual and bus junction colors are three separate Int32 settings, each with its
        /// own getter and setter.
        /// </summary>
        public static Int32 Get_WireAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_WireAutoJunctionsColor();        
            return methodReturnValue;
        }
        
        public static Int32 Get_ManualJunctionsColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_ManualJunctionsColor();        
            return methodReturnValue;
        }
        
        public static Int32 Get_BusAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_BusAutoJunctionsColor();        
            return methodReturnValue;
        }
        
        /// <summary>
        /// Returns the default unit as TUnit, a different type from the TUnitSystem returned just
        /// below.
        /// </summary>
        public static TUnit Get_DefaultUnit(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_DefaultUnit();        
            return (TUnit)methodReturnValue;
        }
        
        /// <summary>
        /// The unit system read here is a TUnitSystem, the key type that GridPresetsCount and
        /// GridPresetAt take, so it can select which preset list to read.
        /// </summary>
        public static TUnitSystem Get_DefaultUnitSystem(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_DefaultUnitSystem();        
            return (TUnitSystem)methodReturnValue;
        }
        
        /// <summary>
        /// Stores the Int32 as given, so a color encoding the preferences do not expect is not
        /// caught here.
        /// </summary>
        public static void Set_SelectionColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_SelectionColor(inputArgValue);
        }
        
        public static void Set_MultiSelectionColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_MultiSelectionColor(inputArgValue);
        }
        
        /// <summary>
        /// The resize and translate/rotate colors are set independently of the selection colors
        /// above.
        /// </summary>
        public static void Set_ResizeColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_ResizeColor(inputArgValue);
        }
        
        public static void Set_TranslateRotateColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_TranslateRotateColor(inputArgValue);
        }
        
        public static void Set_VisibleGridColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_VisibleGridColor(inputArgValue);
        }
        
        /// <summary>
        /// Casts the enum to int before the call, so any TVisibleGrid value, named or not, is sent
        /// as its underlying integer.
        /// </summary>
        public static void Set_VisibleGridStyle(this ISch_Preferences sch_preferencesIntf, TVisibleGrid argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_VisibleGridStyle(inputArgValue);
        }
        
        /// <summary>
        /// The cursor style set here is the value Get_GraphicsCursorStyle returns later as
        /// TCursorShape.
        /// </summary>
        public static void Set_GraphicsCursorStyle(this ISch_Preferences sch_preferencesIntf, TCursorShape argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_GraphicsCursorStyle(inputArgValue);
        }
        
        public static void Set_OrcadFootPrint(this ISch_Preferences sch_preferencesIntf, TOrcadFootPrint argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_OrcadFootPrint(inputArgValue);
        }
        
        /// <summary>
        /// Sends the auto-pan style's integer to Set_AutoPanStyle.
        /// </summary>
        public static void Set_AutoPanStyle(this ISch_Preferences sch_preferencesIntf, TAutoPanStyle argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_AutoPanStyle(inputArgValue);
        }
        
        /// <summary>
        /// The scope enum is cast to int here and cast back in Get_DocumentScope, so a round trip
        /// keeps the value.
        /// </summary>
        public static void Set_DocumentScope(this ISch_Preferences sch_preferencesIntf, TChosenDocumentScope argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_DocumentScope(inputArgValue);
        }
        
        public static void Set_LibraryScope(this ISch_Preferences sch_preferencesIntf, TLibraryScope argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_LibraryScope(inputArgValue);
        }
        
        /// <summary>
        /// The three cutter settings are written separately, so setting the mode leaves the box and
        /// marker display modes as they were in this wrapper.
        /// </summary>
        public static void Set_PolylineCutterMode(this ISch_Preferences sch_preferencesIntf, TPolylineCutterMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_PolylineCutterMode(inputArgValue);
        }
        
        public static void Set_ShowCutterBoxMode(this ISch_Preferences sch_preferencesIntf, TShowCutterBoxMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_ShowCutterBoxMode(inputArgValue);
        }
        
        public static void Set_ShowCutterMarkersMode(this ISch_Preferences sch_preferencesIntf, TShowCutterMarkersMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_ShowCutterMarkersMode(inputArgValue);
        }
        
        /// <summary>
        /// Takes the level key first and the flag second, the same order in which
        /// Set_ViolationColorByLevel takes level and color.
        /// </summary>
        public static void Set_ViolationDisplayByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel, Boolean argValue)
        {
            int inputArgLevel = (int)argLevel;
            Boolean inputArgValue = argValue;
            sch_preferencesIntf.Set_ViolationDisplayByLevel(inputArgLevel, inputArgValue);
        }
        
        /// <summary>
        /// Only the level is cast; the color Int32 goes through untouched.
        /// </summary>
        public static void Set_ViolationColorByLevel(this ISch_Preferences sch_preferencesIntf, DXP.TErrorLevel argLevel, Int32 argValue)
        {
            int inputArgLevel = (int)argLevel;
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_ViolationColorByLevel(inputArgLevel, inputArgValue);
        }
        
        /// <summary>
        /// Changes which TSheetStyle Get_DefaultSheetStyle reports; the per-style sizes are read
        /// through their own keyed getters.
        /// </summary>
        public static void Set_DefaultSheetStyle(this ISch_Preferences sch_preferencesIntf, TSheetStyle argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_DefaultSheetStyle(inputArgValue);
        }
        
        /// <summary>
        /// Each junction color setter writes only its own setting, so wire, manual and bus colors
        /// can differ.
        /// </summary>
        public static void Set_WireAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_WireAutoJunctionsColor(inputArgValue);
        }
        
        public static void Set_ManualJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_ManualJunctionsColor(inputArgValue);
        }
        
        public static void Set_BusAutoJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_BusAutoJunctionsColor(inputArgValue);
        }
        
        /// <summary>
        /// Sets the default unit by its integer value.
        /// </summary>
        public static void Set_DefaultUnit(this ISch_Preferences sch_preferencesIntf, TUnit argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_DefaultUnit(inputArgValue);
        }
        
        /// <summary>
        /// Counts the presets stored for one unit system. It pairs with GridPresetAt, which takes
        /// the same unit plus an index.
        /// </summary>
        public static Int32 GridPresetsCount(this ISch_Preferences sch_preferencesIntf, TUnitSystem argUnit)
        {
            int inputArgUnit = (int)argUnit;
            Int32 methodReturnValue = sch_preferencesIntf.GridPresetsCount(inputArgUnit);        
            return methodReturnValue;
        }
        
        /// <summary>
        /// The index goes through unchanged while the unit is cast to int, and a result that is not
        /// an IGridSetting becomes null. A preset can be compared or copied with the SameAs and
        /// CopyTo grid setting helpers.
        /// </summary>
        public static IGridSetting GridPresetAt(this ISch_Preferences sch_preferencesIntf, TUnitSystem argUnit, Int32 argnIndex)
        {
            int inputArgUnit = (int)argUnit;
            object methodReturnValue = sch_preferencesIntf.Internal_GridPresetAt(inputArgUnit, argnIndex);
            return methodReturnValue as IGridSetting;
        }
        
        /// <summary>
        /// Returns the same TSize type that connections use, so a size read here can be passed to
        /// AddConnectionXY_WithSize.
        /// </summary>
        public static TSize Get_WireAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_WireAutoJunctionsSize();        
            return (TSize)methodReturnValue;
        }
        
        /// <summary>
        /// The bus junction size is kept apart from the wire junction size above, and each is read
        /// through its own Internal_ member.
        /// </summary>
        public static TSize Get_BusAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_BusAutoJunctionsSize();        
            return (TSize)methodReturnValue;
        }
        
        /// <summary>
        /// Casts the TSize to its integer for Set_WireAutoJunctionsSize.
        /// </summary>
        public static void Set_WireAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_WireAutoJunctionsSize(inputArgValue);
        }
        
        public static void Set_BusAutoJunctionsSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_BusAutoJunctionsSize(inputArgValue);
        }
        
        /// <summary>
        /// The sheet and location parts of cross references are two settings with two enum types,
        /// TCrossRefSheetStyle and TCrossRefLocationStyle.
        /// </summary>
        public static TCrossRefSheetStyle Get_CrossRefSheetStyle(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_CrossRefSheetStyle();        
            return (TCrossRefSheetStyle)methodReturnValue;
        }
        
        public static TCrossRefLocationStyle Get_CrossRefLocationStyle(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_CrossRefLocationStyle();        
            return (TCrossRefLocationStyle)methodReturnValue;
        }
        
        /// <summary>
        /// Each cross reference setter casts its own enum type, so the sheet style and location
        /// style values cannot be swapped by mistake at compile time.
        /// </summary>
        public static void Set_CrossRefSheetStyle(this ISch_Preferences sch_preferencesIntf, TCrossRefSheetStyle argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_CrossRefSheetStyle(inputArgValue);
        }
        
        public static void Set_CrossRefLocationStyle(this ISch_Preferences sch_preferencesIntf, TCrossRefLocationStyle argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_CrossRefLocationStyle(inputArgValue);
        }
        
        /// <summary>
        /// The five superscript settings (designator, net label, port, sheet number and document
        /// number) share TSuperscriptMode, so a mode read from one can be written to another.
        /// </summary>
        public static TSuperscriptMode Get_SuperscriptDesignator(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_SuperscriptDesignator();        
            return (TSuperscriptMode)methodReturnValue;
        }
        
        public static TSuperscriptMode Get_SuperscriptNetLabel(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_SuperscriptNetLabel();        
            return (TSuperscriptMode)methodReturnValue;
        }
        
        public static TSuperscriptMode Get_SuperscriptPort(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_SuperscriptPort();        
            return (TSuperscriptMode)methodReturnValue;
        }
        
        public static TSuperscriptMode Get_SuperscriptSheetNumber(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_SuperscriptSheetNumber();        
            return (TSuperscriptMode)methodReturnValue;
        }
        
        public static TSuperscriptMode Get_SuperscriptDocumentNumber(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_SuperscriptDocumentNumber();        
            return (TSuperscriptMode)methodReturnValue;
        }
        
        /// <summary>
        /// Each superscript setter sends the mode's integer to its own interface member, leaving
        /// the other four settings alone in this wrapper.
        /// </summary>
        public static void Set_SuperscriptDesignator(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_SuperscriptDesignator(inputArgValue);
        }
        
        public static void Set_SuperscriptNetLabel(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_SuperscriptNetLabel(inputArgValue);
        }
        
        public static void Set_SuperscriptPort(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_SuperscriptPort(inputArgValue);
        }
        
        public static void Set_SuperscriptSheetNumber(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_SuperscriptSheetNumber(inputArgValue);
        }
        
        public static void Set_SuperscriptDocumentNumber(this ISch_Preferences sch_preferencesIntf, TSuperscriptMode argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_SuperscriptDocumentNumber(inputArgValue);
        }
        
        /// <summary>
        /// The drag stair, drag junction and drag step sizes are each a separate TSize setting.
        /// </summary>
        public static TSize Get_DragStairSize(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_DragStairSize();        
            return (TSize)methodReturnValue;
        }
        
        public static TSize Get_DragJunctionsSize(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_DragJunctionsSize();        
            return (TSize)methodReturnValue;
        }
        
        /// <summary>
        /// The drag junction color stays Int32, unlike the TSize values around it.
        /// </summary>
        public static Int32 Get_DragJunctionsColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_DragJunctionsColor();        
            return methodReturnValue;
        }
        
        public static void Set_DragStairSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_DragStairSize(inputArgValue);
        }
        
        /// <summary>
        /// Sets the drag junction size, which is separate from the auto-junction sizes above.
        /// </summary>
        public static void Set_DragJunctionsSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_DragJunctionsSize(inputArgValue);
        }
        
        public static void Set_DragJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_DragJunctionsColor(inputArgValue);
        }
        
        /// <summary>
        /// Read through Internal_Get_DragStepSize, and written back with Set_DragStepSize using the
        /// same TSize cast.
        /// </summary>
        public static TSize Get_DragStepSize(this ISch_Preferences sch_preferencesIntf)
        {
            int methodReturnValue = sch_preferencesIntf.Internal_Get_DragStepSize();        
            return (TSize)methodReturnValue;
        }
        
        public static void Set_DragStepSize(this ISch_Preferences sch_preferencesIntf, TSize argValue)
        {
            int inputArgValue = (int)argValue;
            sch_preferencesIntf.Set_DragStepSize(inputArgValue);
        }
        
        /// <summary>
        /// Kept separate from Get_DragJunctionsColor and Get_BusDragJunctionsColor; each reads its
        /// own Internal_ member.
        /// </summary>
        public static Int32 Get_WireDragJunctionsColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_WireDragJunctionsColor();        
            return methodReturnValue;
        }
        
        public static void Set_WireDragJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_WireDragJunctionsColor(inputArgValue);
        }
        
        public static Int32 Get_BusDragJunctionsColor(this ISch_Preferences sch_preferencesIntf)
        {
            Int32 methodReturnValue = sch_preferencesIntf.Internal_Get_BusDragJunctionsColor();        
            return methodReturnValue;
        }
        
        /// <summary>
        /// Writes the bus drag junction color Int32 without conversion.
        /// </summary>
        public static void Set_BusDragJunctionsColor(this ISch_Preferences sch_preferencesIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_preferencesIntf.Set_BusDragJunctionsColor(inputArgValue);
        }
    }
}

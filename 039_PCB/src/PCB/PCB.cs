/*
 * Extension methods that give typed access to PCB, layer-stack and importer interfaces whose own
 * members take or return plain object or int values. Each helper calls the matching member on the
 * interface, often an Internal_ variant. It then turns the result into the public type in one of
 * three ways: an as cast for interface results, a direct cast to an enum for int results, or a new
 * CoordPoint, CoordRect, StrokeRecord or V7_LayerBase wrapper. Arguments go the other way: they
 * are widened to object, cast to int, or null-checked and assigned to the wrapper's interface
 * type. No helper has fields or state, so any order of calls is set only by the underlying
 * objects, not here.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using DXP;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace PCB
{
/// <summary>
/// Typed access to the text and the eight track parts of an original dimension. Track1 through
/// Track8 are identical except for which Internal_TrackN member they call.
/// </summary>
public static class IPCB_OriginalDimensionHelper
{
    
    /// <summary>
    /// The as cast means a result that is not an IPCB_Text comes back as null rather than throwing
    /// InvalidCastException, and a null result stays null.
    /// </summary>
    public static PCB.IPCB_Text Text(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Text();

        return RetVal as PCB.IPCB_Text;
    }
    
    /// <summary>
    /// The result is typed as the general IPCB_Primitive, not IPCB_Track, so track-only members
    /// need a further cast or type test by the caller.
    /// </summary>
    public static PCB.IPCB_Primitive Track1(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track1();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    public static PCB.IPCB_Primitive Track2(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track2();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    public static PCB.IPCB_Primitive Track3(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track3();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    public static PCB.IPCB_Primitive Track4(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track4();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    public static PCB.IPCB_Primitive Track5(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track5();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    public static PCB.IPCB_Primitive Track6(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track6();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    public static PCB.IPCB_Primitive Track7(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track7();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    public static PCB.IPCB_Primitive Track8(this PCB.IPCB_OriginalDimension pcb_originaldimensionIntf)
    {
        object RetVal = pcb_originaldimensionIntf.Internal_Track8();

        return RetVal as PCB.IPCB_Primitive;
    }
}

/// <summary>
/// For radial diameter dimensions these casts target IPCB_Track, unlike the original dimension
/// helpers. An object that is a primitive but not a track therefore yields null here.
/// </summary>
public static class IPCB_RadialDiameterDimensionHelper
{
    
    public static PCB.IPCB_Track Arrow2_Track1(this PCB.IPCB_RadialDiameterDimension pcb_radialdiameterdimensionIntf)
    {
        object RetVal = pcb_radialdiameterdimensionIntf.Internal_Arrow2_Track1();

        return RetVal as PCB.IPCB_Track;
    }
    
    public static PCB.IPCB_Track Arrow2_Track2(this PCB.IPCB_RadialDiameterDimension pcb_radialdiameterdimensionIntf)
    {
        object RetVal = pcb_radialdiameterdimensionIntf.Internal_Arrow2_Track2();

        return RetVal as PCB.IPCB_Track;
    }
    
    /// <summary>
    /// Same pattern as the two arrow tracks: a single Internal_ call followed by an as cast, with
    /// null standing for both a null result and a non-track result.
    /// </summary>
    public static PCB.IPCB_Track Line3_Track(this PCB.IPCB_RadialDiameterDimension pcb_radialdiameterdimensionIntf)
    {
        object RetVal = pcb_radialdiameterdimensionIntf.Internal_Line3_Track();

        return RetVal as PCB.IPCB_Track;
    }
}

/// <summary>
/// Reads the net and the two end pads of a from-to. The three getters are independent calls, so
/// each may come back null on its own.
/// </summary>
public static class IPCB_FromToHelper
{
    
    public static PCB.IPCB_Net GetNet(this PCB.IPCB_FromTo pcb_fromtoIntf)
    {
        object RetVal = pcb_fromtoIntf.Internal_GetNet();

        return RetVal as PCB.IPCB_Net;
    }
    
    /// <summary>
    /// GetFromPad and GetToPad call separate members, so the two ends are never derived from each
    /// other in this code.
    /// </summary>
    public static PCB.IPCB_Pad GetFromPad(this PCB.IPCB_FromTo pcb_fromtoIntf)
    {
        object RetVal = pcb_fromtoIntf.Internal_GetFromPad();

        return RetVal as PCB.IPCB_Pad;
    }
    
    public static PCB.IPCB_Pad GetToPad(this PCB.IPCB_FromTo pcb_fromtoIntf)
    {
        object RetVal = pcb_fromtoIntf.Internal_GetToPad();

        return RetVal as PCB.IPCB_Pad;
    }
}

/// <summary>
/// Wraps an importer controller: file creation, object disposal, pre- and post-import hooks and log
/// reports. Nothing here ties these calls together, so any required order between PreImport,
/// CreateImporterFile, Import and PostImport is left to the caller and the controller.
/// </summary>
public static class IImporterControllerHelper
{
    
    /// <summary>
    /// The path string is passed through unchanged. Any checking of a null, empty or missing path
    /// happens in the controller, and a result that is not an IImporterFile becomes null.
    /// </summary>
    public static PCB.IImporterFile CreateImporterFile(this PCB.IImporterController importercontrollerIntf, string argFilePath)
    {
        object RetVal = importercontrollerIntf.Internal_CreateImporterFile(argFilePath);

        return RetVal as PCB.IImporterFile;
    }
    
    /// <summary>
    /// Round-trips the caller's reference through the controller's ref object parameter, so
    /// whatever the controller leaves in that reference is written back to the caller's variable.
    /// </summary>
    public static void DestroyObject(this PCB.IImporterController importercontrollerIntf, ref PCB.IImporterObject argObject)
    {
        // A typed variable cannot be passed by ref to an object parameter in C#, so the reference
        // is first copied into an object local.
        object LocalVariable_Object_argObject = argObject;

        importercontrollerIntf.DestroyObject(ref LocalVariable_Object_argObject);

        // If the controller cleared the reference, the caller's variable becomes null. It also
        // becomes null if the controller left an object that is not an IImporterObject.
        argObject = LocalVariable_Object_argObject as PCB.IImporterObject;
    }
    
    /// <summary>
    /// The project is only widened to object before the call; PostImport below does exactly the
    /// same with its own argument.
    /// </summary>
    public static void PreImport(this PCB.IImporterController importercontrollerIntf, EDP.IProject argProject)
    {
        object LocalVariable_Object_argProject = argProject;

        importercontrollerIntf.PreImport(LocalVariable_Object_argProject);
    }
    
    public static void PostImport(this PCB.IImporterController importercontrollerIntf, EDP.IProject argProject)
    {
        object LocalVariable_Object_argProject = argProject;

        importercontrollerIntf.PostImport(LocalVariable_Object_argProject);
    }
    
    /// <summary>
    /// The options come straight from the controller; unlike CreateLogReport, this takes no project
    /// path.
    /// </summary>
    public static PCB.ILogReportOption GetLogReportOptions(this PCB.IImporterController importercontrollerIntf)
    {
        object RetVal = importercontrollerIntf.Internal_GetLogReportOptions();

        return RetVal as PCB.ILogReportOption;
    }
    
    /// <summary>
    /// Builds a report for the given project path; AddSection on the returned ILogReport then adds
    /// top-level sections to it.
    /// </summary>
    public static PCB.ILogReport CreateLogReport(this PCB.IImporterController importercontrollerIntf, string argProjectPath)
    {
        object RetVal = importercontrollerIntf.Internal_CreateLogReport(argProjectPath);

        return RetVal as PCB.ILogReport;
    }
}

/// <summary>
/// A layer mapping's target layer can be read or set in two forms: the int-backed TV6_Layer enum
/// and the V7_LayerBase wrapper. CopyTo hands the whole mapping to another ILayerMapping.
/// </summary>
public static class ILayerMappingHelper
{
    
    public static PCB.TV6_Layer Get_MappedPCBLayer(this PCB.ILayerMapping layermappingIntf)
    {
        // The raw int is cast without checking that TV6_Layer defines it. An unknown value
        // survives as a numeric enum whose ToString prints the number instead of a member name.
        int L_RetVal = layermappingIntf.Internal_Get_MappedPCBLayer();

        return (PCB.TV6_Layer)L_RetVal;
    }
    
    public static void Set_MappedPCBLayer(this PCB.ILayerMapping layermappingIntf, PCB.TV6_Layer argValue)
    {
        // The enum's underlying int is sent as is, so a value cast from an arbitrary int also
        // reaches the mapping unchecked.
        int L_argValue = (int)argValue;

        layermappingIntf.Set_MappedPCBLayer(L_argValue);
    }
    
    public static PCB.V7_LayerBase Get_MappedPCBLayer_V7(this PCB.ILayerMapping layermappingIntf)
    {
        object RetVal = layermappingIntf.Internal_Get_MappedPCBLayer_V7();

        // A new V7_LayerBase is built even when the call returns null or a non-IV7_Layer object,
        // so this result is never null. What the wrapper holds in that case depends on the
        // V7_LayerBase constructor.
        return new PCB.V7_LayerBase(RetVal as PCB.IV7_Layer);
    }
    
    public static void Set_MappedPCBLayer_V7(this PCB.ILayerMapping layermappingIntf, PCB.V7_LayerBase argValue)
    {
        PCB.IV7_Layer Intf_argValue;

        // ReferenceEquals bypasses any == operator the wrapper may define. The branch lets a null
        // argument reach the call as null, so the assignment to IV7_Layer is only made with a
        // non-null value.
        if(System.Object.ReferenceEquals(argValue, null))
        {
            Intf_argValue = null;
        }
        else
        {
            Intf_argValue = argValue;
        }

        layermappingIntf.Set_MappedPCBLayer_V7(Intf_argValue);
    }
    
    /// <summary>
    /// The target mapping is only widened to object; which of the two mappings is changed is
    /// decided by the underlying CopyTo.
    /// </summary>
    public static void CopyTo(this PCB.ILayerMapping layermappingIntf, PCB.ILayerMapping argLayerMapping)
    {
        object LocalVariable_Object_argLayerMapping = argLayerMapping;

        layermappingIntf.CopyTo(LocalVariable_Object_argLayerMapping);
    }
}

/// <summary>
/// Index, add and name lookups on a layer map, each returning an ILayerMapping that the
/// ILayerMappingHelper methods then read or change.
/// </summary>
public static class ILayerMapHelper
{
    
    /// <summary>
    /// The index goes straight through, so the map itself decides what an out-of-range index does.
    /// </summary>
    public static PCB.ILayerMapping Get_Mapping(this PCB.ILayerMap layermapIntf, int argIndex)
    {
        object RetVal = layermapIntf.Internal_Get_Mapping(argIndex);

        return RetVal as PCB.ILayerMapping;
    }
    
    /// <summary>
    /// Each call asks the map for a new mapping; nothing here prevents adding the same layer name
    /// twice.
    /// </summary>
    public static PCB.ILayerMapping AddMapping(this PCB.ILayerMap layermapIntf)
    {
        object RetVal = layermapIntf.Internal_AddMapping();

        return RetVal as PCB.ILayerMapping;
    }
    
    /// <summary>
    /// A null result can mean either that the map returned null or that it returned something that
    /// is not an ILayerMapping.
    /// </summary>
    public static PCB.ILayerMapping FindMappingByName(this PCB.ILayerMap layermapIntf, string argLayerName)
    {
        object RetVal = layermapIntf.Internal_FindMappingByName(argLayerName);

        return RetVal as PCB.ILayerMapping;
    }
}

/// <summary>
/// Entry to a log report: its options and its top-level sections. ILogSectionHelper builds the tree
/// below each section.
/// </summary>
public static class ILogReportHelper
{
    
    public static PCB.ILogReportOption Get_Options(this PCB.ILogReport logreportIntf)
    {
        object RetVal = logreportIntf.Internal_Get_Options();

        return RetVal as PCB.ILogReportOption;
    }
    
    /// <summary>
    /// The section name is passed unchanged, so any handling of duplicate or empty names is up to
    /// the report.
    /// </summary>
    public static PCB.ILogSection AddSection(this PCB.ILogReport logreportIntf, string argSectionName)
    {
        object RetVal = logreportIntf.Internal_AddSection(argSectionName);

        return RetVal as PCB.ILogSection;
    }
}

/// <summary>
/// Sections link back to their owning report, nest further sub-sections and receive typed text
/// lines. Together with ILogReportHelper this forms report, then sections, then sub-sections, then
/// text.
/// </summary>
public static class ILogSectionHelper
{
    
    public static PCB.ILogReport Get_OwnerReport(this PCB.ILogSection logsectionIntf)
    {
        object RetVal = logsectionIntf.Internal_Get_OwnerReport();

        return RetVal as PCB.ILogReport;
    }
    
    /// <summary>
    /// Gives the same kind of object as AddSection on the report, so nesting can go on to any depth
    /// the report allows.
    /// </summary>
    public static PCB.ILogSection AddSubSection(this PCB.ILogSection logsectionIntf, string argSectionName)
    {
        object RetVal = logsectionIntf.Internal_AddSubSection(argSectionName);

        return RetVal as PCB.ILogSection;
    }
    
    /// <summary>
    /// The TLogTextType value is sent as its underlying int, and the text string passes through
    /// unchanged.
    /// </summary>
    public static void AddLogText(this PCB.ILogSection logsectionIntf, PCB.TLogTextType argTextType, string argText)
    {
        int L_argTextType = (int)argTextType;

        logsectionIntf.AddLogText(L_argTextType, argText);
    }
}

/// <summary>
/// Runs an importer file in two calls that both take a status handler: Analyze, and Import, which
/// also writes into a log section, an output directory and a project.
/// </summary>
public static class IImporterFileHelper
{
    
    public static void Analyze(this PCB.IImporterFile importerfileIntf, PCB.IHandler_Status argHandler)
    {
        object LocalVariable_Object_argHandler = argHandler;

        importerfileIntf.Analyze(LocalVariable_Object_argHandler);
    }
    
    /// <summary>
    /// The three interface arguments are widened to object, while argOutputDirPath stays a string.
    /// They are passed in the same order as the parameters, so swapping arguments of the same
    /// object type would not be caught by the compiler.
    /// </summary>
    public static void Import(this PCB.IImporterFile importerfileIntf, PCB.IHandler_Status argHandler, PCB.ILogSection argLogSection, string argOutputDirPath, EDP.IProject argProject)
    {
        object LocalVariable_Object_argHandler = argHandler;
        object LocalVariable_Object_argLogSection = argLogSection;
        object LocalVariable_Object_argProject = argProject;

        importerfileIntf.Import(LocalVariable_Object_argHandler, LocalVariable_Object_argLogSection, argOutputDirPath, LocalVariable_Object_argProject);
    }
}

/// <summary>
/// Four ways to look up an importer controller: by index, by name, by a document's file path or by
/// document kind. Each result is then driven through IImporterControllerHelper.
/// </summary>
public static class IImporterManager_ServerInterfaceHelper
{
    
    public static PCB.IImporterController Get_Controller(this PCB.IImporterManager_ServerInterface importermanager_serverinterfaceIntf, int argIndex)
    {
        object RetVal = importermanager_serverinterfaceIntf.Internal_Get_Controller(argIndex);

        return RetVal as PCB.IImporterController;
    }
    
    public static PCB.IImporterController GetControllerByName(this PCB.IImporterManager_ServerInterface importermanager_serverinterfaceIntf, string argControllerName)
    {
        object RetVal = importermanager_serverinterfaceIntf.Internal_GetControllerByName(argControllerName);

        return RetVal as PCB.IImporterController;
    }
    
    /// <summary>
    /// Only the path string is handed over; how the manager picks a controller from it is not
    /// decided here, and null covers both no object and a wrong type.
    /// </summary>
    public static PCB.IImporterController GetControllerForDoc(this PCB.IImporterManager_ServerInterface importermanager_serverinterfaceIntf, string argFilePath)
    {
        object RetVal = importermanager_serverinterfaceIntf.Internal_GetControllerForDoc(argFilePath);

        return RetVal as PCB.IImporterController;
    }
    
    public static PCB.IImporterController GetControllerByDocKind(this PCB.IImporterManager_ServerInterface importermanager_serverinterfaceIntf, string argDocKind)
    {
        object RetVal = importermanager_serverinterfaceIntf.Internal_GetControllerByDocKind(argDocKind);

        return RetVal as PCB.IImporterController;
    }
}

/// <summary>
/// Reads and sets the paste and solder mask expansion modes as TMaskExpansionMode enums, and
/// queries the expansion for a given mask layer.
/// </summary>
public static class IPCB_Primitive2Helper
{
    
    public static PCB.TMaskExpansionMode GetState_PasteMaskExpansionMode(this PCB.IPCB_Primitive2 pcb_primitive2Intf)
    {
        // Like the other enum getters, the int is cast without range checking.
        int L_RetVal = pcb_primitive2Intf.Internal_GetState_PasteMaskExpansionMode();

        return (PCB.TMaskExpansionMode)L_RetVal;
    }
    
    public static PCB.TMaskExpansionMode GetState_SolderMaskExpansionMode(this PCB.IPCB_Primitive2 pcb_primitive2Intf)
    {
        int L_RetVal = pcb_primitive2Intf.Internal_GetState_SolderMaskExpansionMode();

        return (PCB.TMaskExpansionMode)L_RetVal;
    }
    
    public static void SetState_PasteMaskExpansionMode(this PCB.IPCB_Primitive2 pcb_primitive2Intf, PCB.TMaskExpansionMode argValue)
    {
        int L_argValue = (int)argValue;

        pcb_primitive2Intf.SetState_PasteMaskExpansionMode(L_argValue);
    }
    
    public static void SetState_SolderMaskExpansionMode(this PCB.IPCB_Primitive2 pcb_primitive2Intf, PCB.TMaskExpansionMode argValue)
    {
        int L_argValue = (int)argValue;

        pcb_primitive2Intf.SetState_SolderMaskExpansionMode(L_argValue);
    }
    
    /// <summary>
    /// The mask layer is null-checked and converted as in the layer mapping setter. The int result
    /// from the primitive is returned untouched, with no unit conversion here.
    /// </summary>
    public static int MaskExpansion(this PCB.IPCB_Primitive2 pcb_primitive2Intf, PCB.V7_LayerBase argMaskLayer)
    {
        PCB.IV7_Layer Intf_argMaskLayer;

        if(System.Object.ReferenceEquals(argMaskLayer, null))
        {
            Intf_argMaskLayer = null;
        }
        else
        {
            Intf_argMaskLayer = argMaskLayer;
        }

        int L_RetVal = pcb_primitive2Intf.MaskExpansion(Intf_argMaskLayer);

        return L_RetVal;
    }
    
    /// <summary>
    /// Uses the same layer conversion as MaskExpansion, so a null layer reaches HasMaskExpansion as
    /// null.
    /// </summary>
    public static bool HasMaskExpansion(this PCB.IPCB_Primitive2 pcb_primitive2Intf, PCB.V7_LayerBase argMaskLayer)
    {
        PCB.IV7_Layer Intf_argMaskLayer;

        if(System.Object.ReferenceEquals(argMaskLayer, null))
        {
            Intf_argMaskLayer = null;
        }
        else
        {
            Intf_argMaskLayer = argMaskLayer;
        }

        bool L_RetVal = pcb_primitive2Intf.HasMaskExpansion(Intf_argMaskLayer);

        return L_RetVal;
    }
}

/// <summary>
/// Single wrapper that derives a mask polygon from a signal-layer polygon and an expansion value.
/// </summary>
public static class IPCB_MaskHelperHelper
{
    
    /// <summary>
    /// The out parameter is already typed IPCB_GeometricPolygon, so it is passed straight through
    /// with no object local or as cast. Only the input polygon is widened, and the bool comes
    /// directly from GenerateMaskPolygon.
    /// </summary>
    public static bool GenerateMaskPolygon(this PCB.IPCB_MaskHelper pcb_maskhelperIntf, PCB.IPCB_GeometricPolygon argSignalLayerPolygon, int argMaskExpansion, out PCB.IPCB_GeometricPolygon argMaskPolygon)
    {
        object LocalVariable_Object_argSignalLayerPolygon = argSignalLayerPolygon;

        bool L_RetVal = pcb_maskhelperIntf.GenerateMaskPolygon(LocalVariable_Object_argSignalLayerPolygon, argMaskExpansion, out argMaskPolygon);

        return L_RetVal;
    }
}

/// <summary>
/// Gets and sets a viewport's rectangle through the CoordRect wrapper, and reads its visible layer
/// set.
/// </summary>
public static class IPCB_ViewportHelper
{
    
    public static PCB.CoordRect GetState_ViewportRect(this PCB.IPCB_Viewport pcb_viewportIntf)
    {
        object RetVal = pcb_viewportIntf.Internal_GetState_ViewportRect();

        // A new CoordRect is always constructed, so the getter never returns null even if the
        // viewport returns null. Each call also gives a separate wrapper object.
        return new PCB.CoordRect(RetVal as PCB.ICoordRect);
    }
    
    public static void SetState_ViewportRect(this PCB.IPCB_Viewport pcb_viewportIntf, PCB.CoordRect argValue)
    {
        PCB.ICoordRect Intf_argValue;

        if(System.Object.ReferenceEquals(argValue, null))
        {
            Intf_argValue = null;
        }
        else
        {
            Intf_argValue = argValue;
        }

        // A null rectangle is passed on as null; otherwise the CoordRect is assigned to ICoordRect
        // before the call.
        pcb_viewportIntf.SetState_ViewportRect(Intf_argValue);
    }
    
    public static PCB.IPCB_LayerSet GetState_VisibleLayers(this PCB.IPCB_Viewport pcb_viewportIntf)
    {
        object RetVal = pcb_viewportIntf.Internal_GetState_VisibleLayers();

        return RetVal as PCB.IPCB_LayerSet;
    }
}

/// <summary>
/// Indexed access to a stroke array, with each record returned inside a StrokeRecord wrapper.
/// </summary>
public static class IPCB_StrokeArrayHelper
{
    
    /// <summary>
    /// Each call builds a fresh StrokeRecord, so two reads of the same index give two wrapper
    /// objects that compare unequal by reference. The index is not range-checked here.
    /// </summary>
    public static PCB.StrokeRecord GetState_StrokeRecord(this PCB.IPCB_StrokeArray pcb_strokearrayIntf, int argI)
    {
        object RetVal = pcb_strokearrayIntf.Internal_GetState_StrokeRecord(argI);

        return new PCB.StrokeRecord(RetVal as PCB.IStrokeRecord);
    }
}

/// <summary>
/// Gets and sets a dielectric layer's type as the TDielectricType enum, over an int on the
/// underlying interface.
/// </summary>
public static class IPCB_DielectricLayerHelper
{
    
    public static PCB.TDielectricType GetState_DielectricType(this PCB.IPCB_DielectricLayer pcb_dielectriclayerIntf)
    {
        int L_RetVal = pcb_dielectriclayerIntf.Internal_GetState_DielectricType();

        return (PCB.TDielectricType)L_RetVal;
    }
    
    public static void SetState_DielectricType(this PCB.IPCB_DielectricLayer pcb_dielectriclayerIntf, PCB.TDielectricType argValue)
    {
        int L_argValue = (int)argValue;

        pcb_dielectriclayerIntf.SetState_DielectricType(L_argValue);
    }
}

/// <summary>
/// Edits a master layer stack: substacks, layer creation and removal, ordering, per-substack
/// enabling and the stack style. Layers made by CreateLayer are the IPCB_LayerObject values that
/// the Insert, Remove, Enable and Disable helpers take.
/// </summary>
public static class IPCB_MasterLayerStackHelper
{
    
    /// <summary>
    /// The substack index is passed unchanged; a wrong index or a non-IPCB_LayerStack result shows
    /// up as null or whatever the stack does.
    /// </summary>
    public static PCB.IPCB_LayerStack GetState_Substacks(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, int argIndex)
    {
        object RetVal = pcb_masterlayerstackIntf.Internal_GetState_Substacks(argIndex);

        return RetVal as PCB.IPCB_LayerStack;
    }
    
    public static PCB.TLayerStackStyle GetState_LayerStackStyle(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf)
    {
        int L_RetVal = pcb_masterlayerstackIntf.Internal_GetState_LayerStackStyle();

        return (PCB.TLayerStackStyle)L_RetVal;
    }
    
    public static void SetState_LayerStackStyle(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.TLayerStackStyle argStackStyle)
    {
        int L_argStackStyle = (int)argStackStyle;

        pcb_masterlayerstackIntf.SetState_LayerStackStyle(L_argStackStyle);
    }
    
    public static PCB.IPCB_Board Board(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf)
    {
        object RetVal = pcb_masterlayerstackIntf.Internal_Board();

        return RetVal as PCB.IPCB_Board;
    }
    
    /// <summary>
    /// The V7_LayerBase goes through the same null-safe conversion to IV7_Layer used elsewhere
    /// here, and the new layer object is cast back with as.
    /// </summary>
    public static PCB.IPCB_LayerObject CreateLayer(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.V7_LayerBase argLayer)
    {
        PCB.IV7_Layer Intf_argLayer;

        if(System.Object.ReferenceEquals(argLayer, null))
        {
            Intf_argLayer = null;
        }
        else
        {
            Intf_argLayer = argLayer;
        }

        object RetVal = pcb_masterlayerstackIntf.Internal_CreateLayer(Intf_argLayer);

        return RetVal as PCB.IPCB_LayerObject;
    }
    
    /// <summary>
    /// The bool comes straight from RemoveLayer; this helper adds no check that the layer belongs
    /// to this stack.
    /// </summary>
    public static bool RemoveLayer(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerObject argLayer)
    {
        object LocalVariable_Object_argLayer = argLayer;

        bool L_RetVal = pcb_masterlayerstackIntf.RemoveLayer(LocalVariable_Object_argLayer);

        return L_RetVal;
    }
    
    /// <summary>
    /// InsertOnTop and InsertOnBottom return the inserted layer as reported by the stack, which may
    /// be null after the as cast.
    /// </summary>
    public static PCB.IPCB_LayerObject InsertOnTop(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerObject argLayer)
    {
        object LocalVariable_Object_argLayer = argLayer;

        object RetVal = pcb_masterlayerstackIntf.Internal_InsertOnTop(LocalVariable_Object_argLayer);

        return RetVal as PCB.IPCB_LayerObject;
    }
    
    public static PCB.IPCB_LayerObject InsertOnBottom(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerObject argLayer)
    {
        object LocalVariable_Object_argLayer = argLayer;

        object RetVal = pcb_masterlayerstackIntf.Internal_InsertOnBottom(LocalVariable_Object_argLayer);

        return RetVal as PCB.IPCB_LayerObject;
    }
    
    /// <summary>
    /// argRefLayer is passed first and argLayer second. Because both are widened to the same object
    /// type, swapping them still compiles but places the other layer.
    /// </summary>
    public static PCB.IPCB_LayerObject InsertBelow(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerObject argRefLayer, PCB.IPCB_LayerObject argLayer)
    {
        object LocalVariable_Object_argRefLayer = argRefLayer;
        object LocalVariable_Object_argLayer = argLayer;

        object RetVal = pcb_masterlayerstackIntf.Internal_InsertBelow(LocalVariable_Object_argRefLayer, LocalVariable_Object_argLayer);

        return RetVal as PCB.IPCB_LayerObject;
    }
    
    /// <summary>
    /// Same argument order as InsertBelow: reference layer first, then the layer to place.
    /// </summary>
    public static PCB.IPCB_LayerObject InsertAbove(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerObject argRefLayer, PCB.IPCB_LayerObject argLayer)
    {
        object LocalVariable_Object_argRefLayer = argRefLayer;
        object LocalVariable_Object_argLayer = argLayer;

        object RetVal = pcb_masterlayerstackIntf.Internal_InsertAbove(LocalVariable_Object_argRefLayer, LocalVariable_Object_argLayer);

        return RetVal as PCB.IPCB_LayerObject;
    }
    
    /// <summary>
    /// The substack comes before the layer in both DisableLayer and EnableLayer, so a layer's state
    /// is set per substack rather than for the whole stack.
    /// </summary>
    public static void DisableLayer(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerStack argSubstack, PCB.IPCB_LayerObject argLayer)
    {
        object LocalVariable_Object_argSubstack = argSubstack;
        object LocalVariable_Object_argLayer = argLayer;

        pcb_masterlayerstackIntf.DisableLayer(LocalVariable_Object_argSubstack, LocalVariable_Object_argLayer);
    }
    
    public static void EnableLayer(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerStack argSubstack, PCB.IPCB_LayerObject argLayer)
    {
        object LocalVariable_Object_argSubstack = argSubstack;
        object LocalVariable_Object_argLayer = argLayer;

        pcb_masterlayerstackIntf.EnableLayer(LocalVariable_Object_argSubstack, LocalVariable_Object_argLayer);
    }
    
    public static PCB.IPCB_LayerStack CreateSubstack(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf)
    {
        object RetVal = pcb_masterlayerstackIntf.Internal_CreateSubstack();

        return RetVal as PCB.IPCB_LayerStack;
    }
    
    /// <summary>
    /// Like RemoveLayer, the success flag is passed back unchanged.
    /// </summary>
    public static bool RemoveSubstack(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerStack argSubstack)
    {
        object LocalVariable_Object_argSubstack = argSubstack;

        bool L_RetVal = pcb_masterlayerstackIntf.RemoveSubstack(LocalVariable_Object_argSubstack);

        return L_RetVal;
    }
    
    /// <summary>
    /// Looks a substack up by its ID string; GetSubstack_1 below finds one from a layer set and a
    /// layer class instead.
    /// </summary>
    public static PCB.IPCB_LayerStack GetSubstack(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, string argSubstackID)
    {
        object RetVal = pcb_masterlayerstackIntf.Internal_GetSubstack(argSubstackID);

        return RetVal as PCB.IPCB_LayerStack;
    }
    
    public static PCB.IPCB_LayerStack GetSubstack_1(this PCB.IPCB_MasterLayerStack pcb_masterlayerstackIntf, PCB.IPCB_LayerSet argSet, PCB.TLayerClassID argT)
    {
        object LocalVariable_Object_argSet = argSet;
        // The TLayerClassID enum is reduced to its int, while the layer set is widened to object.
        int L_argT = (int)argT;

        object RetVal = pcb_masterlayerstackIntf.Internal_GetSubstack_1(LocalVariable_Object_argSet, L_argT);

        return RetVal as PCB.IPCB_LayerStack;
    }
}

/// <summary>
/// Links a board region to its layer stack and manages its bending lines: indexed read, create and
/// delete.
/// </summary>
public static class IPCB_BoardRegionHelper
{
    
    public static PCB.IPCB_LayerStack GetState_LayerStack(this PCB.IPCB_BoardRegion pcb_boardregionIntf)
    {
        object RetVal = pcb_boardregionIntf.Internal_GetState_LayerStack();

        return RetVal as PCB.IPCB_LayerStack;
    }
    
    public static void SetState_LayerStack(this PCB.IPCB_BoardRegion pcb_boardregionIntf, PCB.IPCB_LayerStack argValue)
    {
        object LocalVariable_Object_argValue = argValue;

        pcb_boardregionIntf.SetState_LayerStack(LocalVariable_Object_argValue);
    }
    
    public static PCB.IPCB_BendingLine GetBendingLines(this PCB.IPCB_BoardRegion pcb_boardregionIntf, int argIndex)
    {
        object RetVal = pcb_boardregionIntf.Internal_GetBendingLines(argIndex);

        return RetVal as PCB.IPCB_BendingLine;
    }
    
    /// <summary>
    /// Each point is null-checked separately, so either end may be null on its own. The fold index,
    /// radius and angle are passed unchanged, with no check on their ranges.
    /// </summary>
    public static PCB.IPCB_BendingLine CreateBendingLine(this PCB.IPCB_BoardRegion pcb_boardregionIntf, PCB.CoordPoint argFromPoint, PCB.CoordPoint argToPoint, int argFoldIndex, int argRadius, double argAngle)
    {
        PCB.ICoordPoint Intf_argFromPoint;

        if(System.Object.ReferenceEquals(argFromPoint, null))
        {
            Intf_argFromPoint = null;
        }
        else
        {
            Intf_argFromPoint = argFromPoint;
        }
        PCB.ICoordPoint Intf_argToPoint;

        if(System.Object.ReferenceEquals(argToPoint, null))
        {
            Intf_argToPoint = null;
        }
        else
        {
            Intf_argToPoint = argToPoint;
        }

        object RetVal = pcb_boardregionIntf.Internal_CreateBendingLine(Intf_argFromPoint, Intf_argToPoint, argFoldIndex, argRadius, argAngle);

        return RetVal as PCB.IPCB_BendingLine;
    }
    
    /// <summary>
    /// The bending line is widened to object; this code does not check that it belongs to this
    /// region.
    /// </summary>
    public static void DeleteBendingLine(this PCB.IPCB_BoardRegion pcb_boardregionIntf, PCB.IPCB_BendingLine argBendingLine)
    {
        object LocalVariable_Object_argBendingLine = argBendingLine;

        pcb_boardregionIntf.DeleteBendingLine(LocalVariable_Object_argBendingLine);
    }
}

/// <summary>
/// Gets and sets a signal layer's component placement as the TComponentPlacementType enum.
/// </summary>
public static class IPCB_SignalLayerHelper
{
    
    public static PCB.TComponentPlacementType GetState_ComponentPlacement(this PCB.IPCB_SignalLayer pcb_signallayerIntf)
    {
        int L_RetVal = pcb_signallayerIntf.Internal_GetState_ComponentPlacement();

        return (PCB.TComponentPlacementType)L_RetVal;
    }
    
    public static void SetState_ComponentPlacement(this PCB.IPCB_SignalLayer pcb_signallayerIntf, PCB.TComponentPlacementType argValue)
    {
        int L_argValue = (int)argValue;

        pcb_signallayerIntf.SetState_ComponentPlacement(L_argValue);
    }
}

/// <summary>
/// Reads a bending line's owning region and its end points, and sets both ends in one call.
/// </summary>
public static class IPCB_BendingLineHelper
{
    
    public static PCB.IPCB_BoardRegion GetState_BoardRegion(this PCB.IPCB_BendingLine pcb_bendinglineIntf)
    {
        object RetVal = pcb_bendinglineIntf.Internal_GetState_BoardRegion();

        return RetVal as PCB.IPCB_BoardRegion;
    }
    
    /// <summary>
    /// Builds a new CoordPoint around the returned point on every call, so the result is never null
    /// and later changes to the line do not replace this object.
    /// </summary>
    public static PCB.CoordPoint GetState_FromPoint(this PCB.IPCB_BendingLine pcb_bendinglineIntf)
    {
        object RetVal = pcb_bendinglineIntf.Internal_GetState_FromPoint();

        return new PCB.CoordPoint(RetVal as PCB.ICoordPoint);
    }
    
    public static PCB.CoordPoint GetState_ToPoint(this PCB.IPCB_BendingLine pcb_bendinglineIntf)
    {
        object RetVal = pcb_bendinglineIntf.Internal_GetState_ToPoint();

        return new PCB.CoordPoint(RetVal as PCB.ICoordPoint);
    }
    
    /// <summary>
    /// Both points are set together in a single underlying call; each is null-checked on its own,
    /// so one end can be sent as null while the other is set.
    /// </summary>
    public static void SetState_FromToPoints(this PCB.IPCB_BendingLine pcb_bendinglineIntf, PCB.CoordPoint argFromPoint, PCB.CoordPoint argToPoint)
    {
        PCB.ICoordPoint Intf_argFromPoint;

        if(System.Object.ReferenceEquals(argFromPoint, null))
        {
            Intf_argFromPoint = null;
        }
        else
        {
            Intf_argFromPoint = argFromPoint;
        }
        PCB.ICoordPoint Intf_argToPoint;

        if(System.Object.ReferenceEquals(argToPoint, null))
        {
            Intf_argToPoint = null;
        }
        else
        {
            Intf_argToPoint = argToPoint;
        }

        pcb_bendinglineIntf.SetState_FromToPoints(Intf_argFromPoint, Intf_argToPoint);
    }
}

/// <summary>
/// Per-layer queries on a V7 layer object: its dielectric, its TV6_Layer ID and its display state,
/// which is read and written against a given board.
/// </summary>
public static class IPCB_LayerObject_V7Helper
{
    
    public static PCB.IPCB_DielectricObject Dielectric(this PCB.IPCB_LayerObject_V7 pcb_layerobject_v7Intf)
    {
        object RetVal = pcb_layerobject_v7Intf.Internal_Dielectric();

        return RetVal as PCB.IPCB_DielectricObject;
    }
    
    /// <summary>
    /// Display state is tied to the board passed in, and the board is only widened to object before
    /// the query.
    /// </summary>
    public static bool GetState_IsDisplayed(this PCB.IPCB_LayerObject_V7 pcb_layerobject_v7Intf, PCB.IPCB_Board argBoard)
    {
        object LocalVariable_Object_argBoard = argBoard;

        bool L_RetVal = pcb_layerobject_v7Intf.GetState_IsDisplayed(LocalVariable_Object_argBoard);

        return L_RetVal;
    }
    
    /// <summary>
    /// The int ID is cast to TV6_Layer with no check that the enum defines it.
    /// </summary>
    public static PCB.TV6_Layer LayerID(this PCB.IPCB_LayerObject_V7 pcb_layerobject_v7Intf)
    {
        int L_RetVal = pcb_layerobject_v7Intf.Internal_LayerID();

        return (PCB.TV6_Layer)L_RetVal;
    }
    
    /// <summary>
    /// Setter matching GetState_IsDisplayed: the same board argument, plus the new flag passed as a
    /// bool.
    /// </summary>
    public static void SetState_IsDisplayed(this PCB.IPCB_LayerObject_V7 pcb_layerobject_v7Intf, PCB.IPCB_Board argBoard, bool argValue)
    {
        object LocalVariable_Object_argBoard = argBoard;

        pcb_layerobject_v7Intf.SetState_IsDisplayed(LocalVariable_Object_argBoard, argValue);
    }
}

/// <summary>
/// V7 layer stack access: board and style, lookups by TV6_Layer or V7_LayerBase, insertion and
/// removal, and stepwise traversal with First, Next, Previous and Last.
/// </summary>
public static class IPCB_LayerStack_V7Helper
{
    
    public static PCB.IPCB_Board GetState_Board(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_GetState_Board();

        return RetVal as PCB.IPCB_Board;
    }
    
    /// <summary>
    /// Looks up by the int value of the enum; GetState_LayerObject_V7 below does the same lookup
    /// from a V7_LayerBase.
    /// </summary>
    public static PCB.IPCB_LayerObject_V7 GetState_LayerObject(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.TV6_Layer argL)
    {
        int L_argL = (int)argL;

        object RetVal = pcb_layerstack_v7Intf.Internal_GetState_LayerObject(L_argL);

        return RetVal as PCB.IPCB_LayerObject_V7;
    }
    
    public static PCB.TLayerStackStyle GetState_LayerStackStyle(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        int L_RetVal = pcb_layerstack_v7Intf.Internal_GetState_LayerStackStyle();

        return (PCB.TLayerStackStyle)L_RetVal;
    }
    
    public static PCB.IPCB_DielectricObject GetState_DielectricTop(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_GetState_DielectricTop();

        return RetVal as PCB.IPCB_DielectricObject;
    }
    
    public static PCB.IPCB_DielectricObject GetState_DielectricBottom(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_GetState_DielectricBottom();

        return RetVal as PCB.IPCB_DielectricObject;
    }
    
    public static void SetState_LayerStackStyle(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.TLayerStackStyle argSS)
    {
        int L_argSS = (int)argSS;

        pcb_layerstack_v7Intf.SetState_LayerStackStyle(L_argSS);
    }
    
    /// <summary>
    /// The layer is only widened to object, so whether it must already be in this stack is decided
    /// by RemoveFromStack.
    /// </summary>
    public static void RemoveFromStack(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.IPCB_LayerObject_V7 argL)
    {
        object LocalVariable_Object_argL = argL;

        pcb_layerstack_v7Intf.RemoveFromStack(LocalVariable_Object_argL);
    }
    
    /// <summary>
    /// InsertInStackBelow and InsertInStackAbove both take the reference layer first and the layer
    /// to move second.
    /// </summary>
    public static void InsertInStackBelow(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.IPCB_LayerObject_V7 argRefL, PCB.IPCB_LayerObject_V7 argL)
    {
        object LocalVariable_Object_argRefL = argRefL;
        object LocalVariable_Object_argL = argL;

        pcb_layerstack_v7Intf.InsertInStackBelow(LocalVariable_Object_argRefL, LocalVariable_Object_argL);
    }
    
    public static void InsertInStackAbove(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.IPCB_LayerObject_V7 argRefL, PCB.IPCB_LayerObject_V7 argL)
    {
        object LocalVariable_Object_argRefL = argRefL;
        object LocalVariable_Object_argL = argL;

        pcb_layerstack_v7Intf.InsertInStackAbove(LocalVariable_Object_argRefL, LocalVariable_Object_argL);
    }
    
    /// <summary>
    /// Traversal keeps no position here: start with FirstLayer, then pass each returned layer back
    /// into NextLayer. LastLayer and PreviousLayer walk the same way in reverse.
    /// </summary>
    public static PCB.IPCB_LayerObject_V7 FirstLayer(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_FirstLayer();

        return RetVal as PCB.IPCB_LayerObject_V7;
    }
    
    /// <summary>
    /// The current layer is widened to object; a null result means either a null from the stack or
    /// a non-layer object.
    /// </summary>
    public static PCB.IPCB_LayerObject_V7 NextLayer(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.IPCB_LayerObject_V7 argL)
    {
        object LocalVariable_Object_argL = argL;

        object RetVal = pcb_layerstack_v7Intf.Internal_NextLayer(LocalVariable_Object_argL);

        return RetVal as PCB.IPCB_LayerObject_V7;
    }
    
    public static PCB.IPCB_LayerObject_V7 PreviousLayer(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.IPCB_LayerObject_V7 argL)
    {
        object LocalVariable_Object_argL = argL;

        object RetVal = pcb_layerstack_v7Intf.Internal_PreviousLayer(LocalVariable_Object_argL);

        return RetVal as PCB.IPCB_LayerObject_V7;
    }
    
    public static PCB.IPCB_LayerObject_V7 LastLayer(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_LastLayer();

        return RetVal as PCB.IPCB_LayerObject_V7;
    }
    
    /// <summary>
    /// Adds a layer by its TV6_Layer value, sent as an int; nothing is returned to show whether it
    /// was added.
    /// </summary>
    public static void InsertLayer(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.TV6_Layer argL)
    {
        int L_argL = (int)argL;

        pcb_layerstack_v7Intf.InsertLayer(L_argL);
    }
    
    /// <summary>
    /// Typed as IPCB_InternalPlane_V7, so a layer object that is not an internal plane comes back
    /// as null.
    /// </summary>
    public static PCB.IPCB_InternalPlane_V7 LastInternalPlane(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_LastInternalPlane();

        return RetVal as PCB.IPCB_InternalPlane_V7;
    }
    
    /// <summary>
    /// FirstAvailableSignalLayer returns a general layer object, while FirstAvailableInternalPlane
    /// below returns the plane-specific type.
    /// </summary>
    public static PCB.IPCB_LayerObject_V7 FirstAvailableSignalLayer(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_FirstAvailableSignalLayer();

        return RetVal as PCB.IPCB_LayerObject_V7;
    }
    
    public static PCB.IPCB_InternalPlane_V7 FirstAvailableInternalPlane(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf)
    {
        object RetVal = pcb_layerstack_v7Intf.Internal_FirstAvailableInternalPlane();

        return RetVal as PCB.IPCB_InternalPlane_V7;
    }
    
    /// <summary>
    /// The null-safe V7_LayerBase conversion used by the other V7 methods is applied before the
    /// lookup.
    /// </summary>
    public static PCB.IPCB_LayerObject_V7 GetState_LayerObject_V7(this PCB.IPCB_LayerStack_V7 pcb_layerstack_v7Intf, PCB.V7_LayerBase argL)
    {
        PCB.IV7_Layer Intf_argL;

        if(System.Object.ReferenceEquals(argL, null))
        {
            Intf_argL = null;
        }
        else
        {
            Intf_argL = argL;
        }

        object RetVal = pcb_layerstack_v7Intf.Internal_GetState_LayerObject_V7(Intf_argL);

        return RetVal as PCB.IPCB_LayerObject_V7;
    }
}

/// <summary>
/// First and Next take no position argument, so the iteration state lives in the iterator object
/// itself, and these helpers only cast each step's result.
/// </summary>
public static class IPCB_AccordinGraphicIteratorHelper
{
    
    public static PCB.IPCB_Primitive First(this PCB.IPCB_AccordinGraphicIterator pcb_accordingraphiciteratorIntf)
    {
        object RetVal = pcb_accordingraphiciteratorIntf.Internal_First();

        return RetVal as PCB.IPCB_Primitive;
    }
    
    /// <summary>
    /// Each call moves the underlying iterator on; a null result covers both a null and a
    /// non-primitive object.
    /// </summary>
    public static PCB.IPCB_Primitive Next(this PCB.IPCB_AccordinGraphicIterator pcb_accordingraphiciteratorIntf)
    {
        object RetVal = pcb_accordingraphiciteratorIntf.Internal_Next();

        return RetVal as PCB.IPCB_Primitive;
    }
}

/// <summary>
/// Gets and sets an accordion's style as the TAccordionStyle enum, over an int on the underlying
/// interface.
/// </summary>
public static class IPCB_AccordionHelper
{
    
    public static PCB.TAccordionStyle GetState_Style(this PCB.IPCB_Accordion pcb_accordionIntf)
    {
        int L_RetVal = pcb_accordionIntf.Internal_GetState_Style();

        return (PCB.TAccordionStyle)L_RetVal;
    }
    
    public static void SetState_Style(this PCB.IPCB_Accordion pcb_accordionIntf, PCB.TAccordionStyle argValue)
    {
        int L_argValue = (int)argValue;

        pcb_accordionIntf.SetState_Style(L_argValue);
    }
}

/// <summary>
/// Reads and sets a shape edge's start and end points, reads its indexed sub-points and its edge
/// type.
/// </summary>
public static class IPCB_ShapeEdgeHelper
{
    
    public static PCB.CoordPoint GetState_StartPt(this PCB.IPCB_ShapeEdge pcb_shapeedgeIntf)
    {
        object RetVal = pcb_shapeedgeIntf.Internal_GetState_StartPt();

        return new PCB.CoordPoint(RetVal as PCB.ICoordPoint);
    }
    
    public static PCB.CoordPoint GetState_EndPt(this PCB.IPCB_ShapeEdge pcb_shapeedgeIntf)
    {
        object RetVal = pcb_shapeedgeIntf.Internal_GetState_EndPt();

        return new PCB.CoordPoint(RetVal as PCB.ICoordPoint);
    }
    
    /// <summary>
    /// The sub-point index is passed unchanged, and each call wraps the result in a new CoordPoint.
    /// </summary>
    public static PCB.CoordPoint GetState_SubPt(this PCB.IPCB_ShapeEdge pcb_shapeedgeIntf, int argIndex)
    {
        object RetVal = pcb_shapeedgeIntf.Internal_GetState_SubPt(argIndex);

        return new PCB.CoordPoint(RetVal as PCB.ICoordPoint);
    }
    
    /// <summary>
    /// SetState_StartPt and SetState_EndPt use the same null-safe conversion, so a null point
    /// reaches the edge as null.
    /// </summary>
    public static void SetState_StartPt(this PCB.IPCB_ShapeEdge pcb_shapeedgeIntf, PCB.CoordPoint argValue)
    {
        PCB.ICoordPoint Intf_argValue;

        if(System.Object.ReferenceEquals(argValue, null))
        {
            Intf_argValue = null;
        }
        else
        {
            Intf_argValue = argValue;
        }

        pcb_shapeedgeIntf.SetState_StartPt(Intf_argValue);
    }
    
    public static void SetState_EndPt(this PCB.IPCB_ShapeEdge pcb_shapeedgeIntf, PCB.CoordPoint argValue)
    {
        PCB.ICoordPoint Intf_argValue;

        if(System.Object.ReferenceEquals(argValue, null))
        {
            Intf_argValue = null;
        }
        else
        {
            Intf_argValue = argValue;
        }

        pcb_shapeedgeIntf.SetState_EndPt(Intf_argValue);
    }
    
    /// <summary>
    /// The raw int is cast to TPCB_ShapeEdgeType without range checking, like the other enum
    /// getters in this file.
    /// </summary>
    public static PCB.TPCB_ShapeEdgeType GetState_EdgeType(this PCB.IPCB_ShapeEdge pcb_shapeedgeIntf)
    {
        int L_RetVal = pcb_shapeedgeIntf.Internal_GetState_EdgeType();

        return (PCB.TPCB_ShapeEdgeType)L_RetVal;
    }
}
}

/*
 * Declares the COM automation interfaces a client uses to drive a PCB tool's importers, layer
 * mappings, log reports and layer-stack data. Every interface is IDispatch-only, so each call is
 * sent through IDispatch::Invoke by the number in its DispId attribute rather than by position in
 * the interface. Manager and provider interfaces hand out documents, stacks, collections and log
 * sections, mostly typed as plain object, which the caller casts or late-binds before going
 * further. Collections follow a count-then-index pattern, with some also looked up by string id.
 * Layer values that may be unset or carry a unit travel as small wrapper objects with a HasValue
 * flag.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PCB
{
    
    /// <summary>
    /// Members are called by DispId through IDispatch, not by vtable slot, so reordering them is
    /// harmless but changing a DispId breaks any client bound to the old number. It also carries
    /// the members of IImporterObject, which an implementer has to supply as well.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterFile : IImporterObject
    {
        /// <summary>
        /// A late-bound call to Get_FilePath resolves to id 507061 and is invoked under that
        /// number; the ids in this interface run from 507061 to 507066 and must stay distinct from
        /// each other.
        /// </summary>
        [DispId(507061)]
        string Get_FilePath();

        
        /// <summary>
        /// Gives the number of names that Get_OutputFileNames can return; read it first and use it
        /// to bound the loop index.
        /// </summary>
        [DispId(507062)]
        int Get_OutputFileCount();

        
        /// <summary>
        /// Returns one name per call, chosen by index, instead of an array, so reading all names
        /// takes one dispatch call per entry.
        /// </summary>
        [DispId(507063)]
        string Get_OutputFileNames(
            int argIndex);

        
        [DispId(507064)]
        bool EditOptions();

        
        /// <summary>
        /// EditorBrowsable Never only hides this member from IntelliSense; it is still callable.
        /// The handler is typed object, so the compiler does not check what kind of object is
        /// passed.
        /// </summary>
        [DispId(507065)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Analyze(
            object argHandler);

        
        /// <summary>
        /// Takes the same untyped handler as Analyze, plus a log section and a project, both also
        /// typed object. Sections returned by ILogReport.Internal_AddSection and
        /// ILogSection.Internal_AddSubSection come back in that same object form and can be passed
        /// straight in.
        /// </summary>
        [DispId(507066)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Import(
            object argHandler,
            object argLogSection,
            string argOutputDirPath,
            object argProject);

    }

    
    /// <summary>
    /// Finds an importer controller in one of four ways: by index bounded by Get_ControllerCount,
    /// by name, by document path or by document kind. Each lookup returns object, so the result has
    /// to be cast or late-bound.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImporterManager_ServerInterface
    {
        [DispId(507068)]
        int Get_ControllerCount();

        
        [DispId(507069)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get_Controller(
            int argIndex);

        
        [DispId(507070)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetControllerByName(
            string argControllerName);

        
        /// <summary>
        /// GetDocKindForDocument returns a kind string for the same sort of path, and
        /// Internal_GetControllerByDocKind accepts a kind string, so a caller can resolve a
        /// controller either directly here or in two steps.
        /// </summary>
        [DispId(507071)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetControllerForDoc(
            string argFilePath);

        
        [DispId(507072)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetControllerByDocKind(
            string argDocKind);

        
        [DispId(507073)]
        string GetDocKindForDocument(
            string argFilePath);

    }
    
    /// <summary>
    /// Has only GetState_ getters and no setters, and also carries IRobustAPI's members. Thickness
    /// comes back as an int while the dielectric constant, number and weight come back as strings,
    /// so a caller has to parse those strings itself.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerInfo : IRobustAPI
    {
        
        [DispId(523453)]
        string GetState_GUID();

        
        /// <summary>
        /// Unlike most hidden Internal_ members in this file, this one returns the typed IV7_Layer
        /// rather than object.
        /// </summary>
        [DispId(523454)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetState_ID();

        
        [DispId(523455)]
        string GetState_Number();

        
        [DispId(523456)]
        string GetState_Name();

        
        /// <summary>
        /// Ids do not have to be consecutive: this one lies outside the 523453–523460 run around
        /// it. Dispatch uses only the number, so where the member sits in the source does not
        /// matter.
        /// </summary>
        [DispId(523809)]
        bool GetState_Enabled();

        
        [DispId(523457)]
        string GetState_Material();

        
        [DispId(523458)]
        int GetState_Thickness();

        
        [DispId(523459)]
        string GetState_DielectricConstant();

        
        /// <summary>
        /// The property is chosen by a name string; the set of names it accepts is defined by the
        /// implementing object.
        /// </summary>
        [DispId(523460)]
        string GetState_CustomProperty(
            string argPropertyName);

        
        [DispId(524232)]
        string GetState_TypeId();

        
        [DispId(528217)]
        string GetState_Weight();

    }

    
    /// <summary>
    /// Holds an indexed list of layer-name mappings. Entries are read by index under
    /// Get_MappingCount, created by Internal_AddMapping, and found by layer name. The whole list
    /// can be loaded from or saved to a file path, or emptied with Clear.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerMap
    {
        [DispId(507034)]
        int Get_MappingCount();

        
        [DispId(507035)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get_Mapping(
            int argIndex);

        
        [DispId(507036)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddMapping();

        
        [DispId(507037)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindMappingByName(
            string argLayerName);

        
        /// <summary>
        /// Takes a path rather than file contents, so the implementing object opens and reads the
        /// file itself.
        /// </summary>
        [DispId(507038)]
        void ImportFromFile(
            string argIniFilePath);

        
        [DispId(507039)]
        void ExportToFile(
            string argIniFilePath);

        
        [DispId(507040)]
        void Clear();

    }

    
    /// <summary>
    /// Maps a layer name to a PCB layer given in one of two forms: an int, or an IV7_Layer object.
    /// Both getters are hidden Internal_ members, so reading a mapping goes through methods that
    /// IntelliSense does not list.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerMapping
    {
        [DispId(507027)]
        string Get_LayerName();

        
        [DispId(507028)]
        void Set_LayerName(
            string argValue);

        
        [DispId(507029)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_MappedPCBLayer();

        
        [DispId(507030)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Set_MappedPCBLayer(
            int argValue);

        
        [DispId(507031)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_Get_MappedPCBLayer_V7();

        
        [DispId(507032)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Set_MappedPCBLayer_V7(
            IV7_Layer argValue);

        
        /// <summary>
        /// The target is typed object, so the compiler accepts any object here; its actual type is
        /// only checked, if at all, when the call is dispatched.
        /// </summary>
        [DispId(507033)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CopyTo(
            object argLayerMapping);

    }

    
    /// <summary>
    /// A stack document is filled from a file with a format code, from a vault revision, or from a
    /// board path. It is then shown or closed through the dialog calls and written back to a file,
    /// a vault item or a board. SerializeToString returns its content as text for a given format
    /// code.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerStackDocument
    {
        /// <summary>
        /// argFormat is a bare int with no enum here. SaveToFile and SerializeToString take the
        /// same kind of code, and the implementing object decides which values are valid.
        /// </summary>
        [DispId(520786)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void LoadFromFile(
            string argPath,
            int argFormat);

        
        [DispId(520787)]
        void LoadFromVault(
            string argVaultGUID,
            string argRevisionGuid);

        
        [DispId(520788)]
        void LoadFromPcb(
            string argBoardPath);

        
        [DispId(520759)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SaveToFile(
            string argPath,
            int argFormat);

        
        /// <summary>
        /// The target is named by four GUID strings (vault, folder, item and revision), while
        /// LoadFromVault needs only vault and revision.
        /// </summary>
        [DispId(520760)]
        void SaveToVault(
            string argVaultGUID,
            string argFolderGUID,
            string argItemGUID,
            string argRevisionGuid);

        
        [DispId(520761)]
        void ApplyToPcb(
            string argBoardPath);

        
        [DispId(520779)]
        void ShowDialog();

        
        [DispId(520780)]
        void CloseDialog();

        
        [DispId(521232)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string SerializeToString(
            int argFormat);

        
        /// <summary>
        /// The image is returned as Base64 text, which travels through IDispatch as an ordinary
        /// string. Convert.FromBase64String turns it back into bytes. The image format and the
        /// units of width and height are set by the implementing object.
        /// </summary>
        [DispId(521233)]
        string GetTransmissionLineImageBase64(
            string argProfileGuid,
            string argLayerGuid,
            string argStackGuid,
            int argWidth,
            int argHeight);

        
        [DispId(523120)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Stackup();

        
        [DispId(523991)]
        void ComputeImpedance();

    }

    
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerStackFeatureInfo
    {
        
        [DispId(525580)]
        string GetState_GUID();

        
        [DispId(525581)]
        string GetState_Name();

        
        [DispId(525582)]
        bool GetState_IsDefault();

        
        [DispId(525579)]
        bool GetState_IsHidden();

    }

    
    /// <summary>
    /// Describes one stack. Layers are fetched by number through Internal_GetLayerInfo, bounded by
    /// GetLayersCount, and the object returned can be handed back to IsLayerInLayerStack. Layer
    /// properties and drill pairs follow the same count-then-index pattern.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerStackInfo
    {
        
        [DispId(523461)]
        string GetState_Name();

        
        [DispId(523462)]
        int GetLayersCount();

        
        [DispId(523810)]
        int GetState_TotalThickness();

        
        [DispId(523463)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLayerInfo(
            int argLayerNum);

        
        /// <summary>
        /// Takes the layer as object, so any object compiles here; the result is only as meaningful
        /// as the object the implementation receives.
        /// </summary>
        [DispId(523464)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsLayerInLayerStack(
            object argLayerInfo);

        
        [DispId(523465)]
        int GetLayerPropertiesCount();

        
        [DispId(523466)]
        string GetLayerProperty(
            int argPropertyNum);

        
        [DispId(525002)]
        int GetDrillPairCount();

        
        [DispId(525003)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDrillPairInfo(
            int argDrillNum);

    }

    
    /// <summary>
    /// Creates documents and painter views, and hands out a layer-stack provider per board object.
    /// RemoveLayerStackProvider takes that same board object, making it the counterpart of
    /// Internal_GetLayerStackProvider.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerStackManager
    {
        [DispId(520789)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateDocument();

        
        [DispId(520809)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateLayerStackPainterView();

        
        [DispId(523470)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLayerStackProvider(
            object argBoard);

        
        [DispId(523471)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveLayerStackProvider(
            object argBoard);

        
        [DispId(526335)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_OpenDocumentFromPcb(
            object argBoard);

    }

    
    /// <summary>
    /// Exposes one default stack plus an indexed list of stacks bounded by GetLayerStacksCount.
    /// ExportToFile and ExportToString share the same format code and a pair of precision ints, one
    /// imperial and one metric.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerStackProvider
    {
        [DispId(523467)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDefaultStack();

        
        [DispId(523468)]
        int GetLayerStacksCount();

        
        [DispId(523469)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLayerStackInfo(
            int argStackNum);

        
        [DispId(524407)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ExportToFile(
            string argPath,
            int argFormat,
            int argImperialPrecision,
            int argMetricPrecision);

        
        [DispId(524408)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string ExportToString(
            int argFormat,
            int argImperialPrecision,
            int argMetricPrecision);

    }

    
    /// <summary>
    /// Links a stack document to its board and parent PCB document, both returned as object. It
    /// also adds the document to, or removes it from, the workspace.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILayerStackServerDocumentHelper
    {
        [DispId(521631)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetBoard();

        
        [DispId(521636)]
        void AddToDxpWorkspace();

        
        [DispId(521637)]
        void RemoveDocumentFromWorkspace();

        
        [DispId(521652)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParentPcbDocument();

    }

    
    /// <summary>
    /// The root of the log tree. Sections come from Internal_AddSection, subsections from
    /// ILogSection.Internal_AddSubSection, and a section reaches back to its report through
    /// Internal_Get_OwnerReport.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILogReport
    {
        [DispId(507048)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get_Options();

        
        [DispId(507049)]
        string Get_ProjectName();

        
        [DispId(507050)]
        void Set_ProjectName(
            string argValue);

        
        [DispId(507051)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddSection(
            string argSectionName);

        
        [DispId(507052)]
        void AddMessage(
            string argMessage);

        
        /// <summary>
        /// Reports the outcome of the write as a bool instead of throwing through the interface
        /// signature; the caller checks the returned value.
        /// </summary>
        [DispId(507053)]
        bool WriteToFile(
            string argOutputFilePath);

        
        [DispId(507054)]
        void Clear();

        
        /// <summary>
        /// All three counts are ref parameters, so C# requires initialized variables, for example
        /// int e = 0, w = 0, n = 0; report.GetReportStatus(ref e, ref w, ref n). Any values the
        /// implementation writes back are read from those same variables after the call.
        /// </summary>
        [DispId(507055)]
        void GetReportStatus(
            ref int argErrorCount,
            ref int argWarningCount,
            ref int argEventCount);

    }

    
    /// <summary>
    /// Three flags, each with a separate Get_ and Set_ method instead of a property, so C# code
    /// calls methods such as Set_LogAllErrors(true). SetState_Default applies whatever defaults the
    /// implementation defines.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILogReportOption
    {
        [DispId(507041)]
        bool Get_LogAllErrors();

        
        [DispId(507042)]
        bool Get_LogAllWarnings();

        
        [DispId(507043)]
        bool Get_LogAllEvents();

        
        [DispId(507044)]
        void Set_LogAllErrors(
            bool argValue);

        
        [DispId(507045)]
        void Set_LogAllWarnings(
            bool argValue);

        
        [DispId(507046)]
        void Set_LogAllEvents(
            bool argValue);

        
        [DispId(507047)]
        void SetState_Default();

    }

    
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILogSection
    {
        [DispId(507056)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Get_OwnerReport();

        
        [DispId(507057)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddSubSection(
            string argSectionName);

        
        /// <summary>
        /// argTextType is a bare int code with no enum here, whereas AddLogMessage takes only the
        /// text.
        /// </summary>
        [DispId(507058)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddLogText(
            int argTextType,
            string argText);

        
        [DispId(507059)]
        void AddLogMessage(
            string argMessage);

    }

    
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkDrillSpan
    {
        
        [DispId(523056)]
        string GetState_ID();

        
        [DispId(523057)]
        string GetState_CustomName();

        
        [DispId(523058)]
        string GetState_AutoName();

        
        [DispId(523059)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Type();

        
        [DispId(523060)]
        bool GetState_IsSymmetric();

    }

    
    /// <summary>
    /// Follows the same three-member collection shape as the other LsmSdk collections: a count, an
    /// item by index, and an item by string id. Items come back as object.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkDrillSpanCollection
    {
        [DispId(523067)]
        int GetCount();

        
        [DispId(523068)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(
            int argIndex);

        
        [DispId(523069)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemById(
            string argId);

    }

    
    /// <summary>
    /// Impedance and tolerance are doubles whose units are fixed by the member names, ohms and
    /// percent, rather than carried by a unit wrapper as lengths are.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkImpedanceProfile
    {
        
        [DispId(523079)]
        string GetState_ID();

        
        [DispId(523080)]
        string GetState_CustomName();

        
        [DispId(523081)]
        string GetState_AutoName();

        
        [DispId(523082)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Type();

        
        [DispId(523083)]
        double GetState_Impedance_ohm();

        
        [DispId(523084)]
        double GetState_TolerancePercent();

    }

    
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkImpedanceProfileCollection
    {
        [DispId(523107)]
        int GetCount();

        
        [DispId(523108)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(
            int argIndex);

        
        [DispId(523109)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemById(
            string argId);

    }

    
    /// <summary>
    /// The read-only layer view, which also carries EDP.IXLibEntity's members. Changing a layer
    /// requires the ILsmSdkLayer2 view.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkLayer : EDP.IXLibEntity
    {

        [DispId(523048)]
        string GetState_Name();

        
        [DispId(523049)]
        bool GetState_IsEnabled();

        
        [DispId(523050)]
        bool GetState_HasPrimitives();

    }

    
    /// <summary>
    /// Adds matched getters and setters. Strings and bools pass directly. Thickness, dielectric
    /// constant, loss tangent, coverlay expansion, pull-back distance and weight pass as wrapper
    /// objects with a HasValue flag, and for lengths and masses a unit as well.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkLayer2 : ILsmSdkLayer
    {
        [DispId(529278)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_ParentStack();

        
        [DispId(529279)]
        void SetState_Name(
            string argValue);

        
        [DispId(529276)]
        string GetState_Note();

        
        [DispId(529269)]
        void SetState_Note(
            string argValue);

        
        [DispId(529271)]
        string GetState_Comment();

        
        [DispId(529259)]
        void SetState_Comment(
            string argValue);

        
        [DispId(529277)]
        void SetState_IsEnabled(
            bool argValue);

        
        [DispId(529281)]
        string GetState_MaterialName();

        
        [DispId(529270)]
        void SetState_MaterialName(
            string argValue);

        
        /// <summary>
        /// Check GetHasValue before using GetValue, and always pair the number with GetLengthUnit.
        /// The same 0.1 describes two different thicknesses under two different units.
        /// </summary>
        [DispId(529261)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ILsmSdkLengthValue Internal_GetState_Thickness();

        
        /// <summary>
        /// The value wrappers here expose only getters, so a wrapper read from
        /// Internal_GetState_Thickness can be passed back, but a new number needs some other object
        /// implementing ILsmSdkLengthValue.
        /// </summary>
        [DispId(529275)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Thickness(
            ILsmSdkLengthValue argValue);

        
        /// <summary>
        /// Wrapped in ILsmSdkNullableDouble so that "no value" (GetHasValue false) can be told
        /// apart from a stored 0.0. ILayerInfo, by contrast, returns the dielectric constant as a
        /// string.
        /// </summary>
        [DispId(529262)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ILsmSdkNullableDouble Internal_GetState_DielectricConstant();

        
        [DispId(529274)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_DielectricConstant(
            ILsmSdkNullableDouble argValue);

        
        [DispId(529273)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ILsmSdkNullableDouble Internal_GetState_LossTangent();

        
        [DispId(529260)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LossTangent(
            ILsmSdkNullableDouble argValue);

        
        [DispId(529280)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ILsmSdkLengthValue Internal_GetState_CoverlayExpansion();

        
        [DispId(529263)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CoverlayExpansion(
            ILsmSdkLengthValue argValue);

        
        [DispId(529264)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ILsmSdkLengthValue Internal_GetState_PullBackDistance();

        
        [DispId(529267)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_PullBackDistance(
            ILsmSdkLengthValue argValue);

        
        /// <summary>
        /// Copper orientation and component placement are bare int codes with no enum here; which
        /// values are valid is set by the implementing object.
        /// </summary>
        [DispId(529272)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_CopperOrientation();

        
        [DispId(529268)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_CopperOrientation(
            int argValue);

        
        [DispId(529265)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ComponentPlacement();

        
        [DispId(529282)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ComponentPlacement(
            int argValue);

        
        /// <summary>
        /// Has no matching setter, so this interface cannot change where a layer sits in the stack.
        /// </summary>
        [DispId(529266)]
        int GetState_PositionInStack();

        
        [DispId(529369)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ILsmSdkMassValue Internal_GetState_Weight();

        
        [DispId(529373)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Weight(
            ILsmSdkMassValue argValue);

    }

    
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkLayerCollection
    {
        [DispId(523061)]
        int GetCount();

        
        [DispId(523062)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(
            int argIndex);

        
        [DispId(523063)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemById(
            string argId);

    }

    
    /// <summary>
    /// Gives one stack's identity and flags. Its layers, via spans and drill spans come back as
    /// object from three hidden getters, so the caller casts or late-binds them before counting or
    /// indexing.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkLayerStack
    {
        
        [DispId(523070)]
        string GetState_ID();

        
        [DispId(523071)]
        string GetState_Name();

        
        [DispId(523072)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Type();

        
        [DispId(523073)]
        bool GetState_IsSymmetric();

        
        [DispId(523074)]
        bool GetState_IsFlex();

        
        [DispId(523075)]
        bool GetState_IsManaged();

        
        [DispId(523076)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_Layers();

        
        [DispId(523077)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_ViaSpans();

        
        [DispId(523078)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_DrillSpans();

    }

    
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkLayerStackCollection
    {
        [DispId(523104)]
        int GetCount();

        
        [DispId(523105)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItem(
            int argIndex);

        
        [DispId(523106)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemById(
            string argId);

    }

    
    /// <summary>
    /// A length has no setters: GetHasValue says whether a number is present, and GetValue only
    /// makes sense together with GetLengthUnit.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkLengthValue
    {
        [DispId(523993)]
        bool GetHasValue();

        
        [DispId(523995)]
        double GetValue();

        
        [DispId(523997)]
        TLsmSdkLengthUnit GetLengthUnit();

    }

    
    /// <summary>
    /// Same shape as ILsmSdkLengthValue but for mass, with GetMassUnit giving the unit that goes
    /// with GetValue.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkMassValue
    {
        [DispId(529375)]
        bool GetHasValue();

        
        [DispId(529372)]
        double GetValue();

        
        [DispId(529376)]
        TLsmSdkMassUnit GetMassUnit();

    }

    
    /// <summary>
    /// Has no unit at all, only a presence flag and a number. When GetHasValue is false, what
    /// GetValue returns is up to the implementation.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILsmSdkNullableDouble
    {
        [DispId(523121)]
        bool GetHasValue();

        
        [DispId(523123)]
        double GetValue();

    }
}

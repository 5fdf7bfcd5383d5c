/*
 * Declares the late-bound COM dispatch interfaces through which managed code reads and changes
 * objects owned by a host: recorded drawing operations with their pen and font data, grid and plot
 * settings, breakpoint registers, report and model-editor hooks, and a tree of IBIS model objects.
 * Every interface is marked InterfaceIsIDispatch and carries the same GUID, so the runtime cannot
 * tell them apart by identity; each call goes through IDispatch and is routed only by the member's
 * DispId. Members that return object hand back another dispatch object, which the caller must cast
 * to one of these interfaces before use.
 */
namespace SCH
{
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Read-only text style for a string drawing operation, reached through
/// IGeometryOperationString.Internal_GetFont. Each getter is a separate dispatch call, so reading a
/// full style costs seven round trips to the host.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryFontInfo
{
    [DispId(526104)]
    string GetName();
    [DispId(526133)]
    bool GetUndeline();
    [DispId(526079)]
    bool GetItalic();
    [DispId(526126)]
    bool GetBold();
    [DispId(526083)]
    bool GetStrikeout();
    [DispId(526084)]
    double GetRotation();
    [DispId(526139)]
    double GetSize();
}

/// <summary>
/// Common base of every drawing operation in this file. Internal_GetOperationType returns a plain
/// int code that a caller checks before casting the object to a derived interface such as
/// IGeometryOperationArc. The brush and pen come back as untyped objects; the pen can be cast to
/// IGeometryPenInfo.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperation
{
    [DispId(526131)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetOperationType();
    [DispId(526111)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetBrush();
    [DispId(526088)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPen();
}

/// <summary>
/// An arc is given by its bounding box (centre plus width and height) and two angles. GetCenterX
/// and the other shared names use different DispIds here than in IGeometryOperationEllipse, so the
/// two interfaces cannot be swapped for each other on one object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationArc : IGeometryOperation
{
    [DispId(526105)]
    double GetCenterX();
    [DispId(526101)]
    double GetCenterY();
    [DispId(526086)]
    double GetWidth();
    [DispId(526112)]
    double GetHeight();
    [DispId(526129)]
    double GetStartAngle();
    [DispId(526121)]
    double GetEndAngle();
}

/// <summary>
/// GetParameters returns the group's settings as one string whose format the host defines.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationBeginGroup : IGeometryOperation
{
    [DispId(526347)]
    string GetParameters();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationEllipse : IGeometryOperation
{
    [DispId(526116)]
    double GetCenterX();
    [DispId(526120)]
    double GetCenterY();
    [DispId(526095)]
    double GetWidth();
    [DispId(526092)]
    double GetHeight();
}

/// <summary>
/// Copies the region between the source corners (SourceX1,SourceY1)-(SourceX2,SourceY2) into the
/// destination rectangle (DestX1,DestY1)-(DestX2,DestY2), so a difference in size between the two
/// means scaling. For example, a 100-wide source drawn into a 50-wide destination comes out at half
/// size.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationImage : IGeometryOperation
{
    [DispId(526163)]
    double GetDestX1();
    [DispId(526162)]
    double GetDestY1();
    [DispId(526168)]
    double GetDestX2();
    [DispId(526167)]
    double GetDestY2();
    [DispId(526161)]
    double GetSourceX1();
    [DispId(526164)]
    double GetSourceY1();
    [DispId(526169)]
    double GetSourceX2();
    [DispId(526165)]
    double GetSourceY2();
    [DispId(526160)]
    double GetAlpha();
    /// <summary>
    /// Writes the image data to the named path on the host side; the file format is chosen by the
    /// host.
    /// </summary>
    [DispId(526170)]
    void SaveToFile(string argFileName);
}

/// <summary>
/// A polyline stored as parallel coordinate arrays: GetCount gives the number of points, and GetX
/// and GetY with the same argIndex give one vertex.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationLines : IGeometryOperation
{
    [DispId(526127)]
    int GetCount();
    [DispId(526108)]
    double GetX(int argIndex);
    [DispId(526123)]
    double GetY(int argIndex);
}

/// <summary>
/// Indexed container of drawing operations. Internal_GetItem returns an untyped object that the
/// caller casts, usually after checking IGeometryOperation.Internal_GetOperationType.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationList
{
    [DispId(526125)]
    int GetCount();
    [DispId(526089)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetItem(int argIndex);
}

/// <summary>
/// Holds several outlines. Internal_GetLines(i) yields an object that can be read as
/// IGeometryOperationLines, and GetCount bounds i.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationPolygons : IGeometryOperation
{
    [DispId(526103)]
    int GetCount();
    [DispId(526106)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLines(int argIndex);
}

/// <summary>
/// Clip rectangle given by two opposite corners. The name marks it as pushed onto a state stack
/// that later operations draw against.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationPushClip : IGeometryOperation
{
    [DispId(526091)]
    double GetX1();
    [DispId(526130)]
    double GetY1();
    [DispId(526122)]
    double GetX2();
    [DispId(526090)]
    double GetY2();
}

/// <summary>
/// The six values fit the usual 3x2 affine layout these names follow, mapping (x,y) to (x*M11 +
/// y*M21 + M31, x*M12 + y*M22 + M32). For example, M11=M22=2, M31=10 and the others 0 send (1,3) to
/// (12,6).
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationPushTransform : IGeometryOperation
{
    [DispId(526077)]
    double GetM11();
    [DispId(526102)]
    double GetM12();
    [DispId(526093)]
    double GetM21();
    [DispId(526098)]
    double GetM22();
    [DispId(526114)]
    double GetM31();
    [DispId(526109)]
    double GetM32();
}

/// <summary>
/// A rectangle with two opposite corners, whose corners are rounded by separate horizontal and
/// vertical radii, so the rounding can be elliptical.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationRoundedRectangle : IGeometryOperation
{
    [DispId(526118)]
    double GetX1();
    [DispId(526099)]
    double GetY1();
    [DispId(526117)]
    double GetX2();
    [DispId(526124)]
    double GetY2();
    [DispId(526113)]
    double GetCornerXRadius();
    [DispId(526080)]
    double GetCornerYRadius();
}

/// <summary>
/// Text drawn at an anchor point (GetX, GetY); its style comes from Internal_GetFont, which can be
/// cast to IGeometryFontInfo.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryOperationString : IGeometryOperation
{
    [DispId(526115)]
    double GetX();
    [DispId(526081)]
    double GetY();
    [DispId(526138)]
    string GetText();
    [DispId(526082)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFont();
}

/// <summary>
/// Stroke description. GetColor packs the colour into one int, and the join and dash style are int
/// codes. A custom dash pattern is read by walking GetDashValue from index 0 up to GetDashCount.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryPenInfo
{
    [DispId(526107)]
    int GetColor();
    [DispId(526132)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetLineJoin();
    [DispId(526087)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDashStyle();
    [DispId(526078)]
    double GetWidth();
    [DispId(526094)]
    double GetMinWidth();
    [DispId(529492)]
    int GetDashCount();
    [DispId(529493)]
    double GetDashValue(int argIndex);
}

/// <summary>
/// Report support works by library type. Internal_GetReportSettings returns an untyped settings
/// object and UseReportSettings accepts one. ReleaseReportSettings takes no argument, so it acts on
/// state the host keeps, not on a passed object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGetLibraryReportInfo
{
    [DispId(503373)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLibraryReportInfo(string argFilePath, string argLibType);
    [DispId(503374)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelReportInfo(string argCompFilePath, string argCompLibRef, string argModelFilePath, string argModelName);
    [DispId(503375)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetReportSettings(string argLibType);
    [DispId(503376)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void UseReportSettings(object argSettings);
    [DispId(503377)]
    void ReleaseReportSettings();
}

/// <summary>
/// Left, right and width can only be read here; of the grid's bounds, only the top and bottom have
/// setters.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGridArea : IPrimitive
{
    [DispId(507714)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_ParentPlot();
    [DispId(507715)]
    int GetProperty_GridLeft();
    [DispId(507716)]
    int GetProperty_GridRight();
    [DispId(507717)]
    int GetProperty_GridWidth();
    [DispId(507718)]
    int GetProperty_GridHeight();
    [DispId(507719)]
    int GetProperty_GridBottom();
    [DispId(507720)]
    int GetProperty_GridTop();
    /// <summary>
    /// Both setters take whole-number grid coordinates, matching the int getters.
    /// </summary>
    [DispId(507721)]
    void SetProperty_GridBottom(int argValue);
    [DispId(507722)]
    void SetProperty_GridTop(int argValue);
}

/// <summary>
/// Grid lines belong to a parent plot, which Internal_GetProperty_ParentPlot returns as an untyped
/// object. The line type is an int code.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGridLines : IPrimitive
{
    [DispId(507723)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetProperty_ParentPlot();
    [DispId(507724)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetProperty_GridLineType();
}

/// <summary>
/// Holds three independent grids (snap, hotspot and visible), each with an on flag and an int size,
/// and a getter and a setter for each value.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGridSetting
{
    [DispId(502576)]
    bool GetState_SnapGridOn();
    [DispId(502577)]
    bool GetState_HotspotGridOn();
    [DispId(502578)]
    bool GetState_VisibleGridOn();
    [DispId(502579)]
    int GetState_SnapGridSize();
    [DispId(502580)]
    int GetState_HotspotGridSize();
    [DispId(502581)]
    int GetState_VisibleGridSize();
    [DispId(502582)]
    void SetState_SnapGridOn(bool argB);
    [DispId(502583)]
    void SetState_HotspotGridOn(bool argB);
    [DispId(502584)]
    void SetState_VisibleGridOn(bool argB);
    [DispId(502585)]
    void SetState_SnapGridSize(int argC);
    [DispId(502586)]
    void SetState_HotspotGridSize(int argC);
    [DispId(502587)]
    void SetState_VisibleGridSize(int argC);
    /// <summary>
    /// CopyTo and SameAs take another grid setting as a plain object, so the compiler does not
    /// check its type and a wrong one fails only at call time.
    /// </summary>
    [DispId(502588)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CopyTo(object argGridSetting);
    [DispId(502589)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool SameAs(object argGridSetting);
}

/// <summary>
/// Adds 64-bit values and masks to a soft breakpoint. Each of address, data and control has a value
/// and a mask, and every value here has both a getter and a setter.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHardBreakpoint : ISoftBreakpoint
{
    [DispId(508556)]
    long GetAddressMask();
    [DispId(508557)]
    long GetData();
    [DispId(508558)]
    long GetDataMask();
    [DispId(508559)]
    long GetControl();
    [DispId(508560)]
    long GetControlMask();
    [DispId(508561)]
    void SetAddressMask(long argValue);
    [DispId(508562)]
    void SetData(long argValue);
    [DispId(508563)]
    void SetDataMask(long argValue);
    [DispId(508564)]
    void SetControl(long argValue);
    [DispId(508565)]
    void SetControlMask(long argValue);
}

/// <summary>
/// Binds the host's device to a project object together with a named configuration string.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHardDeviceLink
{
    [DispId(504140)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetHardDeviceProject(object argProject, string argConfiguration);
}

/// <summary>
/// Three pieces of harness state, each with a setter and a getter: the harness type name, whether
/// that type was inferred, and whether the object is a harness object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHarnessTypeHolder
{
    [DispId(502966)]
    void SetState_HarnessType(string argValue);
    [DispId(502967)]
    void SetState_HarnessTypeInferred(bool argValue);
    [DispId(502968)]
    void SetState_IsHarnessObject(bool argValue);
    [DispId(502969)]
    string GetState_HarnessType();
    [DispId(502970)]
    bool GetState_HarnessTypeInferred();
    [DispId(502971)]
    bool GetState_IsHarnessObject();
}

/// <summary>
/// Every member takes the external form it acts on as its first argument. Pins are passed as one
/// string, argPinNameList, not as a list, and colours are passed as int values.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IHighlightedModelEditor : IModelEditor
{
    [DispId(503257)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HighLightComponentPins(object argExternalForm, string argPinNameList, int argHighlightColor, int argNonHighlightColor);
    [DispId(503258)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowSpecifiedPinsOnly(object argExternalForm, string argPinNameList);
    [DispId(503259)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowPinsAsSelected(object argExternalForm, string argPinNameList);
    [DispId(503260)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DrawModel_PinsSelected(object argExternalForm, string argModelName, string argDatafilePath, string argPinNameList);
    /// <summary>
    /// Attaches a listener object to the given form; what events it receives is set by the host.
    /// </summary>
    [DispId(503261)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RegisterListener(object argExternalForm, object argListener);
}

/// <summary>
/// Names a sub-model and gives its mode as an int code.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAddSubModel : IIbisObject
{
    [DispId(509668)]
    string GetSubModelName();
    [DispId(509669)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetSubModelMode();
}

/// <summary>
/// Each IBIS list interface here inherits both the list and the object base, so a list is itself an
/// IBIS object. It adds one indexed getter that returns an untyped element for the caller to cast.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAddSubModelList : IIbisObjectList, IIbisObject
{
    [DispId(509670)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAddSubModel(int argIndex);
}

/// <summary>
/// Describes one executable of an algorithmic model: platform, compiler, bit width, executable file
/// and parameter file. Internal_GetAmiParseTree exposes the parsed parameters as an untyped object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAlgModExecutable : IIbisObject
{
    [DispId(509738)]
    string GetPlatform();
    [DispId(509739)]
    string GetCompiler();
    [DispId(509740)]
    int GetBits();
    [DispId(509741)]
    string GetFilename();
    [DispId(509742)]
    string GetParamFilename();
    [DispId(509743)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAmiParseTree();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAlgModExecutableList : IIbisObjectList, IIbisObject
{
    [DispId(509744)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAlgModExecutable(int argIndex);
}

/// <summary>
/// The executables list comes back as an object that can be read through IIbisAlgModExecutableList.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAlgorithmicModel : IIbisObject
{
    [DispId(509745)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAlgModExecutables();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAlternatePackageModel : IIbisObject
{
    [DispId(509538)]
    string GetPackageModelName();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAlternatePackageModelList : IIbisObjectList, IIbisObject
{
    [DispId(509539)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAlternatePackageModel(int argIndex);
}

/// <summary>
/// Converts between one digital port and a pair of analog ports using the low and high voltage
/// thresholds. GetLineNum gives the line number recorded for this entry.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAtoD : IIbisObject
{
    [DispId(509714)]
    string GetDigitalPort();
    [DispId(509715)]
    string GetAnalogPort1();
    [DispId(509716)]
    string GetAnalogPort2();
    [DispId(509717)]
    double GetVLow();
    [DispId(509718)]
    double GetVHigh();
    [DispId(509719)]
    int GetLineNum();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisAtoDList : IIbisObjectList, IIbisObject
{
    [DispId(509720)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAtoD(int argIndex);
}

/// <summary>
/// Each getter returns an untyped object for one of five component capacitance parts.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisCCompCorner : IIbisObject
{
    [DispId(509570)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCComp();
    [DispId(509571)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCCompPullup();
    [DispId(509572)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCCompPulldown();
    [DispId(509573)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCCompPowerClamp();
    [DispId(509574)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCCompGndClamp();
}

/// <summary>
/// A call to an external circuit with two signal names and a port map. The line number it was read
/// from is kept for messages.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisCircuitCall : IIbisObject
{
    [DispId(509545)]
    int GetLineNumber();
    [DispId(509546)]
    string GetExternalCircuitName();
    [DispId(509547)]
    string GetSig1();
    [DispId(509548)]
    string GetSig2();
    [DispId(509549)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPortMap();
}

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisCircuitCallList : IIbisObjectList, IIbisObject
{
    [DispId(509550)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCircuitCall(int argIndex);
}

/// <summary>
/// Root of a component's data. The Get*HeaderCount methods return ints reported separately from the
/// matching Internal_Get* collections, so a header count need not equal the size of its list.
/// Internal_GetSiLocation and Internal_GetTimingLocation return int codes, and every other
/// Internal_ member returns an untyped object to be cast to the matching list or object interface.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IIbisComponent : IIbisObject
{
    [DispId(509817)]
    string GetComponentName();
    [DispId(509818)]
    string GetManufacturerName();
    [DispId(509819)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPackage();
    [DispId(509820)]
    int GetPinHeaderCount();
    [DispId(509821)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPins();
    [DispId(509822)]
    string GetPackageModelName();
    [DispId(509823)]
    int GetPinMappingsHeaderCount();
    [DispId(509824)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinMappings();
    [DispId(509825)]
    int GetDiffPinHeaderCount();
    [DispId(509826)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDiffPins();
    [DispId(509827)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetSiLocation();
    [DispId(509828)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetTimingLocation();
    [DispId(509829)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSeriesSwitchGroups();
    [DispId(509830)]
    int GetSeriesPinMappingsHeaderCount();
    [DispId(509831)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSeriesPinMappings();
    [DispId(509832)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAlternatePackageModels();
    [DispId(509833)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetNodes();
    [DispId(509834)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCircuitCalls();
    [DispId(509835)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetComponentEmi();
    [DispId(509836)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModels();
    [DispId(509837)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelSelectors();
}

}

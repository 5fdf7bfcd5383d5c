/*
 * Declares IDispatch interop interfaces through which managed code reaches PCB host objects for
 * pad and via stack data, template libraries, templates and links, parameters, three rule kinds
 * and pin pairs. Every member is bound by its DispId, and the values are read and written through
 * GetState_ and SetState_ methods rather than properties. Many members marked EditorBrowsable
 * Never take or return plain object, and objects are handed from one interface to another through
 * such arguments, so the compiler checks none of these hand-offs and callers cast results
 * themselves. The file holds no state or code, and every interface carries the same Guid
 * attribute.
 */
namespace PCB;

using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;

#region IPCB_PadTemplateStackData

// Summary:
//     IPCB_PadTemplateStackData is the interface to set and get all settings for a
//     stack pad.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PadTemplateStackData
{
    /// <summary>
    /// Returns CRPct as a byte, so on the managed side it ranges from 0 to 255. GetState_CRPctEx
    /// exposes a CRPctEx value as a double, and this interface does not say which of the two the
    /// host treats as current.
    /// </summary>
    [DispId(527382)]
    byte GetState_CRPct();

    /// <summary>
    /// The interface sets no bound for argIndex and does not mark the result nullable.
    /// GetState_SegmentsCount is the only count exposed alongside it.
    /// </summary>
    [DispId(527372)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPolySegment Internal_GetState_CustomShape(int argIndex);

    /// <summary>
    /// Returns plain object with no typed counterpart in this interface, so the caller must cast it
    /// to whatever the host hands back.
    /// </summary>
    [DispId(527299)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_CustomShapeInfo();

    [DispId(527379)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IV7_Layer Internal_GetState_Layer();

    [DispId(527347)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Shape();

    [DispId(527390)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ShapeSubKind();

    /// <summary>
    /// SizeX and SizeY are separate int values with their own getters and setters, so changing both
    /// axes takes two dispatch calls.
    /// </summary>
    [DispId(527348)]
    int GetState_SizeX();

    [DispId(527319)]
    int GetState_SizeY();

    [DispId(527357)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPadViaThermalReliefData Internal_GetState_ThermalRelief();

    /// <summary>
    /// Because the parameter is a byte, a caller holding a larger integer must convert it first. An
    /// unchecked cast wraps: 300 becomes 44.
    /// </summary>
    [DispId(527303)]
    void SetState_CRPct(byte argValue);

    [DispId(527361)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_CustomShape(int argIndex, IPolySegment argValue);

    [DispId(527360)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Layer(IV7_Layer argValue);

    [DispId(527365)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Shape(int argValue);

    [DispId(527359)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ShapeSubKind(int argValue);

    [DispId(527316)]
    void SetState_SizeX(int argValue);

    [DispId(527356)]
    void SetState_SizeY(int argValue);

    [DispId(527311)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ThermalRelief(IPadViaThermalReliefData argValue);

    /// <summary>
    /// The members from here on use DispIds in the 529xxx range, apart from the 527xxx ones above.
    /// That is harmless because dispatch only needs each id to match the host's, so members may be
    /// reordered in source but no DispId may change.
    /// </summary>
    [DispId(529386)]
    double GetState_CRPctEx();

    [DispId(529388)]
    int GetState_CRSize();

    /// <summary>
    /// Exposes a bool beside both CRPct forms and CRSize. How the three interact is left to the
    /// host.
    /// </summary>
    [DispId(529392)]
    bool GetState_UseCRPct();

    [DispId(529391)]
    void SetState_CRPctEx(double argValue);

    [DispId(529390)]
    void SetState_CRSize(int argValue);

    [DispId(529387)]
    void SetState_UseCRPct(bool argValue);

    [DispId(527392)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddSegment(IPolySegment argSegment);

    /// <summary>
    /// Sets the segment count as a plain int. The signature does not reject zero or negative
    /// values, so any check happens in the host.
    /// </summary>
    [DispId(527296)]
    void SetState_SegmentsCount(int argValue);

    [DispId(527341)]
    int GetState_SegmentsCount();
}

#endregion

#region IPCB_PadViaLibrary

// Summary:
//     PadViaLibrary interface is the management tool for PCB library of pad and via templates.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PadViaLibrary
{
    /// <summary>
    /// The count sits beside Internal_GetState_Template and DeleteTemplate, which both take an int
    /// index. The interface does not say whether indexing starts at zero.
    /// </summary>
    [DispId(513551)]
    int GetState_Count();

    /// <summary>
    /// The result is annotated nullable, so the caller null-checks it before casting.
    /// </summary>
    [DispId(513552)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetState_Template(int argIndex);

    [DispId(513553)]
    string GetState_LibraryID();

    [DispId(513554)]
    string GetState_LibraryName();

    [DispId(513555)]
    string GetState_LibraryPath();

    [DispId(513556)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DisplayUnits();

    [DispId(513557)]
    bool GetState_Activated();

    [DispId(513558)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DisplayUnits(int argValue);

    [DispId(513559)]
    void SetState_Activated(bool argValue);

    /// <summary>
    /// The destination is typed object, so the compiler cannot check its kind. A wrong argument
    /// only fails when the host handles the call.
    /// </summary>
    [DispId(513560)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CopyTo(object argDest);

    [DispId(513561)]
    void Clear();

    [DispId(513562)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddTemplate(object argPrimitive);

    /// <summary>
    /// The _1 suffix gives a second AddTemplate form its own name and DispId. Dispatch selects
    /// members by DispId, not by argument types, so each form keeps a distinct name.
    /// </summary>
    [DispId(513563)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddTemplate_1(object argTemplate);

    [DispId(513564)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_FindTemplate(string argTemplate);

    /// <summary>
    /// Looks a template up by an external library ID plus a template ID, instead of by the single
    /// string taken by Internal_FindTemplate.
    /// </summary>
    [DispId(514791)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_FindTemplate_1(string argExternalLibraryID, string argExternalTemplateID);

    [DispId(514471)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_AddExternalTemplate(object argTemplate);

    /// <summary>
    /// Takes the template object and returns a bool. DeleteTemplate below instead takes an index
    /// and returns nothing.
    /// </summary>
    [DispId(514472)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool RemoveTemplate(object argTemplate);

    [DispId(514473)]
    void DeleteTemplate(int argIndex);

    /// <summary>
    /// Returns a bool for the given template. What counts as a duplicate is decided by the host.
    /// </summary>
    [DispId(514492)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool CheckDublicate(object argTemplate);
}

#endregion

#region IPCB_PadViaLibraryDocument

// Summary:
//     IPCB_PadViaLibraryDocument interface is the document that represents PCB library
//     of pad and via templates.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PadViaLibraryDocument : IServerDocument
{
    /// <summary>
    /// Returns the library as nullable object, which the caller null-checks and casts to the
    /// interface it expects.
    /// </summary>
    [DispId(515564)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetState_PadViaLibrary();

    [DispId(515565)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetState_CurrentTemplate();

    [DispId(515566)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DisplayUnits();

    /// <summary>
    /// The parameter is nullable, matching the nullable result of
    /// Internal_GetState_CurrentTemplate, so clearing the current template by passing null fits the
    /// signature.
    /// </summary>
    [DispId(515567)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_CurrentTemplate(object? argValue);

    [DispId(515568)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DisplayUnits(int argValue);

    [DispId(515569)]
    void NavigateFirst();
}

#endregion

#region IPCB_PadViaLibraryManager

// Summary:
//     PadViaLibraryManager interface is to access PadVia Libraries and templates.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PadViaLibraryManager
{
    /// <summary>
    /// Both the board and the result are plain object, and the result is annotated nullable, so the
    /// caller checks for null before casting.
    /// </summary>
    [DispId(513945)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_FindLibrary(object argBoard, string argLibraryID);

    [DispId(513946)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string GetLibraryName(object argPrimitive);

    /// <summary>
    /// A second GetLibraryName form, named apart by the _1 suffix. It takes a board and a template
    /// instead of a single primitive.
    /// </summary>
    [DispId(514474)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string GetLibraryName_1(object argBoard, object argTemplate);

    [DispId(513949)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetLinkedToLibrary(object argPrimitive);

    [DispId(514729)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetLinkedToLibrary_1(object argBoard, object argLink);

    [DispId(514431)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string AddRemoveLibraries(object argBoard);

    /// <summary>
    /// Pairs with Internal_GetInstalledLibrary, which takes an int index argI.
    /// </summary>
    [DispId(515560)]
    int GetInstalledLibraryCount();

    [DispId(515561)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetInstalledLibrary(int argI);

    /// <summary>
    /// InstallLibrary takes a path string, while UninstallLibrary takes the library object.
    /// Removing a library therefore needs the object, for example one from
    /// Internal_GetInstalledLibrary, not its path.
    /// </summary>
    [DispId(515562)]
    void InstallLibrary(string argPath);

    [DispId(515563)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void UninstallLibrary(object argPvLib);

    /// <summary>
    /// Nothing in the interface ties this call to UnlockUpdates or counts nested calls. Any such
    /// rule belongs to the host.
    /// </summary>
    [DispId(514427)]
    void LockUpdates();

    [DispId(514428)]
    void UnlockUpdates();

    [DispId(514429)]
    void LibrariesModified();

    [DispId(514430)]
    void UpdateViews();

    [DispId(514475)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_CreateTemplate(int argObjectId);

    [DispId(514476)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void PlaceTemplate(object argBoard, object argTemplate);

    /// <summary>
    /// GetNeedUpdate and SetNeedUpdate expose a bool flag. ExchangeTemplatesOnPrimitives also takes
    /// an argNeedUpdate bool, and the interface does not show how the two relate.
    /// </summary>
    [DispId(514738)]
    bool GetNeedUpdate();

    [DispId(514739)]
    void SetNeedUpdate(bool argValue);

    /// <summary>
    /// The board and both templates are typed object. Swapping argOldTemplate and argNewTemplate
    /// still compiles, so the order must be kept by hand.
    /// </summary>
    [DispId(514794)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ExchangeTemplatesOnPrimitives(object argBoard, object argOldTemplate, object argNewTemplate,
        bool argNeedUpdate);

    [DispId(514795)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string GetTemplateNameWithDynamicName(object argTemplate);
}

#endregion

#region IPCB_PadViaTemplate

// Summary:
//     PCB_PadViaTemplate is the interface that may represent any pad and via template.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PadViaTemplate
{
    /// <summary>
    /// Returns an int object id. The manager's Internal_CreateTemplate also takes an int
    /// argObjectId.
    /// </summary>
    [DispId(513503)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ObjectID();

    [DispId(513504)]
    string GetState_LibraryID();

    [DispId(513505)]
    string GetState_TemplateID();

    [DispId(513506)]
    string GetState_RevisionID();

    [DispId(513507)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetState_ExternalLink();

    [DispId(513508)]
    string GetState_TemplateName();

    [DispId(513509)]
    string GetState_TemplateDescription();

    [DispId(513510)]
    bool GetState_Internal();

    [DispId(513511)]
    bool GetState_RemoveUnused();

    [DispId(513512)]
    int GetState_PrimLinkCount();

    [DispId(513513)]
    void SetState_LibraryID(string argValue);

    [DispId(513514)]
    void SetState_TemplateID(string argValue);

    [DispId(513515)]
    void SetState_RevisionID(string argValue);

    [DispId(513516)]
    void SetState_TemplateName(string argValue);

    [DispId(513517)]
    void SetState_TemplateDescription(string argValue);

    [DispId(513518)]
    void SetState_Internal(bool argValue);

    [DispId(513519)]
    void SetState_RemoveUnused(bool argValue);

    /// <summary>
    /// Returns a new link as non-nullable object, which the caller casts before use.
    /// </summary>
    [DispId(513520)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateTemplateLink();

    /// <summary>
    /// Returns a single string, while LibraryID, TemplateID and RevisionID are also exposed
    /// separately. The interface does not show how the full id is built from them.
    /// </summary>
    [DispId(513521)]
    string GetFullTemplateID();

    /// <summary>
    /// Takes a primitive as object and returns a bool. The primitive's kind is not checked by the
    /// compiler.
    /// </summary>
    [DispId(513522)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool HasLocalChanges(object argPrimitive);
}

#endregion

#region IPCB_PadViaTemplateLink

// Summary:
//     PCB_PadViaTemplateLink describes dynamic link between template in PadVia library
//     and some primitive. Can contain ID of PadVia Library, and also may contain revision
//     ID of the template in PV Library. Be careful. It is not interface for data. Its
//     better usage: Let var x : IPCB_PadViaTemplateLink = (Some other call: var
//     PadViaTemplate : Object Dim PadViaTemplate = pcb.GetState_ObjectTemplate but in
//     order not to burden the code) x.CopyTo(pcb.GetState_ObjectTemplate)
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PadViaTemplateLink
{
    [DispId(513527)]
    string GetState_LibraryID();

    [DispId(513528)]
    string GetState_TemplateID();

    [DispId(513529)]
    string GetState_RevisionID();

    [DispId(513530)]
    void SetState_LibraryID(string argValue);

    [DispId(513531)]
    void SetState_TemplateID(string argValue);

    [DispId(513532)]
    void SetState_RevisionID(string argValue);

    /// <summary>
    /// Mirrors GetFullTemplateID on IPCB_PadViaTemplate, built from the link's own three id
    /// strings.
    /// </summary>
    [DispId(513533)]
    string GetFullTemplateID();

    [DispId(513534)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CopyTo(object argDest);

    [DispId(513535)]
    void Clear();
}

#endregion

#region IPCB_ParallelSegmentConstraint

// Summary:
//     A ParallelSegmentConstraint is a Rule class object combined with the Primitive
//     class in the PCB editor, which stores design rule info about max/min parallel
//     segment rule. The IPCB_ParallelSegmentConstraint interface defines additional
//     properties and functions for PCB documents\' ParallelSegmentConstraint, which
//     extend those that are available for all objects via IPCB_Primitive and all
//     rules via IPCB_Rule.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ParallelSegmentConstraint : IPCB_Rule, IPCB_Primitive
{
    /// <summary>
    /// Gap and Limit are ints with no unit stated here. The setters accept any int, negatives
    /// included, without a managed-side check.
    /// </summary>
    [DispId(506586)]
    int GetState_Gap();

    [DispId(506587)]
    int GetState_Limit();

    [DispId(506588)]
    void SetState_Gap(int argValue);

    [DispId(506589)]
    void SetState_Limit(int argValue);
}

#endregion

#region IPCB_Parameter

// Summary:
//     Parameter is a single name-value pair and also a set of some attributes like IsInherited.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Parameter
{
    /// <summary>
    /// Returns the attributes as object, which the caller casts to the attribute interface it
    /// expects.
    /// </summary>
    [DispId(514230)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAttributes();

    [DispId(514172)]
    bool GetIsInherited();

    [DispId(514174)]
    string GetName();

    [DispId(514175)]
    string GetValue();

    [DispId(514197)]
    void SetIsInherited(bool argValue);

    [DispId(514198)]
    void SetName(string argValue);

    [DispId(514199)]
    void SetValue(string argValue);
}

#endregion

#region IPCB_ParameterAttributes

// Summary:
//     PCB_ParameterAttributes represents set of attributes for PCB_Parameter.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ParameterAttributes
{
    /// <summary>
    /// Returns a string for the given name. HasAttribute is the only presence test shown, so
    /// calling it first is how a caller tells a missing attribute apart from a returned value.
    /// </summary>
    [DispId(514225)]
    string GetAttribute(string argName);

    [DispId(514226)]
    bool HasAttribute(string argName);

    [DispId(514227)]
    void SetAttribute(string argName, string argValue);

    [DispId(514228)]
    void ResetAttribute(string argName);

    [DispId(514229)]
    void ResetAllAttributes();
}

#endregion

#region IPCB_ParameterList

// Summary:
//     ParameterList is the collection of parameters and can support some attributes
//     which are common for the whole collection.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ParameterList
{
    [DispId(514176)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object? argParameter);

    [DispId(514177)]
    void Clear();

    /// <summary>
    /// The result is annotated non-nullable, unlike Internal_GetByName. The annotation is only a
    /// compile-time hint and does not constrain what the COM call returns.
    /// </summary>
    [DispId(514178)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindByName(string argName);

    [DispId(514200)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetByIndex(int argIndex);

    [DispId(514201)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetByName(string argName);

    [DispId(514179)]
    int GetCount();

    [DispId(514231)]
    void RemoveByIndex(int argIndex);

    [DispId(514232)]
    void RemoveByName(string argName);

    /// <summary>
    /// The parameter is annotated nullable, as it is for Add. Whether a null entry is stored is up
    /// to the host.
    /// </summary>
    [DispId(514233)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetByIndex(int argIndex, object? argParameter);

    /// <summary>
    /// Returns a bool, while RemoveByName returns nothing. This form lets the caller learn the
    /// outcome without handling an error.
    /// </summary>
    [DispId(514234)]
    bool TryRemoveByName(string argName);
}

#endregion

#region IPCB_ParametersFactory

// Summary:
//     ParametersFactory is the class to create various parameter entities.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ParametersFactory
{
    [DispId(514191)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateParameter(string argName, string argValue, bool argIsInherited);

    [DispId(514192)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateParameterList();

    /// <summary>
    /// Takes a primitive as object plus a variant name string, and returns the created entity as
    /// non-nullable object.
    /// </summary>
    [DispId(514193)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreatePrimitiveParameters(object argPrimitive, string argVariantName);
}

#endregion

#region IPCB_PasteMaskExpansionRule

// Summary:
//     A PasteMaskExpansionRuleis a Rule class object combined with the Primitive class
//     in the PCB editor, which stores a max/min for the expansion of the paste mask in
//     a PCB design. The IPCB_PasteMaskExpansionRule interface defines additional
//     properties and functions for PCB documents\' PasteMaskExpansionRule, which extend
//     those that are available for all objects via IPCB_Primitive and all rules via
//     IPCB_Rule.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PasteMaskExpansionRule : IPCB_Rule, IPCB_Primitive
{
    /// <summary>
    /// The expansion is an int. The setter accepts negative values on the managed side.
    /// </summary>
    [DispId(506669)]
    int GetState_Expansion();

    [DispId(506670)]
    void SetState_Expansion(int argValue);
}

#endregion

#region IPCB_PermittedLayersRule

// Summary:
//     PermittedLayersRule class object combined with the Primitive class in the PCB
//     editor determines the layers on which the track must go.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PermittedLayersRule : IPCB_Rule, IPCB_Primitive
{
    /// <summary>
    /// Getter and setter both use ITransportSet, so the layer set round-trips through the same
    /// type.
    /// </summary>
    [DispId(506709)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ITransportSet Internal_GetState_PermittedLayers();

    [DispId(506710)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PermittedLayers(ITransportSet argValue);
}

#endregion

#region IPCB_PinPair

// Summary:
//     Represents Pair of pins.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PinPair
{
    #region Attributes

    [DispId(510396)]
    string GetState_Name();

    [DispId(510397)]
    void SetState_Name(string argNewName);

    /// <summary>
    /// Color is a uint here and in GetState_Color. SetState_OverrideColorForDraw sets a separate
    /// bool.
    /// </summary>
    [DispId(510398)]
    void SetState_Color(uint argValue);

    /// <summary>
    /// The length values come back as long, the counts as int, and GetState_DelayTotal as a double.
    /// </summary>
    [DispId(510399)]
    long GetState_Length();

    [DispId(510400)]
    long GetState_UnroutedLength();

    [DispId(510401)]
    int GetState_PrimitivesCount();

    [DispId(510402)]
    int GetState_NodeCount();

    #endregion

    #region API

    /// <summary>
    /// Takes an int index and may return null. GetState_PrimitivesCount is the count exposed next
    /// to it.
    /// </summary>
    [DispId(510403)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object? Internal_GetPrimitives(int argIndex);

    [DispId(510404)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string GetPinPairItemDisplayName(object argPrim);

    [DispId(510405)]
    uint GetState_Color();

    [DispId(510406)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CastToPrimitive();

    [DispId(510407)]
    void Rebuild();

    [DispId(510416)]
    long GetState_RoutedLength();

    [DispId(510421)]
    bool GetState_OverrideColorForDraw();

    [DispId(510422)]
    void SetState_OverrideColorForDraw(bool argValue);

    [DispId(522413)]
    double GetState_DelayTotal();

    #endregion
}

#endregion

#region IPCB_PinPairTiePoint

// Summary:
//     Tie point with pinpairs attached.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PinPairTiePoint
{
    /// <summary>
    /// Both tie point members return plain object, so the caller casts the pad and the pin pair
    /// collection itself.
    /// </summary>
    [DispId(510465)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_TiePointPad();

    [DispId(510466)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PinPairs();
}

#endregion

#region IPCB_PinPairsManager

// Summary:
//     Manager of pinpairs.
//     Only one instance of PinPairsManager per PCB document. It is a singleton.
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PinPairsManager
{
    #region Pinpairs management

    [DispId(510408)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateFromPins(object argPins);

    /// <summary>
    /// Takes the pins as a single string rather than as objects. The expected format is not shown
    /// here.
    /// </summary>
    [DispId(510409)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateFromPinsDescriptors(string argPins);

    [DispId(510410)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Delete(object argPinPair);

    [DispId(510411)]
    void InvalidateAll();

    [DispId(510412)]
    int GetState_PinPairsCount();

    /// <summary>
    /// Takes an int index. GetState_PinPairsCount is the count exposed beside it, and the result is
    /// not marked nullable.
    /// </summary>
    [DispId(510413)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PinPairs(int argIndex);

    [DispId(510414)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPinPairOf(object argPrimitive);

    /// <summary>
    /// StateID takes no argument and returns a long.
    /// </summary>
    [DispId(510415)]
    long StateID();

    /// <summary>
    /// Two pins and their old nets are all typed object, so swapping argOldNetA and argOldNetB
    /// compiles but passes the nets in the wrong order.
    /// </summary>
    [DispId(510423)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_SwapPins(object argPinA, object argPinB, object argOldNetA, object argOldNetB);

    #endregion

    #region API

    [DispId(510449)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AssignPinPairClass(object argPinPairs, string argClassName);

    /// <summary>
    /// Returns a bool for the same argPinPairs argument that Internal_CreateTiePoints takes. The
    /// interface does not make calling it first mandatory.
    /// </summary>
    [DispId(510450)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool CanCreateTiePoints(object argPinPairs);

    [DispId(510451)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateTiePoints(object argPinPairs);

    #endregion
}

#endregion
